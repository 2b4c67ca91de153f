using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Xml.Linq;
using UnityEngine;
using Xunit;
using BrilaNo;

// The boot as the host runs it, shared: the resource server on this machine, the server stand-ins,
// FirstScene.Load and the engine loop, through the login into the guide scene. Booting is slow, so the
// in-game tests ([Collection("Game")]) share one run; each resets only what it changes.
public class GameFixture : IDisposable
{
    public const int ResPort = 8780;
    static Process resServer;
    public GameServerStandIns.StandIns StandIns;

    public GameFixture()
    {
        StartResServer();
        EngineLoop.Reset();
        StandIns = Program.StartStandIns();
        FirstScene.Load();
        if (!TickUntil(() => Sent(GlobalClineMsgId.CLIENT_READY) && UnitObjectManager.Instance.mRoleObject != null
            && UnitObjectManager.Instance.FindUnitObject(new SysUtils.ObjID(2, 1)) != null, 40))
            throw new Exception("the boot did not reach the guide scene");
    }

    public void Dispose()
    {
        StandIns.Stop();
        EndBoot();
    }

    /// <summary>
    /// Drops what a boot registered in the game's static systems, so that a later boot in this test
    /// process is the only one handling the server's messages: the panels' handlers (closed as the
    /// game closes them, which hides them first), the units' record handlers, the network's callbacks
    /// and custom handlers, and the scene's drop and pickup handlers (what the game's scene unload
    /// drops); then the engine's objects.
    /// </summary>
    public static void EndBoot()
    {
        if (GUIManager.Instance != null) GUIManager.Instance.DestroyAllView();
        if (UnitObjectManager.Instance != null) UnitObjectManager.Instance.ClearAllUnit();
        if (NetManager.Instance != null) NetManager.Instance.UnregisterCallback();
        DropManager.Instance.UnInit();
        if (ItemPickUpManager.Instance != null) ItemPickUpManager.Instance.UnInit();
        EngineLoop.Reset();
    }

    /// <summary>The resource server: one for the whole test process, stopped when it ends.</summary>
    public static void StartResServer()
    {
        Environment.SetEnvironmentVariable("GAME_RES_SERVER", "http://127.0.0.1:" + ResPort + "/");
        if (resServer != null || Listening(ResPort)) return;
        resServer = Serve(Path.Combine(Application.dataPath, "ResServer"), ResPort);
        AppDomain.CurrentDomain.ProcessExit += (s, e) => { if (!resServer.HasExited) resServer.Kill(); };
    }

    /// <summary>A copy of the resource server's files in dir, each file's text passed through edit, served on port.</summary>
    public static Process ServeResServerCopy(string dir, int port, Func<string, string> edit)
    {
        string shipped = Path.Combine(Application.dataPath, "ResServer");
        foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
        {
            string copy = Path.Combine(dir, Path.GetRelativePath(shipped, file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.WriteAllText(copy, edit(File.ReadAllText(file)));
        }
        return Serve(dir, port);
    }

    /// <summary>A folder served over HTTP on 127.0.0.1:port (python3), once it listens.</summary>
    static Process Serve(string dir, int port)
    {
        Process server = Process.Start(new ProcessStartInfo("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory " + dir)
        {
            UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true
        });
        for (int i = 0; i < 100 && !Listening(port); i++) System.Threading.Thread.Sleep(100);
        return server;
    }

    public static bool Listening(int port)
    {
        try { using (TcpClient c = new TcpClient("127.0.0.1", port)) return true; }
        catch (SocketException) { return false; }
    }

    /// <summary>
    /// Ticks frames, with real time passing for sockets and web requests, until done or the time is up:
    /// the seconds in real time and in the game's frames (a busy machine ticks fewer frames a second).
    /// A frame every ~5 ms, or, paced, at the game's own pace (a frame each EngineLoop.FrameStep of real
    /// time, as EngineLoop.Run paces them), for a job whose frame timers race the server's answers.
    /// </summary>
    public static bool TickUntil(Func<bool> done, double seconds = 20, bool paced = false)
    {
        Stopwatch sw = Stopwatch.StartNew();
        for (int frames = 1; !done() && (sw.Elapsed.TotalSeconds < seconds || frames <= seconds / EngineLoop.FrameStep); frames++)
        {
            EngineLoop.Tick();
            System.Threading.Thread.Sleep(paced ? Math.Max(0, (int)((frames * EngineLoop.FrameStep - sw.Elapsed.TotalSeconds) * 1000)) : 5);
        }
        return done();
    }

    /// <summary>Ticks n frames.</summary>
    public static void Tick(int n)
    {
        for (int i = 0; i < n; i++) { EngineLoop.Tick(); System.Threading.Thread.Sleep(1); }
    }

    /// <summary>
    /// Breaks the connection with drop (the server's side or the client's) and waits until the client
    /// has logged in again and is ready in the scene, with the role and the stand-in's NPCs added again.
    /// </summary>
    public bool Reconnect(Action drop)
    {
        int mark;
        lock (StandIns.Game.Received) mark = StandIns.Game.Received.Count;
        drop();
        return TickUntil(() =>
        {
            lock (StandIns.Game.Received)
                if (!StandIns.Game.Received.Skip(mark).Contains(GlobalClineMsgId.CLIENT_READY)) return false;
            return InScene();
        }, 20);
    }

    /// <summary>The scene loaded, no reconnect waiting, the role and the stand-in's two NPCs there.</summary>
    public static bool InScene()
    {
        return !LoadingManager.Instance.IsLoading && !GUIManager.Instance.HasView("ReconnectionWaitPanel")
            && UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.FindUnitObject(new SysUtils.ObjID(2, 1)) != null
            && UnitObjectManager.Instance.FindUnitObject(new SysUtils.ObjID(3, 1)) != null;
    }

    /// <summary>The server enters the role in another scene: the stand-in does so on the next login.</summary>
    public void GoTo(int sceneId)
    {
        StandIns.Game.SceneId = sceneId;
        StandIns.Game.SceneResource = sceneId.ToString();
        lock (StandIns.Game.Received) StandIns.Game.Received.Clear();
        StandIns.Game.DropClients();
        Assert.True(TickUntil(() => Sent(GlobalClineMsgId.CLIENT_READY) && GameSceneManager.Instance.SceneId == sceneId
            && LoadingManager.Instance.CurrentSceneName == sceneId.ToString() && !LoadingManager.Instance.IsLoading
            && InScene(), 40), "scene " + sceneId);
    }

    /// <summary>A record row as the server sends it: strings, floats, and whole numbers (the stand-in gives
    /// each value its column's type).</summary>
    public static SysUtils.VarList Row(params object[] values)
    {
        SysUtils.VarList row = new SysUtils.VarList();
        foreach (object v in values)
            if (v is string) row.AddString((string)v);
            else if (v is float) row.AddFloat((float)v);
            else row.AddInt64(Convert.ToInt64(v));
        return row;
    }

    /// <summary>The attribute of a shipped config table's first row.</summary>
    public static string ConfigFirst(string table, string attribute)
    {
        return (string)XDocument.Load(Path.Combine(Application.dataPath, "Resources", "Config", table + ".xml")).Root.Elements().First().Attribute(attribute);
    }

    /// <summary>Sets an Int property of a unit on the client, as a property change from the server does.</summary>
    public static void SetProp(IUnitObject unit, string name, int value)
    {
        unit.DataObject.UpdateProperty(ref name, new SysUtils.Var(SysUtils.VarType.Int, value));
    }

    /// <summary>Whether the client has sent message id to the game server stand-in.</summary>
    public bool Sent(int id)
    {
        lock (StandIns.Game.Received) return StandIns.Game.Received.Contains(id);
    }
}

[CollectionDefinition("Game")]
public class GameCollection : ICollectionFixture<GameFixture> { }
