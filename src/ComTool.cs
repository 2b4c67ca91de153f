/// <summary>
/// Small shared helpers of the online updater.
/// </summary>
public static class ComTool
{
    /// <summary>
    /// Appends a "p" query of the current time, so no cache between client and server answers
    /// with an old copy; a url that already has a query gets it with "&amp;".
    /// </summary>
    public static string FormatTickUrl(string url)
    {
        if (string.IsNullOrEmpty(url))
            return url;
        string sep = url.IndexOf('?') >= 0 ? "&" : "?";
        return url + sep + "p=" + System.DateTime.UtcNow.Ticks;
    }
}
