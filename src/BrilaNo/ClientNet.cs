using BrilaNo;
using BrilaNo.Interface;

/// <summary>
/// Owns the game connection (GameSock, with its receiver and sender) and the client's world
/// (GameClient). NetManager pumps it with Excutue from the frame loop.
/// </summary>
public class ClientNet
{
    private GameSock m_sock;
    private GameClient m_client;
    private string m_deviceUid = string.Empty;

    public ClientNet() { }

    public bool Init(string deviceUid)
    {
        m_deviceUid = deviceUid ?? string.Empty;
        m_client = new GameClient();
        m_sock = new GameSock();
        if (!m_sock.Init(null)) return false;
        m_sock.GetReceiver().SetGameClient(m_client);
        return true;
    }

    public string GetDeviceUid() { return m_deviceUid; }
    public IGameSock GetGameSock() { return m_sock; }
    public IGameClient GetGameClient() { return m_client; }

    /// <summary>
    /// Closes the connection (see GameSock.Disconnect for bShutDown).
    /// </summary>
    public void ShutDown(bool bShutDown)
    {
        if (m_sock != null) m_sock.Disconnect(bShutDown);
    }

    /// <summary>
    /// Forgets the world and the events not yet handled; Init starts again.
    /// </summary>
    public void UnInit()
    {
        if (m_sock != null) m_sock.GetReceiver().ClearAll();
        m_sock = null;
        m_client = null;
    }

    /// <summary>
    /// Handles what the connection received since the last call.
    /// </summary>
    public void Excutue()
    {
        if (m_sock != null) m_sock.Process();
    }
}
