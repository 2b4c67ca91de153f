using System;
using System.Collections.Generic;
using System.Linq;
using BrilaNo;
using SysUtils;
using UnityEngine;
using Xunit;
using static GameServerStandIns.GameServerStandIn;

// In the guide scene of the shared boot, the server's part pushed by
// the game-server stand-in as the server sends it.
[Collection("Game")]
public class WorldJobsTests
{
    static readonly ObjID Monster = new ObjID(2, 1);
    readonly GameFixture game;

    public WorldJobsTests(GameFixture fixture) { game = fixture; }

    static RoleObject Role { get { return UnitObjectManager.Instance.mRoleObject; } }

    void Push(byte[] body, Func<bool> until)
    {
        game.StandIns.Game.Push(body);
        Assert.True(GameFixture.TickUntil(until, 10));
    }

    int Mark()
    {
        lock (game.StandIns.Game.Received) return game.StandIns.Game.ReceivedArgs.Count;
    }

    /// <summary>The custom messages of that id the client has sent since the mark.</summary>
    List<VarList> Sent(int mark, int id)
    {
        lock (game.StandIns.Game.Received)
            return game.StandIns.Game.ReceivedArgs.Skip(mark)
                .Where(m => m.Key == GlobalClineMsgId.CLIENT_CUSTOM && m.Value.GetInt(0) == id).Select(m => m.Value).ToList();
    }

    // The beat (custom 4) goes out every HeartBeat seconds and the server's replies (11) keep
    // the connection past HeartBeat + TimeoutBeat; the login queue opens and closes its panel; a
    // return to login opens LoginPanel in the login scene, where an account's login reaches the scene
    // with one login; a kick breaks the connection.
    [Fact]
    public void TheBeatKeepsTheConnectionTheQueueShowsItsPlaceAndAKickBreaksIt()
    {
        NetManager net = NetManager.Instance;
        bool failed = false, kicked = false;
        object place = null;
        ObjectDelegate onFailed = o => failed = true, onKicked = o => kicked = true, onQueue = o => place = o;
        ClientEventManager.Instance.AddEventListener("Server_Reconnect_Failed", onFailed);
        ClientEventManager.Instance.AddEventListener("Server_Kick_Out", onKicked);
        ClientEventManager.Instance.AddEventListener("OnLoginQueue", onQueue);
        int heartBeat = GlobalData.HeartBeat, timeoutBeat = GlobalData.TimeoutBeat, beat = net.BeatDuration;
        try
        {
            // The web config's heartbeat and timeoutbeat, 1 s each, armed as a login arms them.
            GlobalData.HeartBeat = 1;
            GlobalData.TimeoutBeat = 1;
            net.BeatDuration = 0;
            int mark = Mark();
            // 3.6 s of real time, the beat's clock, however few frames a busy machine ticks in them.
            System.Diagnostics.Stopwatch beats = System.Diagnostics.Stopwatch.StartNew();
            GameFixture.TickUntil(() => failed || beats.Elapsed.TotalSeconds >= 3.6, 3.6);
            Assert.InRange(Sent(mark, 4).Count, 3, 4);
            Assert.False(failed);
            Assert.Equal(1, net.BeatDuration);

            Push(Queue(1, 3), () => place != null);
            Assert.Equal(3, place);
            Assert.True(GUIManager.Instance.HasView("QueuePanel"));
            Push(Queue(1, 0), () => !GUIManager.Instance.HasView("QueuePanel"));
            // Back to login: the login scene opens LoginPanel (Back2LoginPanel turns the role login off).
            // An account registered and logged in there and connected to the first server, as the
            // panel does: the role panel the login opens chooses that account's role, with one login.
            mark = Mark();
            net.Back2LoginPanel();
            Assert.True(GameFixture.TickUntil(() => GUIManager.Instance.HasView("LoginPanel"), 20));
            Assert.Equal(SceneDefine.Scene_Login, LoadingManager.Instance.CurrentSceneName);
            bool registered = false;
            LoginManager.Data account = null;
            ObjectDelegate onRegistered = o => registered = true, onAccount = o => account = (LoginManager.Data)o;
            ClientEventManager.Instance.AddEventListener("Register_Succeed", onRegistered);
            ClientEventManager.Instance.AddEventListener("Login_Account_Succeed", onAccount);
            LoginManager.Instance.Register("j13", "j13", "j13@example.com");
            Assert.True(GameFixture.TickUntil(() => registered, 5));
            LoginManager.Instance.Login(1, "j13", "j13");
            Assert.True(GameFixture.TickUntil(() => account != null, 5));
            ClientEventManager.Instance.RemoveEventListener("Register_Succeed", onRegistered);
            ClientEventManager.Instance.RemoveEventListener("Login_Account_Succeed", onAccount);
            GlobalData.UserAccount = account.Account;
            GlobalData.UserChargeAccount = account.Account;
            GlobalData.LoginStr = account.Code;
            net.ConnectTo(GlobalData.ServerList.Servers[0].ServerIp, GlobalData.ServerList.Servers[0].ServerPort);
            Assert.True(GameFixture.TickUntil(() => GUIManager.Instance.HasView("LoginRolePanel"), 20));
            var listeners = (Dictionary<string, List<ObjectDelegate>>)typeof(ClientEventManager).GetField("mListeners",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ClientEventManager.Instance);
            Assert.Single(listeners["Login_Account_Succeed"]);
            Func<int, int> since = id => { lock (game.StandIns.Game.Received) return game.StandIns.Game.ReceivedArgs.Skip(mark).Count(m => m.Key == id); };
            Assert.True(GameFixture.TickUntil(() => since(GlobalClineMsgId.CLIENT_READY) > 0 && GameFixture.InScene(), 40));
            // No second login follows in the next 2 s (the stand-in login of the role panel came within them).
            GameFixture.TickUntil(() => since(GlobalClineMsgId.CLIENT_LOGIN) > 1, 2);
            Assert.Equal(1, since(GlobalClineMsgId.CLIENT_LOGIN));
            Assert.Equal(new[] { "j13", "j13" }, new[] { GlobalData.UserChargeAccount, Role.DataObject.QueryPropString("Account") });

            Push(ErrorCode(ErrCode.MGS_ERR_KICK_OUT), () => kicked);
            Assert.True(net.mIsBreakNet);
            Assert.Equal(-1, net.BeatDuration);
        }
        finally
        {
            GlobalData.HeartBeat = heartBeat;
            GlobalData.TimeoutBeat = timeoutBeat;
            ClientEventManager.Instance.RemoveEventListener("Server_Reconnect_Failed", onFailed);
            ClientEventManager.Instance.RemoveEventListener("Server_Kick_Out", onKicked);
            ClientEventManager.Instance.RemoveEventListener("OnLoginQueue", onQueue);
            // A later boot in this process opens the role panel, as the program starts.
            LoginSceneManager.openRoleLogin = true;
            if (net.mIsBreakNet) Assert.True(game.Reconnect(net.ReConnect));
            // Back in the scene without a login success, the beat is armed again as it was.
            if (beat >= 0) net.BeatDuration = 0;
        }
    }

    // The bag (view 2) as the server fills it: counts by item id over stacks, bound stacks
    // first, free slots less the locked ones, a stack's and an equipment's properties, a changed amount and a
    // removed stack.
    [Fact]
    public void TheBagCountsTheServersItemsAndItsFreeSlots()
    {
        long item = long.Parse(GameFixture.ConfigFirst("item", "ID"));
        string script = GameFixture.ConfigFirst("item", "Script");
        ViewPortManager bag = ViewPortManager.Instance;
        List<ViewEventType> events = new List<ViewEventType>();
        ViewPortManager.OnViewCallBack onView = (e, slot, name, view) => events.Add(e);
        bag.AddViewCallBack("2", onView);
        try
        {
            Push(CreateView(2, 50), () => events.Contains(ViewEventType.CREATE));
            Push(ViewProperty(2, "LockedSize", 10), () => events.Contains(ViewEventType.PROPERTY));
            Push(ViewAdd(2, 4, "ConfigID", item, "Script", script, "UniqueID", "u-4", "Amount", 5, "BindStatus", 0,
                "TabType", 3, "SortPriority", 2, "ColorLevel", 4, "LimitLevel", 20), () => bag.GetViewItemCount("2") == 1);
            Push(ViewAdd(2, 7, "ConfigID", item, "Script", script, "UniqueID", "u-7", "Amount", 3, "BindStatus", 1), () => bag.GetViewItemCount("2") == 2);
            Assert.Equal(8, bag.GetItemCountByItemId("2", item));
            Assert.Equal(3, bag.GetItemCountByItemIdWithBindStatus("2", item, true));
            Assert.Equal("u-7", bag.GetItemByIdPriorityBind("2", item).uniqueId);
            Assert.Equal(50 - 10 - 2, bag.GetViewPortData("2").mFreeBoxNum);
            ItemInfo info = Assert.IsType<ItemInfo>(bag.GetItemByUniqueId("2", "u-4"));
            Assert.Equal(new[] { 3, 2, 4, 20 }, new[] { info.tabType, info.sortPriority, info.colorLevel, info.limitLevel });

            Push(ViewChange(2, 4, "Amount", 1), () => bag.GetItemCountByItemId("2", item) == 4);
            Assert.Contains(ViewEventType.CHANGE_COUNT_AFTER, events);
            Push(ViewRemove(2, 7), () => bag.GetViewItemCount("2") == 1);
            Assert.Equal(1, bag.GetItemCountByItemId("2", item));
            // An equipment stack has its star and power.
            Push(ViewAdd(2, 9, "ConfigID", long.Parse(GameFixture.ConfigFirst("equipment", "ID")), "Script", "Equipment", "UniqueID", "u-9", "Amount", 1,
                "EquipStar", 3, "EquipPower", 150), () => bag.GetViewItemCount("2") == 2);
            EquipmentInfo equipment = Assert.IsType<EquipmentInfo>(bag.GetItemByUniqueId("2", "u-9"));
            Assert.Equal(new[] { 3, 150 }, new[] { equipment.equipStar, equipment.equipPower });
        }
        finally
        {
            bag.RemoveViewCallBack("2", onView);
            Push(DeleteView(2), () => bag.GetViewItemCount("2") == 0);
        }
    }

    // A drop row is kept; a drop (354) from the monster jumps out near it with its colour's
    // trail and drop effects, and the battle's end picks it up (522 with the item and amount).
    [Fact]
    public void ADropJumpsOutNearTheMonsterAndIsPickedUpAtTheBattlesEnd()
    {
        long item = long.Parse(GameFixture.ConfigFirst("item", "ID"));
        string colour = GameFixture.ConfigFirst("item", "ColorLevel");
        int rows = Role.DataObject.GetRecordRows("item_drop_record");
        int dropped = DropManager.Instance.RecordList.Count;
        IUnitObject monster = UnitObjectManager.Instance.FindUnitObject(Monster);
        try
        {
            Push(RecordAddRow(PlayerId, "item_drop_record", GameFixture.Row(item, 4)), () => DropManager.Instance.RecordList.Count == dropped + 1);
            Assert.Equal(new[] { item, 4L }, new[] { DropManager.Instance.RecordList[dropped].itemId, DropManager.Instance.RecordList[dropped].num });

            int mark = Mark();
            ItemPickUp pickup = null;
            Push(Custom(354, Monster, 1, 1, item, 4L, 1), () => (pickup = ItemPickUpManager.Instance.StaticList.FirstOrDefault(p => p != null && p.mPickUpData.ItemId == item)) != null);
            Assert.Equal(item + ":" + item, pickup.name);
            Assert.Equal(4L, pickup.mPickUpData.amount);
            Assert.InRange(GameTools.Distance2D(pickup.mPickUpData.dropItemEndPos, monster.Position), 1f, 4f);
            Assert.True(GameFixture.TickUntil(() => pickup.transform.Find("trail_" + colour + "(Clone)") != null
                && pickup.transform.Find("E_Common_diaoluo_" + colour + "(Clone)") != null, 5));

            ClientEventManager.Instance.DispatchEvent("BattleOver", null);
            Assert.True(GameFixture.TickUntil(() => Sent(mark, 522).Count > 0, 5));
            VarList picked = Sent(mark, 522).First();
            Assert.Equal(new[] { item, 4L }, new[] { picked.GetInt64(1), picked.GetInt64(2) });

            // A drop without data is destroyed at its start, with nothing thrown.
            List<string> thrown = new List<string>();
            Application.LogCallback onLog = (c, st, t) => { if (t == LogType.Exception) thrown.Add(c); };
            Application.logMessageReceived += onLog;
            GameObject empty = new GameObject("drop");
            empty.AddComponent<ItemPickUp>();
            GameFixture.Tick(2);
            Application.logMessageReceived -= onLog;
            Assert.True(empty == null);
            Assert.Empty(thrown);
        }
        finally
        {
            ItemPickUpManager.Instance.DestroyAll();
            if (Role.DataObject.GetRecordRows("item_drop_record") > rows)
                Push(RecordRemoveRow(PlayerId, "item_drop_record", rows), () => DropManager.Instance.RecordList.Count == dropped);
        }
    }

    // The server's night (365, no change) sets the scene's DayNight to night at once and
    // raises SceneLoaded; a change back to day fades over DayNightDuringTime seconds; under the
    // unlock level (Function_UnLock 28) the scene stays day. The server's rain (366) turns the
    // scene's rain box on; its snow (no fade) turns it off and the snow full on.
    [Fact]
    public void TheServersNightDarkensTheSceneAndItsDayFadesBack()
    {
        DayNight dayNight = WeatherManager.Instance.DayNight;
        Assert.NotNull(dayNight);
        bool loaded = false;
        ObjectDelegate onLoaded = o => loaded = true;
        ClientEventManager.Instance.AddEventListener("SceneLoaded", onLoaded);
        int level = Role.DataObject.QueryPropInt("Level");
        try
        {
            Push(Custom(365, 2, (int)DayNightType.DayNightType_Night, 0), () => dayNight.blend == 1f);
            Assert.True(loaded);

            Push(Custom(365, 2, (int)DayNightType.DayNightType_Day, 1), () => dayNight.blend < 1f);
            GameFixture.Tick(30);
            float duration = float.Parse(GameData.GetGameData("DayNightDuringTime"));
            Assert.InRange(dayNight.blend, 1f - 36 / 30f / duration, 1f - 30 / 30f / duration);

            int unlock = UnLockData.GetUnLockItemDataByUnLockId((int)UnLockId.UnLockId_Day_And_Night).level;
            Push(ObjectProperty(PlayerId, "Level", unlock - 1), () => Role.DataObject.QueryPropInt("Level") == unlock - 1);
            loaded = false;
            Push(Custom(365, 2, (int)DayNightType.DayNightType_Night, 0), () => loaded);
            Assert.Equal(0f, dayNight.blend);

            int rain = (int)WEATHER_TYPE.WEATHER_TYPE_RAIN, snow = (int)WEATHER_TYPE.WEATHER_TYPE_SNOW;
            // A second rain box removes itself at once; the scene's stays the one the weather turns on.
            BoxRain box = BoxRain.Instance;
            UnityEngine.Object.Destroy(new GameObject("BoxRain2", typeof(BoxRain)));
            Assert.Same(box, BoxRain.Instance);
            Push(Custom(366, 0, rain, 0, 0, rain, 0), () => BoxRain.Instance.Enabled);
            Assert.Equal(WEATHER_TYPE.WEATHER_TYPE_RAIN, WeatherManager.Instance.WeatherType);
            Push(Custom(366, 0, snow, 0, 0, snow, 0), () => WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_SNOW);
            Assert.False(BoxRain.Instance.Enabled);
            Assert.Equal(1f, SnowEffect.Instance.blend);
        }
        finally
        {
            Push(Custom(366, 0, 0, 0, 0, 0, 0), () => WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_NONE);
            ClientEventManager.Instance.RemoveEventListener("SceneLoaded", onLoaded);
            Push(ObjectProperty(PlayerId, "Level", level), () => Role.DataObject.QueryPropInt("Level") == level);
            Push(Custom(365, 2, (int)DayNightType.DayNightType_Day, 0), () => dayNight.blend == 0f);
        }
    }

    // The team panel (MainLeftPanel, as a scene other than the guide's opens it) reads the
    // team's rows, lists the mate in its team tab (its HP fill following 730), keeps a member's
    // synced position (731) and, following a leader out of sight, asks the server to follow again
    // (team command 28).
    [Fact]
    public void TheTeamPanelReadsTheTeamSyncsAPositionAndFollowsTheLeader()
    {
        bool opened = !GUIManager.Instance.HasView("MainLeftPanel");
        GUIManager.Instance.CreateView("MainLeftPanel", true);
        int rows = Role.DataObject.GetRecordRows("team_rec");
        bool manual = TeamDataProvider.LastFollowStatus.Manul;
        try
        {
            Assert.True(GameFixture.TickUntil(() => GUIManager.Instance.GetView("MainLeftPanel") != null, 10));
            Push(RecordAddRow(PlayerId, "team_rec", GameFixture.Row(Role.RGuid, "StandInRole", 1, 10, 100, 1, 10610000, 1, 0, 10610000, 0, 0, 1, "")), () => Role.DataObject.GetRecordRows("team_rec") == rows + 1);
            Push(RecordAddRow(PlayerId, "team_rec", GameFixture.Row(55, "Mate", 2, 12, 300, 1, 10610000, 2, 3, 10610000, 0, 55, 2, "f1")), () => Role.DataObject.GetRecordRows("team_rec") == rows + 2);
            List<TeamDataInfo> team = new List<TeamDataInfo>();
            TeamDataProvider.GetTeamDataList(ref team, true);
            TeamDataInfo mate = team.Single(m => m.rguid == 55);
            Assert.Equal(new object[] { "Mate", 12, 2, 3, rows + 2 }, new object[] { mate.memName, mate.level, mate.job, mate.vipLv, mate.index });
            Transform grid = GUIManager.Instance.GetView("MainLeftPanel").transform.Find("content/LT/ShortCut/SCRight/Team/Tab_TeamMember/Scrv_Team/Viewport/Content");
            Func<string, Transform> item = n => grid.Cast<Transform>().FirstOrDefault(t => t.Find("Frm_Member/Txt_Name").GetComponent<UnityEngine.UI.Text>().text == n);
            Push(ObjectProperty(PlayerId, "TeamID", 7), () => item("Mate") != null);
            Push(Custom((int)ACTION.T_UPDATE_ROLE_POSITION_HP_MP, 55L, "Hp", 300L, 1200L), () => item("Mate").Find("Frm_Member/Img_ProgHpBg/Img_ProgHp").GetComponent<UnityEngine.UI.Image>().fillAmount == 0.25f);

            Push(Custom((int)ACTION.MSG_SyncPosition, (int)TeamDataProvider.SyncPositionType.Init, TEAM_SYNC_TYPE.TEAM, 55L, "Mate", 3f, 0f, 4f),
                () => DataProviderManager.Instance.teamPosSync.GetMemberPosition(55) != null);
            MemberPos pos = DataProviderManager.Instance.teamPosSync.GetMemberPosition(55);
            Assert.Equal(new[] { 3f, 0f, 4f }, new[] { pos.x, pos.y, pos.z });

            int mark = Mark();
            Push(ObjectProperty(PlayerId, "LeaderID", 55L, "TeamFollowRGUID", 55L), () => Sent(mark, CommandType.CMD_REQUEST_TEAMINFO).Count > 0);
            Assert.Equal(28, Sent(mark, CommandType.CMD_REQUEST_TEAMINFO)[0].GetInt(1));

            Push(Custom((int)ACTION.MSG_SyncPosition, (int)TeamDataProvider.SyncPositionType.Cancel, TEAM_SYNC_TYPE.TEAM, 55L),
                () => DataProviderManager.Instance.teamPosSync.GetMemberPosition(55) == null);
        }
        finally
        {
            Push(ObjectProperty(PlayerId, "LeaderID", 0L, "TeamFollowRGUID", 0L, "TeamID", 0), () => Role.DataObject.QueryPropInt64("TeamFollowRGUID") == 0);
            while (Role.DataObject.GetRecordRows("team_rec") > rows)
            {
                int n = Role.DataObject.GetRecordRows("team_rec");
                Push(RecordRemoveRow(PlayerId, "team_rec", n - 1), () => Role.DataObject.GetRecordRows("team_rec") == n - 1);
            }
            TeamDataProvider.LastFollowStatus.Manul = manual;
            if (opened) GUIManager.Instance.DestroyView("MainLeftPanel");
        }
    }

    // After a same-scene reconnect the role is idle again (its pooled model's Animator starts
    // afresh at its default state); switched on, auto fight tells the server (405), takes the nearest enemy as its target
    // and attacks it, its combo's three swings in turn with nothing thrown; with no enemy left in the
    // chapter scene, QuestManager goes on to the chapter quest (type 3) whose current step is a kill.
    [Fact]
    public void AutoFightAttacksTheNearestEnemyThenGoesOnToTheKillQuest()
    {
        Assert.True(game.Reconnect(game.StandIns.Game.DropClients));
        Assert.True(GameFixture.TickUntil(() => Role.FSMComponent.InState(FSMDefine.FSMSTATE_IDLE), 2));
        IUnitObject monster = UnitObjectManager.Instance.FindUnitObject(Monster);
        Vector3 at = Role.Position;
        object skill = null, quest = null;
        ObjectDelegate onSkill = o => skill = o, onQuest = o => quest = o;
        ClientEventManager.Instance.AddEventListener("AutoFight_Skill", onSkill);
        ClientEventManager.Instance.AddEventListener("EventExcuteQuest", onQuest);
        List<string> thrown = new List<string>();
        Application.LogCallback onLog = (c, st, t) => { if (t == LogType.Exception) thrown.Add(c); };
        Application.logMessageReceived += onLog;
        int quests = Role.DataObject.GetRecordRows("QuestRecord"), criteria = Role.DataObject.GetRecordRows("QuestCriteriaRecord");
        int mark = Mark();
        try
        {
            Assert.True(GameFixture.TickUntil(() => GUIManager.Instance.GetView("JoyStickPanel") != null, 10));
            UnitObjectManager.Instance.SetAutoFight(true);
            // Paced as the game runs: 1002's cool-down row is in within a few frames, long before auto
            // fight chooses again (~45 frames after the cast), so a second 1002 means the cool-down is ignored.
            Assert.True(GameFixture.TickUntil(() => skill != null, 10, true));
            Assert.True(GameFixture.TickUntil(() => Equals(skill, 0), 10, true));   // slot 0, skill 1002, whose cost auto fight accepts
            Assert.True(GameFixture.TickUntil(() => Equals(skill, -1), 10, true));   // then normal attacks (-1) while 1002 cools down
            // After 1002 the combo's swings, each sent (custom 200) in turn, the next one started at the clip's check.
            Func<long[]> attacks = () => Sent(mark, 200).Select(v => v.GetInt64(1)).SkipWhile(id => id != 1002).Skip(1).Take(3).ToArray();
            Assert.True(GameFixture.TickUntil(() => attacks().Length == 3, 10, true));
            Assert.Equal(new[] { 1011L, 1012L, 1013L }, attacks());
            GameFixture.Tick(15);   // the rest of the third swing
            Assert.Empty(thrown);
            Assert.Same(monster, Role.AutoFightComponent.TargetUnit);
            Assert.Equal(1, Sent(mark, 405).Single().GetInt(1));

            Push(RecordAddRow(PlayerId, "QuestRecord", GameFixture.Row(3, (int)Quest.STATE.QUEST_STATE_DOING, 0, 1, 0, 0, 10610000, 0f, 0f, 0f)),
                () => Role.DataObject.GetRecordRows("QuestRecord") == quests + 1);
            Push(RecordAddRow(PlayerId, "QuestCriteriaRecord", GameFixture.Row(1, 1, 0, 1, 3, 0, "")), () => Role.DataObject.GetRecordRows("QuestCriteriaRecord") == criteria + 1);
            Assert.Null(quest);
            Push(ObjectProperty(Monster, "Dead", 1), () => quest != null);
            Assert.Equal(3L, ((QuestDataItem)quest).taskId);
        }
        finally
        {
            ClientEventManager.Instance.RemoveEventListener("AutoFight_Skill", onSkill);
            ClientEventManager.Instance.RemoveEventListener("EventExcuteQuest", onQuest);
            Application.logMessageReceived -= onLog;
            UnitObjectManager.Instance.SetAutoFight(false);
            // A dead monster loses its plate; it is back, plate and all, once the server adds it
            // again, as it does when the client is ready after a reconnect.
            Assert.True(game.Reconnect(game.StandIns.Game.DropClients));
            Assert.True(GameFixture.TickUntil(() => !UnitObjectManager.Instance.FindUnitObject(Monster).IsDead
                && UnitObjectManager.Instance.FindUnitObject(Monster).HudComponent != null, 20));
            if (Role.DataObject.GetRecordRows("QuestCriteriaRecord") > criteria)
                Push(RecordRemoveRow(PlayerId, "QuestCriteriaRecord", criteria), () => Role.DataObject.GetRecordRows("QuestCriteriaRecord") == criteria);
            if (Role.DataObject.GetRecordRows("QuestRecord") > quests)
                Push(RecordRemoveRow(PlayerId, "QuestRecord", quests), () => Role.DataObject.GetRecordRows("QuestRecord") == quests);
            Role.Position = at;
        }
    }

    // In a normal scene (the Village), once the role has stood idle after a walk for
    // AutoQuestGuideTime with only the scene's own panels open, QuestManager raises GuideDoMainTask
    // and starts the client guide AutoQuestGuideID, once.
    [Fact]
    public void TheIdleRoleInTheVillageIsGuidedToItsQuest()
    {
        object guide = null;
        int main = 0;
        ObjectDelegate onGuide = o => guide = o, onMain = o => main++;
        ClientEventManager.Instance.AddEventListener("StartClientGuideEvent", onGuide);
        ClientEventManager.Instance.AddEventListener("GuideDoMainTask", onMain);
        try
        {
            game.GoTo(10600001);
            Assert.True(GameFixture.TickUntil(GameFixture.InScene));
            // The chapter scene's panel, which the normal scene does not open.
            GUIManager.Instance.DestroyView("CopySceneMainPanel");
            Vector3 to = Role.Position + new Vector3(2, 0, 0);
            LuaManager.Instance.ExcuteLua(string.Format(System.Globalization.CultureInfo.InvariantCulture, "CS.UnitObjectManager.Instance.mRoleObject:SetFindPathMove(CS.UnityEngine.Vector3({0}, {1}, {2}), 5)", to.x, to.y, to.z));
            Assert.True(GameFixture.TickUntil(() => !Role.IsFindingPath && Role.AnimatorComponent.isNormalIdle, 10));
            Assert.Null(guide);
            Assert.True(GameFixture.TickUntil(() => guide != null, 10));
            Assert.Equal(1, guide);
            Assert.Equal(1, main);
            Assert.True(QuestManager.mAlreadyGuideToDoTask);
        }
        finally
        {
            ClientEventManager.Instance.RemoveEventListener("StartClientGuideEvent", onGuide);
            ClientEventManager.Instance.RemoveEventListener("GuideDoMainTask", onMain);
            QuestManager.mAlreadyGuideToDoTask = false;
            game.GoTo(10610000);
            Assert.True(GameFixture.TickUntil(GameFixture.InScene));
        }
    }

    // With the 2.5D view and the lock-boss option on, the camera enters mode 4 on the guide
    // scene's boss, the monster (npc 20001: BossCameraId 1, its model's CameraPoint). 4 m away, outside
    // BossCamera_Param_1's radius (3), it stands behind the role's point (1.2 up) on the line from the
    // CameraPoint, at their distance over the weight (1.5). A skill camera animation rides its rig at
    // the row's field of view.
    [Fact]
    public void TheCameraLocksOntoTheBossAndASkillAnimationHasItsFieldOfView()
    {
        CameraManager cm = CameraManager.Instance;
        CameraMode mode = cm.mCameraMode;
        Vector3 at = Role.Position;
        // The last model of npc 20001 set up names the boss: the monster's, unless the client-only
        // patrol NPC's came later (a reconnect drops that one and adds the monster again).
        if (cm.mBoss != UnitObjectManager.Instance.FindUnitObject(Monster))
            Assert.True(game.Reconnect(game.StandIns.Game.DropClients));
        NpcObject boss = (NpcObject)UnitObjectManager.Instance.FindUnitObject(Monster);
        Assert.Same(boss, cm.mBoss);
        try
        {
            Role.Position = boss.Position + new Vector3(-4, 0, 0);
            cm.SetLockBoss = true;
            cm.ChangeCameraMode(CameraMode.CameraMode_25);
            Assert.True(GameFixture.TickUntil(() => cm.mCameraMode == CameraMode.CameraMode_LockTarget, 5));
            Vector3 p1 = Role.Position + Vector3.up * 1.2f, p2 = boss.CameraPoint.position;
            Vector3 expected = p1 + (p1 - p2).normalized * (Vector3.Distance(p1, p2) / 1.5f);
            Assert.True(GameFixture.TickUntil(() => Vector3.Distance(cm.mCurrentCamera.transform.position, expected) < 0.01f, 5));
        }
        finally
        {
            cm.SetLockBoss = false;
            cm.ChangeCameraMode(mode);
            Role.Position = at;
        }
        cm.StartCameraAnimation("1,30", Role);
        Assert.True(GameFixture.TickUntil(() => cm.mCurrentCamera.transform.parent != null, 5));
        Assert.Equal(45f, cm.mCurrentCamera.fieldOfView);
        Assert.True(GameFixture.TickUntil(() => !cm.IsCameraAnimation, 10));
    }
}
