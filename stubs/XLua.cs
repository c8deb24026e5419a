// Stand-in for XLua: the attribute that marks a class for Lua to call, and its flag.
using System;

namespace XLua {
    public enum GenFlag { No = 0 }

    public class LuaCallCSharpAttribute : Attribute {
        public LuaCallCSharpAttribute (GenFlag flag = GenFlag.No) {
        }
    }
}
