/// <summary>
/// Two enums: record change modes from INIT to CLEAR, and view event kinds that Lua can read,
/// including variants that fire before and after a change.
/// </summary>
public enum RecordMode
{
    INIT = 0,
    ADD = 1,
    REMOVE = 2,
    UPDATE = 3,
    CLEAR = 4,
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public enum ViewEventType
{
    CREATE = 0,
    DELETE = 1,
    ADD = 2,
    REMOVE = 3,
    REMOVE_BEFORE = 4,
    PROPERTY = 5,
    CHANGE = 6,
    CHANGE_COUNT_BEFORE = 7,
    CHANGE_COUNT_AFTER = 8,
}
