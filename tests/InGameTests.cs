using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BrilaNo;
using BrilaNo.Interface;
using SysUtils;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static GameServerStandIns.GameServerStandIn;

// Jobs of the running game, on the shared boot into the guide scene (GameFixture).
[Collection("Game")]
public class InGameTests
{
    readonly GameFixture game;
    static readonly ObjID Npc = new ObjID(2, 1), Npc2 = new ObjID(3, 1);

    public InGameTests(GameFixture fixture) { game = fixture; }

    void Push(byte[] body, System.Func<bool> until)
    {
        game.StandIns.Game.Push(body);
        Assert.True(GameFixture.TickUntil(until, 5));
    }

    [Fact]
    public void ServerMessagesReachTheirHandlers()
    {
        IUnitObject npc = UnitObjectManager.Instance.FindUnitObject(Npc);
        bool hadScreen = PlayerPrefs.HasKey("ScreenPlayer");
        int screen = PlayerPrefs.GetInt("ScreenPlayer");
        try
        {
            Push(ObjectProperty(Npc, "RGuid", 77L), () => npc.RGuid == 77L);
            Push(Custom(0x2d4, 3), () => PlayerPrefs.GetInt("ScreenPlayer") == 3);
            Push(RecordAddRow(PlayerId, "QuestRecord", GameFixture.Row(200, 2, 0, 0, 0, 0, 10610000, 0f, 0f, 0f)), () => UnitObjectManager.Instance.mRoleObject.DataObject.FindRecordRow("QuestRecord", 0, new Var(VarType.Int64, 200L)) >= 0);
        }
        finally
        {
            int row = UnitObjectManager.Instance.mRoleObject.DataObject.FindRecordRow("QuestRecord", 0, new Var(VarType.Int64, 200L));
            if (row >= 0) Push(RecordRemoveRow(PlayerId, "QuestRecord", row), () => UnitObjectManager.Instance.mRoleObject.DataObject.FindRecordRow("QuestRecord", 0, new Var(VarType.Int64, 200L)) < 0);
            Push(ObjectProperty(Npc, "RGuid", 2L), () => npc.RGuid == 2L);
            if (hadScreen) PlayerPrefs.SetInt("ScreenPlayer", screen); else PlayerPrefs.DeleteKey("ScreenPlayer");
        }
    }

    [Fact]
    public void LoadLevelShowsTheLoadingPanelThenTheScene()
    {
        string scene = LoadingManager.Instance.CurrentSceneName;
        GameObject oldRoot = GameObject.Find("root(Clone)");
        Assert.NotNull(oldRoot);
        LoadingManager.Instance.LoadLevel(scene);
        Assert.True(GUIManager.Instance.InShow("LoadingPanel"));
        Assert.True(LoadingManager.Instance.IsLoading);
        Assert.True(GameFixture.TickUntil(() => SceneManager.GetActiveScene().name == SceneDefine.Scene_Loading, 5));

        // The old level is gone; the scene loads and GameSceneManager sets up its root again.
        Assert.True(GameFixture.TickUntil(() => !LoadingManager.Instance.IsLoading && GameObject.Find("root(Clone)") != null));
        Assert.True(oldRoot == null);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
        Assert.Equal(1f, LoadingManager.Instance.Progress);
        // The server's entry loads the scene's SceneDecData with the level; a level loaded alone drops it.
        IResManager.Instance.LoadAsset(ResourcesDefine.mScenePath + scene + "/SceneDecData", (o, arg) => DecDataManager.Instance.Init(o), null, ".asset", false);
    }

    [Fact]
    public void PluginsManagerAnswersForANonAndroidPlatform()
    {
        PluginsManager plugins = PluginsManager.Instance;
        Assert.Equal("http://127.0.0.1:" + GameFixture.ResPort + "/", plugins.GetResourceServerMain());
        Assert.Equal("Windows", plugins.GetChannelName());
        Assert.Equal("en", plugins.GetDeviceLanguage());
        // The native side answers through UnitySendMessage on the Launch object.
        object shared = null;
        ObjectDelegate onShare = o => shared = o;
        ClientEventManager.Instance.AddEventListener("SharePhotoEvent", onShare);
        GameObject.Find("Launch").SendMessage("OnShareToWeChatCallback", "{\"result\":\"1\"}");
        ClientEventManager.Instance.RemoveEventListener("SharePhotoEvent", onShare);
        Assert.Equal(1, shared);
    }

    public class SenderSpy : DispatchProxy
    {
        public IGameSender Real;
        public List<string> Customs = new List<string>();
        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (method.Name == "Custom" && args[0] is int)
            {
                VarList list = (VarList)((object[])args[1])[0];
                Customs.Add(args[0] + ":" + string.Join(",", Enumerable.Range(0, list.GetCount()).Select(i => list.GetVar(i).Data)));
            }
            return method.Invoke(Real, args);
        }
    }

    [Fact]
    public void PurchasesGoToTheServerAsCustom462()
    {
        IGameSender real = NetManager.Instance.GameSender;
        IGameSender sender = DispatchProxy.Create<IGameSender, SenderSpy>();
        SenderSpy spy = (SenderSpy)(object)sender;
        spy.Real = real;
        var charges = new List<object>();
        ObjectDelegate onCharge = o => charges.Add(o);
        ClientEventManager.Instance.AddEventListener("AppTrack_Charge", onCharge);
        GameCommand.SetSender(sender);
        try
        {
            // The store SDK answers through UnitySendMessage on the Launch object.
            GameObject launch = GameObject.Find("Launch");
            launch.SendMessage("OnPayCallback", "{\"transactionId\":\"t-1\",\"transaction\":\"receipt\",\"productId\":\"p60\"}");
            launch.SendMessage("OnPayFinishCallback", "{\"transactionId\":\"t-1\"}");
            Assert.Equal(new[] { "462:1,1,t-1,receipt,p60,ios", "462:3,t-1" }, spy.Customs);

            // The server's answer: unpaid (status 1) is dropped, paid (0) is tracked.
            Push(Custom(80, 1, "t-1", "p60", 99), () => true);
            Push(Custom(80, 0, "t-2", "p60", 99), () => charges.Count > 0);
            Assert.Equal(new object[] { new object[] { "p60", 99 } }, charges);
        }
        finally
        {
            GameCommand.SetSender(real);
            ClientEventManager.Instance.RemoveEventListener("AppTrack_Charge", onCharge);
        }
    }

    // The scene checks skip dead units. The guide scene also holds its client-only NPCs
    // (client_create_npc): the patrol NPC 20001 and the NormalNpc 20002 at (-4, 8). A dead NPC loses
    // its plate for good, so the server kills only the task NPC; the others' Dead is set here.
    [Fact]
    public void SceneChecksFollowTheStreamedNpcs()
    {
        UnitObjectManager units = UnitObjectManager.Instance;
        // A reconnect in the same scene (an earlier test's) drops the client-only NPCs; the scene's
        // Init makes them again.
        if (!units.GetComponentsInChildren<LocalUnitObject>().Any(n => n.ConfigId == 20002))
            ClientCreateNpcManager.Instance.CreateSceneClientCreateNpc(10610000);
        LocalUnitObject guard = units.GetComponentsInChildren<LocalUnitObject>().Single(n => n.ConfigId == 20002);
        // The streamed 20002 stands nearer the role than the client-only one.
        Assert.Same(units.FindUnitObject(Npc2), units.FindNearestUnitObjectByConfigId(20002L));
        try
        {
            Push(ObjectProperty(Npc2, "Dead", 1), () => units.FindNearestUnitObjectByConfigId(20002L) == guard);
            GameFixture.SetProp(units.FindUnitObject(Npc), "Dead", 1);
            Assert.True(units.CheckWatchHasNormalNpc());   // the client-only NormalNpc still lives
            GameFixture.SetProp(guard, "Dead", 1);
            Assert.False(units.CheckWatchHasNormalNpc());  // the patrol NPC is no NormalNpc
        }
        finally
        {
            GameFixture.SetProp(guard, "Dead", 0);
            GameFixture.SetProp(units.FindUnitObject(Npc), "Dead", 0);
            Push(ObjectProperty(Npc2, "Dead", 0), () => units.FindNearestUnitObjectByConfigId(20002L) == units.FindUnitObject(Npc2));
        }
    }

    // A story's copy of an NPC (CopyANpcAndMoveHide) is made with the NPC's config and model, walks
    // to its point and is destroyed there, with no exception; else the reconnect's unit clearing ends it.
    [Fact]
    public void ACopyOfAnNpcIsMadeWithItsModel()
    {
        IUnitObject npc = UnitObjectManager.Instance.FindUnitObject(Npc);
        IUnitObject copy = UnitObjectManager.Instance.CopyANpcAndMoveHide(npc, npc.Position + new Vector3(2f, 0f, 0f));
        List<string> thrown = new List<string>();
        Application.LogCallback onLog = (c, st, t) => { if (t == LogType.Exception) thrown.Add(c); };
        Application.logMessageReceived += onLog;
        try
        {
            Assert.Equal(npc.ConfigId, copy.ConfigId);
            Assert.Equal(npc.ModelObject.name, copy.ModelObject.name);
            Assert.True(GameFixture.TickUntil(() => copy.IsDestroyed, 5));
            Assert.Empty(thrown);
        }
        finally
        {
            Application.logMessageReceived -= onLog;
            if (!copy.IsDestroyed) Assert.True(game.Reconnect(game.StandIns.Game.DropClients));
        }
    }

    // An event NPC that can be carried (HandleType 1, carrying nothing), in front of the role within
    // its npc row's range (20002's), is the one found. Its model (20003) is a blank one, with no animator.
    [Fact]
    public void AnEventNpcInRangeIsFound()
    {
        ObjID eventNpc = new ObjID(4, 1);
        NpcItem row = NpcData.GetNpcItem(20002);
        Assert.Equal("NormalNpc", NpcData.GetNpcItem(1).Script);   // world_npc's rows keep their own ids
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        Vector3 at = role.Position + role.Transform.forward * (row.SpringRange + row.DoubleTestRange) / 2f;
        object found = null;
        ObjectDelegate onFind = o => found = o;
        ClientEventManager.Instance.AddEventListener("FindEventNpcEvent", onFind);
        try
        {
            Push(ObjectAdd(eventNpc, at.x, at.z, "Type", 4, "ConfigID", 20002L, "Resource", "20003", "Name", "EventNpc", "Script", "EventNpc",
                "NpcType", 0, "HandleType", 1, "CarryObject", ObjID.zero), () => found is EventNpcObject);
            Assert.Equal(eventNpc, ((EventNpcObject)found).Ident);
        }
        finally
        {
            ClientEventManager.Instance.RemoveEventListener("FindEventNpcEvent", onFind);
            Push(ObjectRemove(eventNpc), () => UnitObjectManager.Instance.FindUnitObject(eventNpc) == null);
        }
    }
}
