/*
 * Each test runs Lua through LuaManager.ExcuteLua, advances the game with GameFixture.Tick or
 * TickUntil, and reads results back as Lua globals via GetGlobalLuaValue. The tests share the
 * "Game" collection, so state left in ConfigManager, the hotfix table or the persistent Lua folder
 * would carry into later tests. Tests that change that state undo it in a finally block. Lua
 * integers are read back as long, which is why the expected values are 1L and 6L.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The Lua scripting layer on the booted game's LuaManager: the C# calls a Lua panel makes through the
// xLua runtime, the Lua timers, the list cells' scripts and the hotfixes.
[Collection("Game")]
public class XLuaTests
{
    readonly GameFixture fixture;

    public XLuaTests(GameFixture fixture) { this.fixture = fixture; }

    static LuaManager Lua { get { return LuaManager.Instance; } }

    [Fact]
    public void ConfigManagerRunsALuaLoadStepRegisteredTwiceOnce()
    {
        try
        {
            // The same step is registered twice, the second time without a completion callback.
            // configSteps ending at 1 shows that a duplicate registration runs only once.
            Lua.ExcuteLua(@"configSteps = 0
                local function step() configSteps = configSteps + 1 end
                CS.ConfigManager.Instance:Register(step, function() configDone = true end)
                CS.ConfigManager.Instance:Register(step)");
            // configDone is set only by the completion callback, so the load must finish within
            // the tick budget.
            Assert.True(GameFixture.TickUntil(() => Lua.GetGlobalLuaValue<bool>("configDone"), 5));
            Assert.Equal(1L, Lua.GetGlobalLuaValue<long>("configSteps"));
        }
        finally { ConfigManager.Instance.Clear(); }
    }

    [Fact]
    public void ALuaRepeatTimerFiresOnTheTicksItsCount()
    {
        // With argument 2 and a count of 3, timerSum reaches 2+2+2 = 6.
        Lua.ExcuteLua(@"timerSum = 0
            CS.TimerManager.Instance:AddLuaRepeatTimer('XLuaTestsTimer', 0, 3, function(arg) timerSum = timerSum + arg end, 2)");
        Assert.True(GameFixture.TickUntil(() => Lua.GetGlobalLuaValue<long>("timerSum") == 6, 5));
        // Extra ticks after reaching 6 check that the timer does not fire a fourth time.
        GameFixture.Tick(5);
        Assert.Equal(6L, Lua.GetGlobalLuaValue<long>("timerSum"));
    }

    [Fact]
    public void TwoListCellsOfOneLuaScriptEachSeeTheirOwnSelfAndData()
    {
        string dir = Path.Combine(Application.persistentDataPath, "Lua");
        string file = Path.Combine(dir, "XLuaTestsCellCtrl.lua");
        Directory.CreateDirectory(dir);
        // The script sets the globals width and self without local, so the expected "cell1 1 cell2
        // 2" proves each cell has its own environment. With a shared one, b's 2 would overwrite
        // a's width.
        File.WriteAllText(file, "function onsetdata(data) width = data; self.gameObject.name = 'cell' .. data end\n"
            + "function cellwidth() return width end\n");
        try
        {
            // Reloads the Lua sources so the newly written file is found; the finally block
            // reloads again to drop it.
            IResManager.Instance.SetLuaData();
            SimpleCellRenderer a = new GameObject("XLuaTestsCell").AddComponent<SimpleCellRenderer>();
            SimpleCellRenderer b = new GameObject("XLuaTestsCell").AddComponent<SimpleCellRenderer>();
            a.Data = 1;
            b.Data = 2;
            Assert.Equal("cell1 1 cell2 2", a.name + " " + a.Width() + " " + b.name + " " + b.Width());
            Object.Destroy(a.gameObject);
            Object.Destroy(b.gameObject);
            // Object.Destroy is deferred, so a tick lets the destruction happen inside the try.
            GameFixture.Tick(1);
        }
        finally
        {
            File.Delete(file);
            // The folder is removed only when nothing else is in it, so other Lua files stay.
            if (Directory.GetFileSystemEntries(dir).Length == 0)
                Directory.Delete(dir);
            IResManager.Instance.SetLuaData();
        }
    }

    [Fact]
    public void ALuaListenerRemovedFromLuaNoLongerFires()
    {
        Lua.ExcuteLua(@"heard = 0
            function onHeard(n) heard = heard + n end
            CS.ClientEventManager.Instance:AddEventListener('XLuaTestsEvent', onHeard)");
        // The first dispatch adds 1; after the removal the second must not, leaving heard at 1.
        ClientEventManager.Instance.DispatchEvent("XLuaTestsEvent", 1);
        Lua.ExcuteLua("CS.ClientEventManager.Instance:RemoveEventListener('XLuaTestsEvent', onHeard)");
        ClientEventManager.Instance.DispatchEvent("XLuaTestsEvent", 1);
        Assert.Equal(1L, Lua.GetGlobalLuaValue<long>("heard"));
    }

    [Fact]
    public void AHotfixReplacesAGameMethodUntilRemoved()
    {
        SoundCheck sound = new GameObject("sound").AddComponent<SoundCheck>();
        sound.Group = 3;
        try
        {
            // self.Path is nil on a fresh component, so the hotfix returns 42. Passing nil in
            // finally removes it and restores the stored 3.
            Lua.ExcuteLua("xlua.hotfix(CS.SoundCheck, 'get_Group', function(self) return self.Path == nil and 42 or 0 end)");
            Assert.Equal(42, sound.Group);
        }
        finally { Lua.ExcuteLua("xlua.hotfix(CS.SoundCheck, 'get_Group', nil)"); }
        Assert.Equal(3, sound.Group);
        Object.Destroy(sound.gameObject);
    }

    [Fact]
    public void TheServerListReadsFromLuaByIndex()
    {
        // Servers[0] is the first entry, because indexing a C# list from Lua keeps C#'s zero base.
        Lua.ExcuteLua("local s = CS.GlobalData.ServerList.Servers[0]; firstServer = s.ServerName .. ' ' .. s.ServerPort");
        Assert.Equal("StandIn " + fixture.StandIns.Game.GatewayPort, Lua.GetGlobalLuaValue<string>("firstServer"));
    }
}
