// Stands in for the Unity engine (UnityEngine): Application (paths under the repository's assets/ folder),
// Debug (to the console), Screen, SystemInfo and their enums.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
        Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean,
        Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
        Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown,
        Hungarian = Hugarian
    }
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
    public enum DeviceType { Unknown = 0, Handheld = 1, Console = 2, Desktop = 3 }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public static partial class Application
    {
        static string s_Root;

        // The repository root: env GAME_ROOT, else the first folder holding Game.csproj going up from the
        // current directory, then from the program's folder; else the current directory.
        internal static string RootPath
        {
            get
            {
                if (s_Root != null) return s_Root;
                string env = Environment.GetEnvironmentVariable("GAME_ROOT");
                string root = !string.IsNullOrEmpty(env) ? Path.GetFullPath(env)
                    : (FindUp(Directory.GetCurrentDirectory()) ?? FindUp(AppContext.BaseDirectory) ?? Directory.GetCurrentDirectory());
                s_Root = root;
                return root;
            }
        }
        internal static void SetRoot(string root) { s_Root = root == null ? null : Path.GetFullPath(root); }
        static string FindUp(string dir)
        {
            for (DirectoryInfo d = new DirectoryInfo(dir); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "Game.csproj"))) return d.FullName;
            return null;
        }
        static readonly System.Collections.Generic.HashSet<string> s_Made = new System.Collections.Generic.HashSet<string>();
        static string Dir(string path)
        {
            lock (s_Made)
                if (s_Made.Add(path)) Directory.CreateDirectory(path);
            return path.Replace('\\', '/');
        }
        internal static string AssetsPath { get { return Path.Combine(RootPath, "assets"); } }

        public static string dataPath { get { return AssetsPath.Replace('\\', '/'); } }
        public static string streamingAssetsPath { get { return Path.Combine(AssetsPath, "StreamingAssets").Replace('\\', '/'); } }
        public static string persistentDataPath { get { return Dir(Path.Combine(AssetsPath, "Persistent")); } }
        public static string temporaryCachePath { get { return Dir(Path.Combine(AssetsPath, "Persistent", "Cache")); } }

        /// <summary>
        /// Always LinuxPlayer whatever the host, unlike Unity, which reports the platform actually
        /// running; isEditor, isMobilePlatform and isConsolePlatform below are fixed the same way.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isEditor { get { return false; } }
        public static bool isMobilePlatform { get { return false; } }
        public static bool isConsolePlatform { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isFocused { get { return true; } }
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static string version { get; set; } = "1.0.0";
        /// <summary>
        /// A fixed string here, not the version of the engine in use as Unity reports it.
        /// </summary>
        public static string unityVersion { get { return "2018.4.0f1"; } }
        public static string identifier { get; set; } = "com.game.client";
        public static string bundleIdentifier { get { return identifier; } }
        public static string productName { get; set; } = "Game";
        public static string companyName { get; set; } = "Game";
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; } = true;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        // Nothing is opened: the address is logged.
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
        // Ends EngineLoop.Run after the current frame.
        public static void Quit() { EngineLoop.RequestQuit(); }
        /// <summary>
        /// exitCode is ignored here, unlike Unity, which hands it to the process as its exit status
        /// on platforms that support it.
        /// </summary>
        public static void Quit(int exitCode) { EngineLoop.RequestQuit(); }

        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        /// <summary>
        /// Both events fire at once on whatever thread logged, so logMessageReceived can run off
        /// the main thread, unlike Unity, which raises it only on the main thread; the stack passed
        /// from Write is always empty, where Unity fills one in.
        /// </summary>
        internal static void RaiseLog(string message, string stack, LogType type)
        {
            LogCallback h = logMessageReceived;
            if (h != null) h(message, stack, type);
            h = logMessageReceivedThreaded;
            if (h != null) h(message, stack, type);
        }
    }

    public static partial class Debug
    {
        static readonly object s_Lock = new object();
        /// <summary>
        /// Always true here, while Unity gives false in a player that is not a development build.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }
        public static bool developerConsoleVisible { get; set; }

        /// <summary>
        /// context is ignored, so nothing ties the message to an object; LogType.Assert falls
        /// through to the "Error: " prefix.
        /// </summary>
        static void Write(LogType type, object message, Object context)
        {
            string text = message == null ? "Null" : message.ToString();
            string prefix = type == LogType.Log ? "" : (type == LogType.Warning ? "Warning: " : (type == LogType.Exception ? "Exception: " : "Error: "));
            lock (s_Lock) Console.WriteLine(prefix + text);
            Application.RaiseLog(text, "", type);
        }

        public static void Log(object message) { Write(LogType.Log, message, null); }
        public static void Log(object message, Object context) { Write(LogType.Log, message, context); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args), null); }
        public static void LogFormat(Object context, string format, params object[] args) { Write(LogType.Log, string.Format(format, args), context); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message, context); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args), null); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message, context); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args), null); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception, null); }
        public static void LogException(Exception exception, Object context) { Write(LogType.Exception, exception, context); }
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed", null); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message, null); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        public static void Break() { }
    }

    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
        public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
    }

    // A fixed 1280x720 screen; SetResolution stores what is asked.
    public static partial class Screen
    {
        public const int SleepTimeout_NeverSleep = -1;
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static float dpi { get { return 96f; } }
        public static bool fullScreen { get; set; }
        public static int sleepTimeout { get; set; } = -2;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
        public static Rect safeArea { get { return new Rect(0f, 0f, width, height); } }
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
        /// <summary>
        /// preferredRefreshRate is dropped, unlike Unity; currentResolution always reports 60 Hz.
        /// </summary>
        public static void SetResolution(int w, int h, bool full, int preferredRefreshRate) { SetResolution(w, h, full); }
    }

    // This machine's plain values where there are any; the rest fixed.
    public static partial class SystemInfo
    {
        public const string unsupportedIdentifier = "n/a";
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static int processorFrequency { get { return 2000; } }
        public static string processorType { get { return System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString(); } }
        public static int systemMemorySize
        {
            // The memory the .NET garbage collector counts as available, in MB, which can be a
            // process or container limit, rather than the installed RAM Unity reports.
            get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
        }
        public static int graphicsMemorySize { get { return 0; } }
        public static string deviceModel { get { return "PC"; } }
        public static string deviceName { get { return Environment.MachineName; } }
        /// <summary>
        /// Built from the machine name, so it changes if the machine is renamed, unlike Unity's
        /// identifier derived from the hardware.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return "local-" + Environment.MachineName; } }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
        public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
        public static string graphicsDeviceName { get { return "Null Device"; } }
        public static string graphicsDeviceVendor { get { return "none"; } }
        public static string graphicsDeviceVersion { get { return "NULL 1.0"; } }
        public static int graphicsShaderLevel { get { return 0; } }
        public static bool supportsImageEffects { get { return false; } }
        public static bool supportsComputeShaders { get { return false; } }
        public static bool supportsRenderTextures { get { return false; } }
        public static bool supportsShadows { get { return false; } }
        public static bool supportsInstancing { get { return false; } }
        public static int maxTextureSize { get { return 4096; } }
    }
}
