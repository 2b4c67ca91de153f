using System;
using System.Linq;
using GameServerStandIns;
using SysUtils;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// What the game server and account stand-ins send reaches the game's own code, and what the game
// sends reaches them: in the guide scene of the shared boot, and against the account service.
[Collection("Game")]
public class ServerJobsTests
{
    static readonly ObjID Monster = new ObjID(2, 1), TaskNpc = new ObjID(3, 1);
    readonly GameFixture fixture;

    public ServerJobsTests(GameFixture fixture) { this.fixture = fixture; }

    static void Until(Func<bool> done) { Assert.True(GameFixture.TickUntil(done, 10)); }

    // When the boot's client is ready in the guide scene the server sends the day or night
    // (365); WeatherManager raises SceneLoaded on the scene's object, the loading panel closes and
    // the delayed panels open.
    [Fact]
    public void TheDayNightMessageOnReadyClosesTheLoadingPanelAndOpensTheDelayedPanels()
    {
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<SceneLoaded>());
        Until(() => !GUIManager.Instance.InShow("LoadingPanel"));
        Assert.Equal(2, NetManager.Instance.GameClient.GetCurrentScene().QueryPropInt("SceneType"));
        Assert.True(GUIManager.Instance.HasView("JoyStickPanel"));
        Assert.True(GUIManager.Instance.HasView("MainPanel"));
    }

    // The monster is of a force hostile to the role's and fighting: the area query finds it;
    // the task NPC's force is friendly. Its plate is full.
    [Fact]
    public void TheMonsterIsAnEnemyOfTheRoleWithAFullPlate()
    {
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        IUnitObject monster = UnitObjectManager.Instance.FindUnitObject(Monster);
        var enemies = UnitObjectManager.Instance.GetEnemysInCircle(role, role.Position, Vector3.forward, 20f, 0f);
        Assert.Contains(monster, enemies);
        Assert.DoesNotContain(UnitObjectManager.Instance.FindUnitObject(TaskNpc), enemies);
        GameFixture.Tick(2);
        Assert.Equal(1f, monster.HudComponent.transform.Find("HpBg/Hp").GetComponent<Image>().fillAmount);
    }

    // A buff_rec row of buff 1001 (the buff table's Chakra Guard) becomes a buff with its time left,
    // layers, value and shipped icon, which loads as a sprite. A cool_down_rec row of skill 1002's group (in 20000000-30000000)
    // goes on to the skill buttons (Role_SkillCD) and puts the group in cool-down.
    [Fact]
    public void ABuffRowBecomesABuff()
    {
        BuffComponent buffs = UnitObjectManager.Instance.mRoleObject.BuffComponent;
        int rows = UnitObjectManager.Instance.mRoleObject.DataObject.GetRecordRows("buff_rec");
        int cds = UnitObjectManager.Instance.mRoleObject.DataObject.GetRecordRows("cool_down_rec");
        long now = TimeSyncManager.Instance.ServerNowTicks(), end = now + 60000, group = SkillData.GetCoolDownTypeBySkillId(1002);
        System.Collections.ArrayList cd = null;
        ObjectDelegate onCD = o => cd = o as System.Collections.ArrayList ?? cd;
        ClientEventManager.Instance.AddEventListener("Role_SkillCD", onCD);
        fixture.StandIns.Game.Push(GameServerStandIn.RecordAddRow(GameServerStandIn.PlayerId, "buff_rec", GameFixture.Row(1001, 77, 0, 0, end, 0, 2, 3.7f)));
        try
        {
            Until(() => buffs.GetBuff(77L) != null);
            IBuff buff = buffs.GetBuff(77L);
            Assert.Equal(1001L, buff.mBuffId);
            Assert.Equal(2, buff.Lay);
            Assert.Equal(3, buff.BuffValue);
            Assert.InRange(buff.ContinueTime, 55f, 60f);
            UnityEngine.Object icon = null;
            IResManager.Instance.LoadAsset(ResourcesDefine.mBuffIconPath + buff.mIcon, (o, x) => icon = o, null, ".png");
            Until(() => icon != null);
            Assert.IsType<Sprite>(icon);

            fixture.StandIns.Game.Push(GameServerStandIn.RecordAddRow(GameServerStandIn.PlayerId, "cool_down_rec", GameFixture.Row(group, now, now + 8000, 8000)));
            Until(() => cd != null);
            Assert.Equal(group, cd[0]);
            Assert.Contains(1002L, SkillData.GetSkillByCoolDownType(group));
            Assert.True(buffs.InSkillCD(group));
            if (!GUIManager.Instance.HasView("JoyStickPanel")) GUIManager.Instance.CreateView("JoyStickPanel");
            Until(() => GUIManager.Instance.GetView("JoyStickPanel") != null && ((JoyStickPanel)GUIManager.Instance.GetView("JoyStickPanel")).CheckSkillInCD(0));
        }
        finally
        {
            ClientEventManager.Instance.RemoveEventListener("Role_SkillCD", onCD);
            fixture.StandIns.Game.Push(GameServerStandIn.RecordRemoveRow(GameServerStandIn.PlayerId, "buff_rec", rows));
            Until(() => buffs.GetBuff(77L) == null);
            if (UnitObjectManager.Instance.mRoleObject.DataObject.GetRecordRows("cool_down_rec") > cds)
                fixture.StandIns.Game.Push(GameServerStandIn.RecordRemoveRow(GameServerStandIn.PlayerId, "cool_down_rec", cds));
            Until(() => UnitObjectManager.Instance.mRoleObject.DataObject.GetRecordRows("cool_down_rec") == cds);
        }
    }

    // When the role's buffs load again from buff_rec (AddBuffBase, as on the role's set-up), a row
    // whose buff id the table lacks is skipped and the row of buff 1001 after it still becomes a buff.
    [Fact]
    public void ABuffRowAfterOneThatCannotBeCreatedStillLoads()
    {
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        int rows = role.DataObject.GetRecordRows("buff_rec");
        long end = TimeSyncManager.Instance.ServerNowTicks() + 60000;
        fixture.StandIns.Game.Push(GameServerStandIn.RecordAddRow(GameServerStandIn.PlayerId, "buff_rec", GameFixture.Row(99999, 78, 0, 0, end, 0, 1, 0f)));
        fixture.StandIns.Game.Push(GameServerStandIn.RecordAddRow(GameServerStandIn.PlayerId, "buff_rec", GameFixture.Row(1001, 79, 0, 0, end, 0, 1, 0f)));
        try
        {
            Until(() => role.BuffComponent.GetBuff(79L) != null);
            role.BuffComponent.Clear();
            role.AddBuffBase();
            Until(() => role.BuffComponent.GetBuff(79L) != null);
        }
        finally
        {
            fixture.StandIns.Game.Push(GameServerStandIn.RecordRemoveRow(GameServerStandIn.PlayerId, "buff_rec", rows));
            fixture.StandIns.Game.Push(GameServerStandIn.RecordRemoveRow(GameServerStandIn.PlayerId, "buff_rec", rows));
            Until(() => role.DataObject.GetRecordRows("buff_rec") == rows);
        }
    }

    // A QuestRecord row becomes a quest with its state, step, scene and place.
    [Fact]
    public void AQuestRowBecomesAQuest()
    {
        long questId = long.Parse(GameFixture.ConfigFirst("quest", "ID"));
        int rows = UnitObjectManager.Instance.mRoleObject.DataObject.GetRecordRows("QuestRecord");
        fixture.StandIns.Game.Push(GameServerStandIn.RecordAddRow(GameServerStandIn.PlayerId, "QuestRecord",
            GameFixture.Row(questId, (int)Quest.STATE.QUEST_STATE_DOING, 0, 5, 0, 0, 10610000, 1.5f, 0f, -2.5f)));
        try
        {
            Until(() => QuestData.GetOneServerData(questId) != null);
            QuestDataItem quest = QuestData.GetOneServerData(questId);
            Assert.Equal((int)Quest.STATE.QUEST_STATE_DOING, quest.taskState);
            Assert.Equal(5, quest.subTaskId);
            Assert.Equal(10610000, quest.sceneId);
            Assert.Equal(new[] { 1.5f, -2.5f }, new[] { quest.x, quest.z });
        }
        finally
        {
            fixture.StandIns.Game.Push(GameServerStandIn.RecordRemoveRow(GameServerStandIn.PlayerId, "QuestRecord", rows));
            Until(() => QuestData.GetOneServerData(questId) == null);
        }
    }

    // A skill's windup (701, kind 1) turns the NPC to the angle the server gives, a float.
    [Fact]
    public void ASkillWindupTurnsTheNpcToTheServersAngle()
    {
        IUnitObject monster = UnitObjectManager.Instance.FindUnitObject(Monster);
        Quaternion before = monster.Rotation;
        fixture.StandIns.Game.Push(GameServerStandIn.Custom(701, 1, 0L, 0L, Monster, 1.5f, 0));
        try
        {
            Until(() => Mathf.Abs(monster.Rotation.eulerAngles.y - 1.5f * Mathf.Rad2Deg) < 0.01f);
        }
        finally
        {
            monster.Rotation = before;
        }
    }

    // The joystick panel's first skill button holds the first skill of the role's skill bar
    // (SkillColumnRecord) and shows its icon; a press and release casts it (custom 200) and the server's success (702)
    // plays its step for the role, whose action is the controller's Skill1. The server's cool-down row
    // (the skill's CoolDownType, for its CoolDownValue) keeps the button cooling after the step, and a
    // second press inside it sends nothing.
    [Fact]
    public void ASkillButtonCastsTheBarsSkillAndTheServersAnswerPlaysItsStep()
    {
        if (!GUIManager.Instance.HasView("JoyStickPanel")) GUIManager.Instance.CreateView("JoyStickPanel");
        Until(() => GUIManager.Instance.GetView("JoyStickPanel") != null && !((JoyStickPanel)GUIManager.Instance.GetView("JoyStickPanel")).CheckSkillInCD(0));
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        Quaternion facing = role.Rotation;
        long skill = role.DataObject.QueryRecordInt64("SkillColumnRecord", 0, 1);
        Assert.Equal(1002L, skill);
        ETCButton button = GUIManager.Instance.GetView("JoyStickPanel").transform.Find("RB/RB/Skill1/mask1/imgSkill1").GetComponent<ETCButton>();
        Until(() => button.GetComponent<Image>().overrideSprite != null);   // the skill's icon
        int mark;
        lock (fixture.StandIns.Game.Received) mark = fixture.StandIns.Game.ReceivedArgs.Count;
        PointerEventData press = new PointerEventData(EventSystem.current) { pointerCurrentRaycast = new RaycastResult { gameObject = button.gameObject } };
        button.OnPointerDown(press);
        button.OnPointerUp(press);
        VarList cast = null;
        Until(() =>
        {
            lock (fixture.StandIns.Game.Received)
                cast = fixture.StandIns.Game.ReceivedArgs.Skip(mark).Where(m => m.Key == BrilaNo.GlobalClineMsgId.CLIENT_CUSTOM && m.Value.GetInt(0) == 200).Select(m => m.Value).FirstOrDefault();
            return cast != null;
        });
        Assert.Equal(skill, cast.GetInt64(1));
        Until(() => EffectManager.Instance.GetRoleCurrentSkill() != null);
        Assert.IsType<Common_Skill_AOE1>(EffectManager.Instance.GetRoleCurrentSkill());   // 1002's step type, Skill_AOE1
        Until(() => role.AnimatorComponent.mAnimator.GetCurrentAnimatorStateInfo(0).IsName("Skill1") && role.AnimatorComponent.isSkill);   // the step's action
        GameFixture.Tick(2);   // the step's sound and skill_cg effect
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<SoundCheck>(), s => s.Path == "Sound/Skill/1" && s.AUS.isPlaying && s.AUS.volume > 0);
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<ISkillEffect>(), e => e.name == "Effect/Skill/Low/2" && e.gameObject.activeSelf);
        Until(() => EffectManager.Instance.GetRoleCurrentSkill() == null);
        Until(() => role.FSMComponent.InState(FSMDefine.FSMSTATE_IDLE));   // skill1 played, back to Idle
        role.Rotation = facing;
        long group = SkillData.GetCoolDownTypeBySkillId(skill);
        Until(() => role.BuffComponent.InSkillCD(group));
        int row = role.DataObject.FindRecordRow("cool_down_rec", 0, new Var(VarType.Int64, group));
        Assert.Equal((long)(SkillData.GetSkillInfo(skill).mCoolDownTime * 1000), role.DataObject.QueryRecordInt64("cool_down_rec", row, 2) - role.DataObject.QueryRecordInt64("cool_down_rec", row, 1));
        lock (fixture.StandIns.Game.Received) mark = fixture.StandIns.Game.ReceivedArgs.Count;
        button.OnPointerDown(press);
        button.OnPointerUp(press);
        GameFixture.Tick(30);
        lock (fixture.StandIns.Game.Received)
            Assert.DoesNotContain(fixture.StandIns.Game.ReceivedArgs.Skip(mark), m => m.Key == BrilaNo.GlobalClineMsgId.CLIENT_CUSTOM && m.Value.GetInt(0) == 200);
        JoyStickPanel joy = (JoyStickPanel)GUIManager.Instance.GetView("JoyStickPanel");
        Assert.True(joy.CheckSkillInCD(0));
        // The server ends the cool-down.
        fixture.StandIns.Game.Push(GameServerStandIn.RecordGrid(GameServerStandIn.PlayerId, "cool_down_rec", row, 2, new Var(VarType.Int64, TimeSyncManager.Instance.ServerNowTicks())));
        Until(() => !joy.CheckSkillInCD(0));
    }

    // A command carries its arguments to the server, typed.
    [Fact]
    public void ACommandCarriesItsArgumentsToTheServer()
    {
        GameCommand.RequestNpcCustomMove(Monster, 3, 1.5f, -2.25f);
        VarList sent = null;
        Until(() =>
        {
            lock (fixture.StandIns.Game.Received)
                sent = fixture.StandIns.Game.ReceivedArgs.Where(m => m.Key == BrilaNo.GlobalClineMsgId.CLIENT_CUSTOM && m.Value.GetInt(0) == 302).Select(m => m.Value).LastOrDefault();
            return sent != null;
        });
        Assert.Equal(5, sent.GetCount());
        Assert.Equal(Monster, sent.GetObject(1));
        Assert.Equal(3, sent.GetInt(2));
        Assert.Equal(VarList.VarType.TYPE_FLOAT, sent.GetType(3));
        Assert.Equal(new[] { 1.5f, -2.25f }, new[] { sent.GetFloat(3), sent.GetFloat(4) });
    }
}

// Account actions through LoginManager and FacebookManager against the account service.
public class AccountJobsTests : IDisposable
{
    readonly AccountServiceStandIn accounts = AccountServiceStandIn.Start();
    readonly ServerStatusStandIn status = ServerStatusStandIn.Start("127.0.0.1", 1);
    readonly string[] paths = { GlobalData.RetrieveServerPath, GlobalData.FaceBookVertifyPath, GlobalData.ServerStatusPath };
    object tip, succeeded;

    public AccountJobsTests()
    {
        EngineLoop.Reset();
        GlobalData.RetrieveServerPath = accounts.Url + "retrieve";
        GlobalData.FaceBookVertifyPath = accounts.Url + "facebook";
        GlobalData.ServerStatusPath = status.Url;
        GameObject launch = new GameObject("Launch");
        launch.AddComponent<ClientEventManager>();
        launch.AddComponent<GUIManager>();
        launch.AddComponent<ServerStatusManager>();
        launch.AddComponent<LoginManager>();
        launch.AddComponent<FacebookManager>();
        ClientEventManager.Instance.AddEventListener("TipsPanel_ShowTip", o => tip = o ?? "");
    }

    public void Dispose()
    {
        Facebook.Unity.FB.LogOut();
        accounts.Stop();
        status.Stop();
        GlobalData.RetrieveServerPath = paths[0];
        GlobalData.FaceBookVertifyPath = paths[1];
        GlobalData.ServerStatusPath = paths[2];
        EngineLoop.Reset();
    }

    void Until(Func<bool> done) { Assert.True(GameFixture.TickUntil(done, 5)); }

    [Fact]
    public void RecoveringAnAccountsPasswordSucceedsAndAnUnknownAccountIsRefused()
    {
        ClientEventManager.Instance.AddEventListener("Retrieve_Succeed", o => succeeded = true);
        LoginManager.Instance.Retrieve("nobody", "nobody@example.com");
        Until(() => tip != null);
        Assert.Null(succeeded);

        LoginManager.Instance.Retrieve("standin", "standin@example.com");
        Until(() => succeeded != null);
    }

    [Fact]
    public void TheFacebookUsersLoginSucceedsAndAnotherTokenIsRefused()
    {
        ClientEventManager.Instance.AddEventListener("FaceBook_Succeed", o => succeeded = o);
        LoginManager.Instance.LoginFb("someone-else");
        Until(() => tip != null);
        Assert.Null(succeeded);

        object account = null;
        ClientEventManager.Instance.AddEventListener("Login_Account_Succeed", o => account = o);
        FacebookManager.Instance.FBLogin();
        Until(() => account != null);
        Assert.Equal("fb" + Facebook.Unity.AccessToken.LocalUserId, ((LoginManager.Data)succeeded).Account);
        Assert.Same(succeeded, account);
    }
}
