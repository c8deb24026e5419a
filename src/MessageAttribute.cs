/*
 * Tags a message class with the mainId and subId pair that identifies it.
 */
using System;

[AttributeUsage(AttributeTargets.Class)]
public class MessageAttribute : Attribute {
    public readonly int mainId;
    public readonly int subId;

    public MessageAttribute (int mainId, int subId) {
        this.mainId = mainId;
        this.subId = subId;
    }
}
