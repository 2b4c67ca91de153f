/// <summary>
/// The names of the Lua scripts the C# side loads itself through IResManager.LoadLua.
/// </summary>
public static class LuaScriptName
{
    /// <summary>
    /// Registers the Lua handlers of the server's custom messages.
    /// </summary>
    public const string CommonCustomProvider = "CommonCustomProvider";
}
