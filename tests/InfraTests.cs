/*
 * Unlike the in-game tests, these facts build their own GameObjects and components instead of
 * using the shared boot. They drive those components by hand: the timer tests call OnUpdate
 * themselves, the pool test ticks one frame, and the settings test runs the engine loop to its end
 * under a temporary root. The delete test holds the delete jobs' lock while it queues its files.
 * Every fact that resets the engine loop does so before adding its components.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// The infrastructure the jobs rest on: timers and the event bus, pools, the player's
// settings and the file thread.
public class InfraTests
{
    [Fact]
    public void TimersFireOnceRepeatAndCountDownAndTheBusFansOut()
    {
        EngineLoop.Reset();
        GameObject main = new GameObject("Main");
        TimerManager timers = main.AddComponent<TimerManager>();
        ClientEventManager events = main.AddComponent<ClientEventManager>();
        var log = new List<string>();
        timers.AddOnceTimer("once", 0.3f, a => log.Add("once " + a[0]), "go");
        timers.AddRepeatTimer("repeat", 0f, 2, a => log.Add("repeat"));
        timers.AddDelayTimer("delay", 0.3f, (left, a) => log.Add(left > 0f ? "left" : "end"));
        timers.AddOnceTimer("dropped", 0f, a => log.Add("dropped"));
        timers.RemoveTimer("dropped", true);
        // A queued add counts as a timer; a second add of a queued key keeps the first.
        Assert.True(timers.HasTimer("once"));
        timers.AddOnceTimer("once", 0f, a => log.Add("second"));

        timers.OnUpdate();
        Thread.Sleep(400);
        timers.OnUpdate();
        timers.OnUpdate();
        // Across the three updates, the repeat timer fires its two times and is then gone. The
        // delay timer reports time left before its 0.3 s pass and "end" after. The once timer
        // fires with its argument "go" only after the 400 ms sleep. Neither "dropped" nor "second"
        // appears.
        Assert.Equal(new[] { "repeat", "left", "once go", "repeat", "end" }, log);
        Assert.False(timers.HasTimer("repeat"));

        // A removed timer does not fire again.
        timers.AddRepeatTimer("stopped", 0f, -1, a => log.Add("stopped"));
        timers.OnUpdate();
        timers.RemoveTimer("stopped");
        timers.OnUpdate();
        timers.OnUpdate();
        // The five entries logged above are skipped. Exactly one "stopped" shows that the endless
        // repeat (count -1) fired on one update and never again after its removal.
        Assert.Equal("stopped", string.Join(",", log.GetRange(5, log.Count - 5)));

        // A count-down fires its count.
        log.Clear();
        timers.AddCountDownTimer("count", 0f, 2, a => log.Add("count"));
        Assert.True(timers.HasTimer("count"));
        // Three updates against a count of 2 check that the count-down stops by itself after its
        // second firing.
        for (int i = 0; i < 3; i++) timers.OnUpdate();
        Assert.Equal(new[] { "count", "count" }, log);

        // A running timer removed and added again under its key fires the new one.
        log.Clear();
        timers.AddOnceTimer("again", 60f, a => log.Add("old"));
        timers.OnUpdate();
        timers.RemoveTimer("again");
        timers.AddOnceTimer("again", 0f, a => log.Add("new"));
        timers.OnUpdate();
        timers.OnUpdate();
        // The 60 s timer cannot have come due, so "new" alone shows that the re-added key replaced
        // the running timer rather than being ignored, as a queued duplicate is.
        Assert.Equal(new[] { "new" }, log);

        var got = new List<object>();
        ObjectDelegate first = o => got.Add(o);
        events.AddEventListener("E", first);
        events.AddEventListener("E", o => got.Add("second"));
        events.DispatchEvent("E", "pkg", 6);
        events.RemoveEventListener("E", first);
        events.DispatchEvent("E");
        // Arguments given to DispatchEvent reach a listener as one object array, here {"pkg", 6}.
        // After `first` is removed, only the second listener answers the argument-less dispatch,
        // which is why "second" appears twice.
        Assert.Equal(new object[] { new object[] { "pkg", 6 }, "second", "second" }, got);
    }

    [Fact]
    public void PoolsHandBackWhatWasFreed()
    {
        EngineLoop.Reset();
        var pool = new ObjectPool<string>();
        int made = 0;
        pool.OnCreateNewObject = () => "new" + made++;
        pool.FreeCacheInstance("a");
        pool.FreeCacheInstance("b");
        pool.FreeCacheInstance("a");
        // The duplicate free of "a" is not handed out twice. Freed instances come back in the
        // order they were freed, and only then does OnCreateNewObject run, giving "new0" and
        // raising `made` to 1.
        Assert.Equal(new[] { "a", "b", "new0" }, new[] { pool.GetCacheInstance(), pool.GetCacheInstance(), pool.GetCacheInstance() });

        GameObject main = new GameObject("Main");
        main.AddComponent<CacheManager>();
        PoolManager pools = main.AddComponent<PoolManager>();
        GameObject plate = new GameObject("UI/HUD/Plate");
        pools.AddPool(plate);
        Assert.False(plate.activeSelf);
        Assert.True(pools.InPool("UI/HUD/Plate"));
        Assert.Same(plate, pools.GetPool("UI/HUD/Plate"));
        Assert.True(plate.activeSelf);
        // AddPool files the object under its name and deactivates it. GetPool reactivates it and
        // takes it out of the pool, so the path no longer counts as pooled.
        Assert.False(pools.InPool("UI/HUD/Plate"));
        // A path keeps at most four: the fifth added pushes out the oldest.
        var five = new List<GameObject>();
        for (int i = 0; i < 5; i++) { five.Add(new GameObject("Effect/hit")); pools.AddPool(five[i]); }
        // Of the five added, five[0] was pushed out, and the oldest one kept, five[1], is handed
        // out first.
        Assert.Same(five[1], pools.GetPool("Effect/hit"));

        VisualObjectManager visuals = main.AddComponent<VisualObjectManager>();
        EngineLoop.Tick();
        VisualObject v1 = visuals.CreateVisualObject(Vector3.zero, Quaternion.identity);
        VisualObject v2 = visuals.CreateVisualObject(Vector3.zero, Quaternion.identity);
        Assert.Equal(new[] { 1, 2 }, new[] { v1.mIndex, v2.mIndex });
        Assert.Same(v2, visuals.FindVisualObject(2));
        visuals.DeleteVisualObject(1);
        // Indices start at 1. A deleted visual object is reused rather than rebuilt, so the next
        // create returns the same v1 instance.
        Assert.Same(v1, visuals.CreateVisualObject(Vector3.zero, Quaternion.identity));
        // Clearing destroys every pooled object; the emptied pool hands out none.
        visuals.ClearVisualObject();
        Assert.Null(v2.mVisualObject);
        Assert.Null(visuals.CreateVisualObject(Vector3.zero, Quaternion.identity));

        ABManifest manifest = new ABManifest();
        manifest.LoadAddtive("<root><assetbundle name='ui/bag'><dependency name='atlas/common'/><dependency name='font'/></assetbundle></root>");
        manifest.LoadAddtive("<root><assetbundle name='ui/bag'><dependency name='other'/></assetbundle></root>");
        ABManifest back = new ABManifest();
        back.LoadAddtive(manifest.ToXMLString());
        // The second load names the same bundle, but the first dependency list is kept, not
        // replaced or merged. The XML round trip through ToXMLString preserves it, and an unknown
        // bundle yields an empty list.
        Assert.Equal(new[] { "atlas/common", "font" }, back.GetAllDependencies("ui/bag"));
        Assert.Empty(back.GetAllDependencies("ui/none"));
    }

    [Fact]
    public void PlayerPrefsManagerKeepsTheSettingsInThePlayerPrefsFile()
    {
        // A fresh directory per run is given to SetRoot, so the second start can only read what
        // this test wrote.
        string root = Path.Combine(Path.GetTempPath(), "prefs-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(root, "assets"));
        EngineLoop.SetRoot(root);
        try
        {
            EngineLoop.Reset();
            PlayerPrefsManager prefs = new GameObject("Launch").AddComponent<PlayerPrefsManager>();
            prefs.Server = new PlayerPrefsManager.ServerInfo { server_name = "S1", server_ip = "127.0.0.1", server_port = 8783, server_id = 7 };
            prefs.Music = 0;
            EngineLoop.Run(1);   // the application ends: PlayerPrefs are saved
            // Each setting is saved as a tab-separated line of type tag, key and value, so the
            // port appears as an int entry.
            Assert.Contains("i\tServer_Port\t8783", File.ReadAllText(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt")));

            EngineLoop.Reset();   // a new start reads the file
            prefs = new GameObject("Launch").AddComponent<PlayerPrefsManager>();
            Assert.Equal("127.0.0.1:8783 S1", prefs.Server.server_ip + ":" + prefs.Server.server_port + " " + prefs.Server.server_name);
            Assert.Equal(0, prefs.Music);
        }
        finally
        {
            // The root is cleared and the loop reset before the directory is deleted, so later
            // tests do not run against a removed root.
            EngineLoop.SetRoot(null);
            EngineLoop.Reset();
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void ThreadManagerDeletesOnItsThreadsAndDropsPastEight()
    {
        string dir = Path.Combine(Path.GetTempPath(), "del-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "sub"));
        File.WriteAllText(Path.Combine(dir, "sub", "f"), "x");
        var files = new List<string> { Path.Combine(dir, "sub") };
        // files[0] is a folder that holds a file, and files[1] to files[8] are eight plain files,
        // making nine requests in all.
        for (int i = 1; i < 9; i++) { files.Add(Path.Combine(dir, "f" + i)); File.WriteAllText(files[i], "x"); }
        try
        {
            // The delete jobs wait on their shared lock while all nine are asked for.
            lock (Velsania.Thread.ThreadFileIODelete.mLockObj)
                foreach (string f in files) Velsania.Thread.ThreadManager.Instance.DeleteFile(f);
            // files[7] is the last request accepted, so this waits up to 200 × 10 ms = 2 s for the
            // jobs to finish. files[8], the ninth request, must survive.
            for (int i = 0; i < 200 && File.Exists(files[7]); i++) Thread.Sleep(10);
            Assert.False(Directory.Exists(files[0]));
            Assert.False(File.Exists(files[7]));
            Assert.True(File.Exists(files[8]));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
        // A delete the system refuses ends through Error, which reports it.
        string logged = null;
        Application.LogCallback onLog = (m, s, t) => { if (t == LogType.Error) logged = m; };
        Application.logMessageReceived += onLog;
        // Run is called directly on this thread rather than queued, so its error is logged before
        // the handler is removed.
        try { new Velsania.Thread.ThreadFileIODelete { FileName = "/proc/self/status", mThreadManager = Velsania.Thread.ThreadManager.Instance }.Run(); }
        finally { Application.logMessageReceived -= onLog; }
        Assert.StartsWith("ThreadFileIODelete->", logged);
    }
}
