/// <summary>
/// Path helpers of the resource updater. (xLua's own Utils is XLua.Utils; this one is global.)
/// </summary>
public static class Utils
{
    /// <summary>
    /// Backslashes become slashes and repeated slashes one, except the two after a scheme
    /// ("http://").
    /// </summary>
    public static string RegulationPath(string path)
    {
        if (string.IsNullOrEmpty(path))
            return path;
        path = path.Replace('\\', '/');
        int start = path.IndexOf("://");
        string head = string.Empty;
        if (start >= 0)
        {
            head = path.Substring(0, start + 3);
            path = path.Substring(start + 3);
        }
        while (path.Contains("//"))
            path = path.Replace("//", "/");
        return head + path;
    }
}
