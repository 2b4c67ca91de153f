// Stands in for the Bugly crash-report SDK (BuglyAgent). No report is sent: the settings are kept
// and, once the exception handler is enabled, unhandled exceptions are written to the console.
using System;

public static class BuglyAgent
{
    public static bool DebugMode { get; private set; }
    public static string AppId { get; private set; }
    public static string UserId { get; private set; }
    static bool sHandlerEnabled;

    public static void ConfigDebugMode(bool enable)
    {
        DebugMode = enable;
    }

    public static void InitWithAppId(string appId)
    {
        AppId = appId;
    }

    public static void EnableExceptionHandler()
    {
        if (sHandlerEnabled)
        {
            return;
        }
        sHandlerEnabled = true;
        AppDomain.CurrentDomain.UnhandledException += (sender, e) => Console.Error.WriteLine("[Bugly] unhandled exception: " + e.ExceptionObject);
    }

    public static void SetUserId(string userId)
    {
        UserId = userId;
    }
}
