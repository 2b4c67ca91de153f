/*
 * Socket states, from Idle at 0 to Failed at 4.
 */
namespace BrilaNo
{
    public enum SockState
    {
        Idle = 0,
        Connecting = 1,
        Connected = 2,
        Listening = 3,
        Failed = 4
    }
}
