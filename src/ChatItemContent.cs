/// <summary>
/// One chat message that ChatLocalDataManager keeps per player and saves as JSON. Lua fills it in;
/// the C# side only stores and serialises it.
/// </summary>
[XLua.LuaCallCSharp]
public class ChatItemContent
{
}
