namespace BrilaNo
{
    /// <summary>
    /// The sender half of GameSock, apart because GameSender needs the game's managers to build.
    /// </summary>
    public partial class GameSock
    {
        partial void CreateSender()
        {
            GameSender sender = new GameSender();
            sender.SetSocket(ref m_userSock);
            sender.SetReceiver(m_receiver);
            m_sender = sender;
        }
    }
}
