/*
 * Log and LogWarning differ only in Unity console level; both build their message with Join.
 */
using System.Text;
using UnityEngine;

/// <summary>
/// Logging of several parts in one line, joined by spaces.
/// </summary>
public static class LogUtils
{
    public static void Log(params object[] args)
    {
        Debug.Log(Join(args));
    }

    public static void LogWarning(params object[] args)
    {
        Debug.LogWarning(Join(args));
    }

    static string Join(object[] args)
    {
        if (args == null)
            return string.Empty;
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < args.Length; i++)
        {
            // A space goes before every part but the first; a null part adds nothing, so ("a",
            // null, 1) gives "a  1".
            if (i > 0)
                sb.Append(' ');
            sb.Append(args[i]);
        }
        return sb.ToString();
    }
}
