using UnityEngine;

/// <summary>
/// The resource updater's settings: the server that serves the update files, as the remote
/// ResVersion.xml names it, and its progress log.
/// </summary>
public static class GameConfig
{
    /// <summary>
    /// The update server, from serverPath in the remote ResVersion.xml.
    /// </summary>
    public static string AppServer = string.Empty;

    /// <summary>
    /// AppServer ending with "/", so a file path is appended directly.
    /// </summary>
    public static string ServerRes
    {
        get
        {
            if (string.IsNullOrEmpty(AppServer) || AppServer.EndsWith("/"))
                return AppServer;
            return AppServer + "/";
        }
    }

    /// <summary>
    /// The updater's progress and failures, written to the log with their own prefix.
    /// </summary>
    public static void logRemote(string msg)
    {
        Debug.Log("[ResUpdate] " + msg);
    }
}
