/*
 * Socket events: Accept and Connected are 0 and 1, and the rest lie between 10054 and 10066.
 */
namespace BrilaNo
{
    public enum SockEventType
    {
        Accept = 0,
        Connected = 1,
        ConnectFail = 0x274d,
        Error = 0x274e,
        Closed = 0x274f,
        Send = 0x2750,
        Receive = 0x2751,
        PutInfo = 0x2752,
        ServerDisconnect = 0x2746,
        SaveByteLog = 0x2747,
    }
}
