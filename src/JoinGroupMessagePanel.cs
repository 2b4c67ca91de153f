/// <summary>
/// The team request message box is a Lua panel; C# only names its request kinds, passed as the
/// message type of JoinGroupMessagePanelInfo.
/// </summary>
public static class JoinGroupMessagePanel
{
    public static class RequestType
    {
        // A request to join the captain's formation.
        public const int Array = 1;
    }
}
