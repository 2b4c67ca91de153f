using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;
using UnityEngine;
using Xunit;
using BrilaNo;
using SysUtils;
using GameServerStandIns;

// The boot against a resource server that holds the client's own resource version: a copy of
// assets/ResServer on its own port, the game pointed at it by GAME_RES_SERVER.
public class EqualResVersionBootTests : IDisposable
{
    const int Port = 8791;
    readonly string dir = Path.Combine(Path.GetTempPath(), "ResServer" + Guid.NewGuid().ToString("N"));
    readonly Process server;

    public EqualResVersionBootTests()
    {
        EngineLoop.Reset();
        server = GameFixture.ServeResServerCopy(dir, Port, text => text.Replace("127.0.0.1:" + GameFixture.ResPort + "/", "127.0.0.1:" + Port + "/"));
        XmlDocument client = new XmlDocument();
        client.LoadXml(Resources.Load<TextAsset>("ResVersion").text);
        XmlDocument remote = new XmlDocument();
        remote.Load(Path.Combine(dir, "res", ResourcesUpdater.ServerRVL));
        remote.SelectSingleNode("root/Version").InnerText = client.SelectSingleNode("root/Version").InnerText;
        remote.Save(Path.Combine(dir, "res", ResourcesUpdater.ServerRVL));
        Environment.SetEnvironmentVariable("GAME_RES_SERVER", "http://127.0.0.1:" + Port + "/");
    }

    public void Dispose()
    {
        GameFixture.EndBoot();
        Environment.SetEnvironmentVariable("GAME_RES_SERVER", "http://127.0.0.1:" + GameFixture.ResPort + "/");
        server.Kill();
        server.WaitForExit();
        Directory.Delete(dir, true);
    }

    [Fact]
    public void AResourceServerHoldingTheClientsVersionBootsToMainAndTheLogin()
    {
        GameConfig.AppServer = string.Empty;
        // The boot copies the package's res/resources0.rvl (its files.xml), then downloads the
        // server's copy (marked here) over it.
        string rvl = Path.Combine(Application.persistentDataPath, "res", "resources0.rvl"), served = Path.Combine(dir, "res", "resources0.rvl");
        if (File.Exists(rvl)) File.Delete(rvl);
        File.AppendAllText(served, "<!-- served -->");
        GameObject launch = FirstScene.Load();
        Assert.True(GameFixture.TickUntil(() => File.Exists(rvl) && File.ReadAllText(rvl) == File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "res", "resources0.rvl"))));

        Assert.True(GameFixture.TickUntil(() => launch.GetComponent<Main>() != null && GUIManager.Instance.InShow("LoginRolePanel")));
        Assert.Equal(File.ReadAllText(served), File.ReadAllText(rvl));
        // The equal versions' branch downloads the list from the server the remote ResVersion names.
        Assert.Equal("http://127.0.0.1:" + Port + "/", GameConfig.AppServer);

        // A list of two files, downloaded at once, saves each with its own contents (the
        // list seeded as the Android branch fills it from files.xml).
        string[] files = { "res/j3a.rvl", "res/j3b.rvl" };
        foreach (string f in files) File.WriteAllText(Path.Combine(dir, f), f);
        ResourcesUpdater updater = new GameObject("ResourcesUpdater").AddComponent<ResourcesUpdater>();
        typeof(ResourcesUpdater).GetField("list", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(updater, files.Select(f => new RVL.RVLXmlFile(f)).ToList());
        bool done = false;
        updater.CheckUpdateEvent = need => done = true;
        updater.SetResServerUrl(GlobalData.mResourceServer);
        updater.CheckUpdater();
        Assert.True(GameFixture.TickUntil(() => done));
        foreach (string f in files)
            Assert.Equal(f, File.ReadAllText(Path.Combine(Application.persistentDataPath, f)));

        // The scan of the download folder keeps the files of each folder it passes: one at the top, those in res/.
        string top = Path.Combine(Application.persistentDataPath, "j3c.rvl");
        File.WriteAllText(top, "");
        ResourcesUpdater scan = new GameObject("Scan").AddComponent<ResourcesUpdater>();
        typeof(ResourcesUpdater).GetMethod("GetResourceList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scan, new object[] { "", false });
        File.Delete(top);
        var scanned = ((List<RVL.RVLXmlFile>)typeof(ResourcesUpdater).GetField("list", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scan)).Select(f => f.FilePath).ToList();
        Assert.Contains("j3c.rvl", scanned);
        Assert.Contains(files[0], scanned);
    }
}

// A failed online download, then the next launch: the online list (a copy of the resource server's, on its
// own port) names a file the server lacks before the one it holds. Its download fails in the Village and
// is not recorded, so it stays pending; the good file after it still downloads; the next launch reaches
// the Village again and tries the failed one again.
public class OnlineDownloadFailureTests : IDisposable
{
    const int Port = 8792;
    readonly string dir = Path.Combine(Path.GetTempPath(), "ResServer" + Guid.NewGuid().ToString("N"));
    readonly string localList = Path.Combine(Application.persistentDataPath, OnlineUpdaterManager.ServerOnlineRVL);
    readonly Process server;
    readonly GameServerStandIns.StandIns standIns;

    public OnlineDownloadFailureTests()
    {
        EngineLoop.Reset();
        GameFixture.StartResServer();
        server = GameFixture.ServeResServerCopy(dir, Port, text => text.Replace("127.0.0.1:" + GameFixture.ResPort + "/online/", "127.0.0.1:" + Port + "/online/")
            .Replace("<as n=\"Config/losejump.xml\"", "<as n=\"Config/npc.xml\" m=\"absent\" s=\"1\" p=\"Config\"/>\n  <as n=\"Config/losejump.xml\""));
        Environment.SetEnvironmentVariable("GAME_RES_SERVER", "http://127.0.0.1:" + Port + "/");
        standIns = Program.StartStandIns();
        standIns.Game.SceneId = 10600001;
        standIns.Game.SceneResource = "10600001";
        File.Delete(localList);
    }

    public void Dispose()
    {
        standIns.Stop();
        GameFixture.EndBoot();
        Environment.SetEnvironmentVariable("GAME_RES_SERVER", "http://127.0.0.1:" + GameFixture.ResPort + "/");
        server.Kill();
        server.WaitForExit();
        Directory.Delete(dir, true);
        File.Delete(localList);
        File.Delete(Path.Combine(Application.persistentDataPath, "Config", "f33be6cc9105ca1cb4aa3de3e195c8dc"));
        File.Delete(Path.Combine(Application.persistentDataPath, "Config", "big"));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    [Fact]
    public void AFileTheServerLacksStaysPendingAndTheNextLaunchReachesTheVillage()
    {
        for (int launch = 1; launch <= 2; launch++)
        {
            lock (standIns.Game.Received) standIns.Game.Received.Clear();
            FirstScene.Load();
            Assert.True(GameFixture.TickUntil(() =>
            {
                lock (standIns.Game.Received) if (!standIns.Game.Received.Contains(GlobalClineMsgId.CLIENT_READY)) return false;
                // The list's end: the good file last in the first launch, only the failed one in the next.
                return LoadingManager.Instance.CurrentSceneName == "10600001" && MutiThreadManager.Instance.LoadStatus == TreadStatus.DONE
                    && !OnlineUpdaterManager.Instance.NeedOnlineLoad && MutiThreadManager.Instance.Url != null
                    && MutiThreadManager.Instance.Url.EndsWith(launch == 1 ? "/Config/f33be6cc9105ca1cb4aa3de3e195c8dc" : "/Config/absent");
            }, 40), "launch " + launch);
            Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "Config", "absent")));
            Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "Config", "f33be6cc9105ca1cb4aa3de3e195c8dc")));
            Assert.Contains("losejump", File.ReadAllText(localList));
            Assert.DoesNotContain("absent", File.ReadAllText(localList));
            GameFixture.EndBoot();
        }
    }

    // The network drops while the first file (512 KB, written 2 KB each 10 ms) is being written and comes
    // back the next frame: the cut download reports nothing, the first file is loaded again whole, then
    // the next one, and both are recorded.
    [Fact]
    public void ADownloadCutByADisconnectIsLoadedAgainWholeOnReconnect()
    {
        byte[] big = Enumerable.Range(0, 1 << 19).Select(i => (byte)i).ToArray();
        string list = Path.Combine(dir, "online", OnlineUpdaterManager.ServerOnlineRVL), stored = Path.Combine(Application.persistentDataPath, "Config", "big");
        File.WriteAllBytes(Path.Combine(dir, "online", "Config", "big"), big);
        File.WriteAllText(list, File.ReadAllText(list).Replace("m=\"absent\"", "m=\"big\""));
        string lose = Path.Combine(Application.persistentDataPath, "Config", "f33be6cc9105ca1cb4aa3de3e195c8dc");
        Directory.CreateDirectory(Path.GetDirectoryName(stored));
        File.Delete(stored);
        File.Delete(lose);
        FirstScene.Load();
        Assert.True(GameFixture.TickUntil(() => File.Exists(stored) && new FileInfo(stored).Length > 0, 40));
        Application.internetReachability = NetworkReachability.NotReachable;
        GameFixture.Tick(1);
        Assert.False(OnlineUpdaterManager.Instance.IsLoading);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Assert.True(GameFixture.TickUntil(() => !OnlineUpdaterManager.Instance.NeedOnlineLoad && MutiThreadManager.Instance.LoadStatus == TreadStatus.DONE
            && MutiThreadManager.Instance.WriteStatus == TreadStatus.DONE, 40));
        Assert.Equal(big, File.ReadAllBytes(stored));
        Assert.Equal(145, new FileInfo(lose).Length);
        Assert.Contains("m=\"big\"", File.ReadAllText(localList));
        Assert.Contains("losejump", File.ReadAllText(localList));
    }
}

// Faults in the game's code on the paths of units, resources, effects and gift codes, in the booted game.
[Collection("Game")]
public class InGameFaultsTests
{
    readonly GameFixture fixture;

    public InGameFaultsTests(GameFixture fixture)
    {
        this.fixture = fixture;
    }

    static byte[] Moving(ObjID ident, ClientConstDefine.MOTION_MODE mode, float speed, Vector3 pos, Vector3 dest)
    {
        StreamByteWriter w = StreamByteWriter.Load(new byte[128], 128);
        w.WriteUInt8((uint)GlobalServerMsg.SERVER_MOVING);
        w.WriteObject(ident);
        w.WriteInt32((int)mode);
        w.WriteFloat(speed); w.WriteFloat(15f);
        w.WriteFloat(pos.x); w.WriteFloat(pos.y); w.WriteFloat(pos.z);
        w.WriteFloat(dest.x); w.WriteFloat(dest.y); w.WriteFloat(dest.z); w.WriteFloat(0f);
        return w.GetData().Take(w.GetLength()).ToArray();
    }

    // An ADD_OBJECT is an OBJECT_PROPERTY with the position after the ident.
    static byte[] AddObject(ObjID ident, Vector3 pos, params object[] props)
    {
        byte[] property = GameServerStandIn.ObjectProperty(ident, props);
        StreamByteWriter w = StreamByteWriter.Load(new byte[property.Length + 16], property.Length + 16);
        w.WriteUInt8((uint)GlobalServerMsg.SERVER_ADD_OBJECT);
        w.WriteObject(ident);
        w.WriteFloat(pos.x); w.WriteFloat(pos.y); w.WriteFloat(pos.z); w.WriteFloat(0f);
        return w.GetData().Take(w.GetLength()).Concat(property.Skip(9)).ToArray();
    }

    // The stand-in adds each NPC at twice its ident on x and z; another player comes in
    // where the server puts it. At its jump step 1, the server's jump for it rises and lands.
    // A statue (a role's model, in NormalIdle) comes in too, with its guild plate, which leaves with it.
    [Fact]
    public void UnitsAppearWhereTheServerPutThem()
    {
        IUnitObject npc = UnitObjectManager.Instance.FindUnitObject(new ObjID(2, 1));
        Assert.Equal(new Vector2(4f, 4f), new Vector2(npc.Position.x, npc.Position.z));

        ObjID other = new ObjID(9, 1), statue = new ObjID(10, 1);
        fixture.StandIns.Game.Push(AddObject(other, new Vector3(8f, 0f, 6f), "Type", 2, "ConfigID", 10001L,
            "Resource", fixture.StandIns.Game.PlayerResource, "Name", "Other", "Level", 10, "Sex", 1, "Job", 1,
            "MoveSpeed", 5f, "HpRatio", 1f, "RGuid", 9L, "Account", "other", "JumpStep1Speed", 10f));
        fixture.StandIns.Game.Push(AddObject(statue, new Vector3(6f, 0f, 8f), "Type", 4,
            "Resource", fixture.StandIns.Game.PlayerResource, "Script", "StatueNpc"));
        try
        {
            Assert.True(GameFixture.TickUntil(() => UnitObjectManager.Instance.FindUnitObject(other) != null
                && UnitObjectManager.Instance.FindUnitObject(statue) != null, 5));
            IUnitObject guild = UnitObjectManager.Instance.FindUnitObject(statue);
            Assert.True(guild.AnimatorComponent.mAnimator.GetCurrentAnimatorStateInfo(0).IsName("NormalIdle"));
            Assert.IsType<HUDGuildWorldNpc>(guild.HudComponent);
            Assert.Same(guild.HudComponent, HUDManager.Instance.GetHUDByOwner(guild.Transform));
            GameFixture.Tick(5);
            IUnitObject player = UnitObjectManager.Instance.FindUnitObject(other);
            Vector3 pos = player.Position;
            Assert.Equal(new Vector2(8f, 6f), new Vector2(pos.x, pos.z));
            fixture.StandIns.Game.Push(GameServerStandIn.ObjectProperty(other, "JumpStep", 1));
            fixture.StandIns.Game.Push(Moving(other, ClientConstDefine.MOTION_MODE.MMODE_JUMP, 5f, pos, pos));
            float top = 0f;
            Assert.True(GameFixture.TickUntil(() => (top = Mathf.Max(top, player.Position.y)) > 1f && !player.MoveComponent.mIsFly, 5));
            Assert.Equal(0f, player.Position.y, 1);
        }
        finally
        {
            fixture.StandIns.Game.Push(GameServerStandIn.ObjectRemove(other));
            fixture.StandIns.Game.Push(GameServerStandIn.ObjectRemove(statue));
            GameFixture.TickUntil(() => UnitObjectManager.Instance.FindUnitObject(other) == null
                && UnitObjectManager.Instance.FindUnitObject(statue) == null, 5);
        }
        Assert.DoesNotContain(HUDManager.Instance.SortHUDs, h => h is HUDGuildWorldNpc);
    }

    [Fact]
    public void AUnitToldToMoveWalksTowardItsDestinationAtItsSpeed()
    {
        IUnitObject npc = UnitObjectManager.Instance.FindUnitObject(new ObjID(2, 1));
        Vector3 start = npc.Position;
        try
        {
            fixture.StandIns.Game.Push(Moving(new ObjID(2, 1), ClientConstDefine.MOTION_MODE.MMODE_MOTION, 3f, start, start + new Vector3(6f, 0f, 0f)));
            Assert.True(GameFixture.TickUntil(() => npc.Position.x > start.x + 0.01f, 5));
            float x = npc.Position.x;
            GameFixture.Tick(15);
            // Half a second at 3 a second.
            Assert.InRange(npc.Position.x - x, 1.4f, 1.6f);
            Assert.Equal(start.z, npc.Position.z, 2);
        }
        finally
        {
            fixture.StandIns.Game.Push(Moving(new ObjID(2, 1), ClientConstDefine.MOTION_MODE.MMODE_LOCATE, 0f, start, start));
            GameFixture.TickUntil(() => npc.Position.x == start.x, 5);
        }
        // Another player standing idle walks each of 24 server moves to its end, each handled (the game's
        // socket pump, called here) just before a frame ending in another digit. In a tenth frame VertifyMove
        // stops a unit unmoved over ten frames that runs; the player runs only from its Animator's update.
        // The last 12 in the guide scene made a fight scene (its music started), where it runs in FightRun.
        ObjID other = new ObjID(9, 2);
        bool fight = GameSceneManager.Instance.IsFightScene;
        fixture.StandIns.Game.Push(AddObject(other, new Vector3(8f, 0f, 6f), "Type", 2, "ConfigID", 10001L,
            "Resource", fixture.StandIns.Game.PlayerResource, "Name", "Other", "Level", 10, "Sex", 1, "Job", 1,
            "MoveSpeed", 5f, "HpRatio", 1f, "RGuid", 92L, "Account", "other2"));
        try
        {
            Assert.True(GameFixture.TickUntil(() => UnitObjectManager.Instance.FindUnitObject(other) != null, 5));
            IUnitObject player = UnitObjectManager.Instance.FindUnitObject(other);
            for (int i = 0; i < 24; i++)
            {
                GameFixture.Tick(12);
                while ((Time.frameCount + 1) % 10 != i % 10) GameFixture.Tick(1);
                if (i == 12) GameSceneManager.Instance.PlaySceneBgMusic();
                Vector3 from = player.Position, to = from + new Vector3(i % 2 == 0 ? 1f : -1f, 0f, 0f);
                fixture.StandIns.Game.Push(Moving(other, ClientConstDefine.MOTION_MODE.MMODE_MOTION, 5f, from, to));
                for (int t = 0; t < 1000 && !player.IsMoving; t++) { ((GameSock)NetManager.Instance.GameSock).Process(); System.Threading.Thread.Sleep(1); }
                // A player's move ends within 0.3 of its end, where VertifyMove stops it.
                Assert.True(player.IsMoving && GameFixture.TickUntil(() => Mathf.Abs(player.Position.x - to.x) < 0.3f && !player.IsMoving, 2), "move " + i);
            }
        }
        finally
        {
            typeof(GameSceneManager).GetProperty("IsFightScene").SetValue(GameSceneManager.Instance, fight);
            fixture.StandIns.Game.Push(GameServerStandIn.ObjectRemove(other));
            GameFixture.TickUntil(() => UnitObjectManager.Instance.FindUnitObject(other) == null, 5);
        }
        // The joystick panel's jump button shows its click effect and the role jumps at the speeds the
        // server gave it: up to 10^2 / (2 * 20) = 2.5 and back to the ground,
        // through the controller's jump states (standing, the in-place start), and lands back in idle; its
        // circle shadow (JumpShadowController's updates) is on the ground and shrunk at the jump's top.
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        float top = 0f;
        Vector2 shadow = Vector2.zero;
        List<string> states = new List<string>();
        Func<bool> seen = () =>
        {
            if (role.Position.y > top) shadow = new Vector2(role.CircleShadow.transform.position.y, role.CircleShadow.transform.localScale.x);
            AnimatorStateInfo info = role.AnimatorComponent.mAnimator.GetCurrentAnimatorStateInfo(0);
            foreach (string name in new[] { "JumpStartLocal", "JumpDown", "JumpEnd" })
                if (info.IsName(name) && !states.Contains(name)) states.Add(name);
            return true;
        };
        GUIManager.Instance.CreateView("JoyStickPanel");
        try
        {
            Assert.True(GameFixture.TickUntil(() => GUIManager.Instance.GetView("JoyStickPanel") != null, 5));
            Transform jump = GUIManager.Instance.GetView("JoyStickPanel").transform.Find("RB/RB/Jump");
            UGUIEventListener.Get(jump.Find("mask3/imgSkill3").gameObject).OnPointerDown(new UnityEngine.EventSystems.PointerEventData(null));
            Assert.True(GameFixture.TickUntil(() => seen() && jump.Cast<Transform>().Any(c => c.name == ResourcesDefine.mUIEffectPath + "UI_ZJM_buttonclick_jump"), 1));
            Assert.True(GameFixture.TickUntil(() => seen() && (top = Mathf.Max(top, role.Position.y)) > 0f && !role.MoveComponent.mIsFly, 5));
        }
        finally { GUIManager.Instance.DestroyView("JoyStickPanel"); }
        Assert.InRange(top, 2f, 2.6f);
        Assert.Equal(0f, role.Position.y, 1);
        Assert.True(GameFixture.TickUntil(() => seen() && role.FSMComponent.InState(FSMDefine.FSMSTATE_IDLE) && role.AnimatorComponent.isIdle, 2));
        Assert.Equal(new[] { "JumpStartLocal", "JumpDown", "JumpEnd" }, states);
        Assert.Equal(0.01f, shadow.x, 3);
        Assert.Equal(3f - top / 10f, shadow.y, 3);
    }

    // The launch (Main) checks the online list; on Wi-Fi in the main city the manager's Update
    // starts the download and the list's write (on threads), then the manifest is combined.
    [Fact]
    public void AnOnlineResourceDownloadedIsTheOneTheGameThenLoads()
    {
        string served = Path.Combine(Application.dataPath, "ResServer", "online");
        XmlDocument list = new XmlDocument();
        list.Load(Path.Combine(served, OnlineUpdaterManager.ServerOnlineRVL));
        XmlElement entry = (XmlElement)list.SelectSingleNode("root/as");
        string localList = Path.Combine(Application.persistentDataPath, OnlineUpdaterManager.ServerOnlineRVL);
        string stored = Path.Combine(Application.persistentDataPath, entry.GetAttribute("p"), entry.GetAttribute("m"));
        string expected = File.ReadAllText(Path.Combine(served, entry.GetAttribute("p"), entry.GetAttribute("m")));
        try
        {
            fixture.GoTo(10600001);
            string text = null;
            Assert.True(GameFixture.TickUntil(() =>
            {
                IResManager.Instance.LoadAssetSync(ResourcesDefine.mConfigPath + "losejump", (o, obj) => text = ((TextAsset)o).text, null, ".bytes", false);
                return text == expected;
            }, 10));
            Assert.False(OnlineUpdaterManager.Instance.NeedOnlineLoad);
            Assert.True(File.Exists(localList));
        }
        finally
        {
            fixture.GoTo(10610000);
            File.Delete(localList);
            File.Delete(stored);
            IResManager.Instance.CombineOnlineManifest();
        }
    }

    static Transform Child(Transform parent, string name)
    {
        foreach (Transform t in parent)
            if (t.name == name) return t;
        return null;
    }

    // The effect JoyStickPanel flies when a skill is gained, on a shown panel.
    [Fact]
    public void AUIEffectIsLoadedWhenPlayedAndEndsAfterItsDuration()
    {
        Transform panel = GUIManager.Instance.ShowingView.First().transform;
        string path = ResourcesDefine.mUIEffectPath + "UI_ZJM_huodejineng_1";

        ulong id = UIEffectPlayManager.Instance.PlayUIEffect(path, panel, 0f, 0.5f);
        Assert.True(UIEffectPlayManager.Instance.HasPlayingEffectByID(id));
        Transform effect = Child(panel, path);
        Assert.True(effect.gameObject.activeSelf);

        GameFixture.Tick(30);
        Assert.False(UIEffectPlayManager.Instance.HasPlayingEffectByID(id));
        // Back in the manager's pool.
        Assert.Same(UIEffectPlayManager.Instance.transform, effect.parent);
        Assert.False(effect.gameObject.activeSelf);
    }

    // A gift code as a Lua panel posts it, to the address the web config names (the account
    // stand-in's /cdk). A post whose level is no number (its JSON is built by hand) is a bad request,
    // and the service still takes the next.
    [Fact]
    public void AGiftCodesPostReachesTheServer()
    {
        Assert.Equal(fixture.StandIns.Accounts.Url + "cdk", GlobalData.CDKUrl);
        HttpGetIma ima = new GameObject("BadGiftCode").AddComponent<HttpGetIma>();
        WebException bad = Assert.Throws<WebException>(() => ima.Post(GlobalData.CDKUrl, "1,2,1,ten,5,StandInRole,GIFT2026"));
        Assert.Equal(HttpStatusCode.BadRequest, ((HttpWebResponse)bad.Response).StatusCode);
        UnityEngine.Object.Destroy(ima.gameObject);
        LuaManager.Instance.ExcuteLua("local go = CS.UnityEngine.GameObject('GiftCode') " +
            "go:AddComponent(typeof(CS.HttpGetIma)):Post(CS.GlobalData.CDKUrl, '1,2,1,10,5,StandInRole,GIFT2026') " +
            "CS.UnityEngine.Object.Destroy(go)");
        Dictionary<string, string> posted;
        lock (fixture.StandIns.Accounts.GiftCodePosts) posted = fixture.StandIns.Accounts.GiftCodePosts.Last();
        Assert.Equal(new[] { "1", "2", "1", "10", "5", "StandInRole", "GIFT2026" },
            new[] { "game_id", "server_id", "sex", "level", "RGuid", "role_name", "cdk" }.Select(k => posted[k]));
    }
}

// The editor's path-point tool saves its grid as cell indices and reloads them.
public class FindPathFlagTests
{
    [Fact]
    public void ASavedGridWithGridSizeOtherThanOneReloadsOntoTheSameCells()
    {
        EngineLoop.Reset();
        FindPathFlag tool = new GameObject("Tool").AddComponent<FindPathFlag>();
        tool.Init(20, 10, 2f);
        tool.AddOrRemovePathPointFlag(true, new Vector3(-6f, 0f, 4f));
        tool.AddOrRemovePathPointFlag(true, new Vector3(7f, 0f, -5f));
        Assert.True(tool.SetLinkPointToPoint(new Vector3(-6f, 0f, 4f), new Vector3(7f, 0f, -5f)));
        Dictionary<uint, PathPointData> saved = tool.GetPathPointData();
        List<uint> cells = tool.AllPathPointFlag.Keys.OrderBy(k => k).ToList();
        tool.Clear();

        FindPathFlag reloaded = new GameObject("Reloaded").AddComponent<FindPathFlag>();
        reloaded.Init(20, 10, 2f);
        reloaded.SetPathPointData(saved, new float[20, 10]);

        Assert.Equal(cells, reloaded.AllPathPointFlag.Keys.OrderBy(k => k).ToList());
        Assert.Equal(new List<uint> { cells[1] }, reloaded.FindPathFlagDic[cells[0]]);
        EngineLoop.Reset();
    }
}
