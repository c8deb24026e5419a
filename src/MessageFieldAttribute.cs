/*
 * Tags a message field with its index, an int type and a default value, read back by reflection.
 */
using System;

[AttributeUsage(AttributeTargets.Field)]
public class MessageFieldAttribute : Attribute {
    public readonly int index;
    public readonly int type;
    public readonly object defaultValue;

    public MessageFieldAttribute (int index, int type, object defaultValue) {
        this.index = index;
        this.type = type;
        this.defaultValue = defaultValue;
    }
}
