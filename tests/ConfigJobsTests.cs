using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using BrilaNo;
using GameServerStandIns;

// The config tables as the jobs read them: the loads answer the lookups their callers make.
public class ConfigJobsTests
{
    static void StartResManager()
    {
        EngineLoop.Reset();
        new GameObject("Launch").AddComponent<IResManager>();
    }

    [Fact]
    public void TablesLoadWithoutErrorsIntoRowsTheirLookupsAnswer()
    {
        StartResManager();
        List<string> errors = new List<string>();
        Application.LogCallback onLog = (message, stack, type) =>
        {
            if (type == LogType.Error || type == LogType.Exception)
                errors.Add(message);
        };
        Application.logMessageReceived += onLog;
        try
        {
            foreach (Type t in typeof(IConfigData).Assembly.GetTypes())
            {
                if (t != typeof(IConfigData) && typeof(IConfigData).IsAssignableFrom(t) && !t.IsAbstract)
                    ((IConfigData)Activator.CreateInstance(t)).Init();
            }
            // The tables that load themselves on first use.
            ItemData.Init();
            AwardData.Init();
            CreateRoleData.Init();
            FashionData.Init();
            FashionPartData.Init();
            FashionJewelryPartData.Init();
            FashionJewelrysData.Init();
            NameStringData.Init();
            SeriesData.Init();
            TowerQuestionHelpData.Init();
            UICapitalData.Init();
            // A second frame answers the loads that the first answers request (static data packs).
            EngineLoop.Tick();
            EngineLoop.Tick();
        }
        finally
        {
            Application.logMessageReceived -= onLog;
        }
        Assert.True(errors.Count == 0, string.Join("\n", errors));

        Assert.Equal("PlayerExpItem", ItemData.GetItem(39999951).Script);
        Assert.Equal(1, ItemData.GetItem(1).ColorLevel);
        Assert.False(string.IsNullOrEmpty(ItemData.GetItem(1).Resource));
        Assert.Equal("Equipment", ItemData.GetEquip(3000101).Script);
        // A strengthening level equal to a set row's level (1, 2) reaches that row, the last one too.
        Assert.Equal(2, EquipmentData.GetEquipmentStrSuitPack(2).level);
        Assert.Null(EquipmentData.GetEquipmentNextStrSuitPack(2));
        // The scenes the loader loads by name prefix, and the npc and its patrol path in one of them.
        Assert.StartsWith(SceneDefine.Scene_Main, GameData.GetSceneInfo(10600001).sceneName);
        Assert.Equal(20001, ClientCreateNpcData.GetNpcListBySceneID(GameData.GetSceneInfo(10610000).mMainID)[0].NpcID);
        Assert.Equal(3, ClientCreateNpcData.GetPathListByID(1).Count);
        Assert.Equal("20001", NpcData.GetNpcItem(20001).Resource);
        Assert.Equal(2, NpcData.GetNpcItem(20001).PatrolSpeed);
        Assert.True(NpcData.GetNpcItem(20002).SpringRange > 0 && NpcData.GetNpcItem(20002).DoubleTestRange > NpcData.GetNpcItem(20002).SpringRange);
        // world_npc's load may answer before npc's; its rows stay when npc's answers.
        foreach (string table in new[] { "world_npc", "npc" })
            IResManager.Instance.LoadAssetSync(ResourcesDefine.mConfigPath + table, (o, x) => typeof(NpcData).GetMethod(table == "npc" ? "LoadNpcDataComplete" : "LoadWorldNpcDataComplete",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new[] { o, x }), null, ".bytes");
        Assert.NotNull(NpcData.GetNpcItem(30001));
        // A skill's step type names a step class, its steps and params resolve.
        SkillInfo aoe = SkillData.GetSkillInfo(1002);
        Assert.Equal(SkillStepType.Skill_AOE1, aoe.mSkillStepType);
        SkillStepInfo step = SkillData.GetSkillStepInfo(aoe.mSkillSteps[0]);
        Assert.Contains("1001_3", step.mBuffLayerEffectDic.Keys);
        Assert.NotNull(SkillData.GetBuffInfo(1001));
        Assert.Equal(2, SkillData.GetSkillStepParamInfo(step.mSkillStepParamId).BlurTime.Split(',').Length);
        Assert.Equal(3, SkillData.GetCameraShakeInfo(1).mRadioBlur.Split(',').Length);
        Assert.Equal(6, SkillPointData.GetConsumeBySkillLevel(1, 4));
        for (int mode = 1; mode <= 4; mode++)
        {
            CameraParams cp = CameraParamData.GetCamera(mode);
            Assert.InRange(cp.Fov, 20f, 90f);
            Assert.True(cp.NearFarPanle.x > 0 && cp.NearFarPanle.y > cp.DefDistance && cp.DefDistance > 0, "camera mode " + mode);
        }
        Assert.Equal(1f, GameTools.FloatParse(GameData.GetGameData("DamageAddRatio2")));
        Assert.Equal(1011L, SkillData.GetChangeRoleInfo(10010001).Attack01);
        Assert.NotNull(UnLockData.GetUnLockItemDataByUnLockId((int)UnLockId.UnLockId_Day_And_Night));
        Assert.Equal("This account does not exist.", TextData.GetSystemText(ErrCode.CAS_ERR_NO_ACCOUNT.ToString()));
        Assert.NotEqual("UI_Login_31", TextData.GetTextByLua("UI_Login_31"));
        // A device whose culture writes decimals with a comma reads the tables' dot decimals alike.
        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
        try
        {
            new SocialactionsData().Init();
            EngineLoop.Tick();
        }
        finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
        Assert.Equal(new Vector3(0f, 1.5f, 0f), SocialactionsData.GetSocialactionData(1).EffectOffect);
    }

    [Fact]
    public void ShopVipAndRewardLookupsAnswer()
    {
        StartResManager();
        new StoreMoneyData().Init();
        new ShopEffectData().Init();
        new VipRightData().Init();
        new RewardData().Init();
        new SmokePreviewData().Init();
        EngineLoop.Tick();
        EngineLoop.Tick();

        Assert.Equal(300, StoreMoneyData.GetStoreMoneyItem(2).capital_num);
        // The first gift's reward hands out items the item table holds.
        RewardItem reward = RewardData.GetItem(StoreMoneyData.GetStoreGiftItem(1).rewardId);
        Assert.Equal("1,5", reward.Items);
        // 50 gold lies between the first two thresholds of the gold shop's effect tiers.
        Assert.Equal(2, ShopEffectData.GetID(1, 50));
        int max, cost, costType, income;
        Assert.True(VipRightData.GetVipItemInfo(1, 2, 1, out max, out cost, out costType, out income));
        Assert.Equal(3, max);
        Assert.Equal(1, costType);
        Assert.Equal(new List<int> { 100, 900 }, SmokePreviewData.mlucky_ticketDic[1].Price);
    }
}

[Collection("Game")]
public class ConfigGameTests
{
    readonly GameFixture fixture;
    public ConfigGameTests(GameFixture fixture) { this.fixture = fixture; }

    [Fact]
    public void HitOnTheMonsterFollowsBattleFormulaWithTheShippedRatios()
    {
        IUnitObject role = UnitObjectManager.Instance.mRoleObject;
        IUnitObject monster = UnitObjectManager.Instance.FindUnitObject(new SysUtils.ObjID(2, 1));
        string[] props = { "FightingCapacity", "WindAtk", "Def", "WindDef" };
        int[] roleWas = props.Select(p => role.DataObject.QueryPropInt(p)).ToArray();
        int[] monsterWas = props.Select(p => monster.DataObject.QueryPropInt(p)).ToArray();
        GameFixture.SetProp(role, "FightingCapacity", 1200);
        GameFixture.SetProp(role, "WindAtk", 40);
        GameFixture.SetProp(monster, "FightingCapacity", 1000);
        GameFixture.SetProp(monster, "Def", 450);
        GameFixture.SetProp(monster, "WindDef", 10);
        try
        {
            int hurt = BattleFormula.GetHurt(role, monster, 1000f, new[] { SkillHurtType.SkillHurtType_1 });
            // Level 10 with the server's DefAdd 10: 1000 * (1 - 460 / (460 + 50 * 10 + 50))
            // * DamageAddRatio2 1 * (1 + 0.01 * 100 * 200 / 1000) * (1 + (40 - 10) / 100) = 849.505,
            // rounded to a whole number.
            Assert.Equal(850, hurt);
        }
        finally
        {
            for (int i = 0; i < props.Length; i++)
            {
                GameFixture.SetProp(role, props[i], roleWas[i]);
                GameFixture.SetProp(monster, props[i], monsterWas[i]);
            }
        }
    }

    [Fact]
    public void RegisterAllNotificationSchedulesTheDailyRowAtItsClockTime()
    {
        // The boot's game loading registered them; again now, as it does on each game scene load.
        DateTime now = DateTime.Now;
        NotificationManager.Instance.RegisterAllNotification();

        // Row 1 is every day's, at 23:30; it is scheduled while that time is still ahead.
        JPush.JPushBinding.LocalNotification daily = JPush.JPushBinding.LocalNotifications.FirstOrDefault(n => n.notificationId == 1);
        double ahead = (now.Date.AddHours(23.5) - now).TotalSeconds;
        if (ahead > 2)
        {
            Assert.NotNull(daily);
            Assert.InRange(daily.broadcastTime, ahead - 2, ahead + 1);
        }
        else
            Assert.Null(daily);
    }

    [Fact]
    public void TheGuideScenesClientOnlyNpcsAreCreatedFromTheirRows()
    {
        // Row 1: npc 20001 walks path 1 from its row's (3, 6) at its PatrolSpeed 2: (6, 6) (12, 6)
        // (12, 12) and round again, resting 0.8 short of each waypoint (its stop distance 0.5 and the
        // reach margin 0.3) for its ResetTime.
        PatrolNpcObject patrol = UnitObjectManager.Instance.GetComponentsInChildren<PatrolNpcObject>().Single(n => n.ConfigId == 20001);
        Assert.Equal("PatrolNpc", patrol.Script);
        Assert.Equal(2f, patrol.MoveComponent.mSpeed);
        Assert.Equal("20001", patrol.DataObject.QueryPropString("Resource"));
        // From wherever its walk has got to, it reaches a waypoint, then after each rest the next two in turn.
        Vector3[] loop = { new Vector3(6, 0, 6), new Vector3(12, 0, 6), new Vector3(12, 0, 12) };
        Func<int, bool> at = i =>
        {
            float d = Vector2.Distance(new Vector2(patrol.Position.x, patrol.Position.z), new Vector2(loop[i].x, loop[i].z));
            return !patrol.IsFindingPath && d >= 0.5f && d < 0.9f;
        };
        Assert.True(GameFixture.TickUntil(() => Enumerable.Range(0, 3).Any(at), 10), "still at " + patrol.Position);
        int from = Enumerable.Range(0, 3).First(at);
        for (int k = 1; k <= 2; k++)
        {
            int i = (from + k) % 3;
            Assert.True(GameFixture.TickUntil(() => at(i), 10), "not on to " + loop[i] + ", at " + patrol.Position);
        }
        // Row 2: npc 20002 stands at (-4, 8) as a plain local unit.
        LocalUnitObject guard = UnitObjectManager.Instance.GetComponentsInChildren<LocalUnitObject>().Single(n => n.ConfigId == 20002);
        Assert.False(guard is PatrolNpcObject);
        Assert.Equal(new Vector3(-4, guard.Position.y, 8), guard.Position);
    }

    [Fact]
    public void TheServersSkillSuccessPlaysTheSkillsStepForItsExecuteTime()
    {
        IUnitObject role = UnitObjectManager.Instance.mRoleObject;
        // Skill success (702): uuid, skill 1002 (Skill_AOE1), the caster, 1 = at a target, the monster.
        fixture.StandIns.Game.Push(GameServerStandIn.Custom(CallbackDefine.SERVER_CUSTOMMSG_SKILL_SUCCESS, 77L, 1002L, GameServerStandIn.PlayerId, 1, new SysUtils.ObjID(2, 1)));
        Assert.True(GameFixture.TickUntil(() => EffectManager.Instance.GetRoleCurrentSkill() != null));
        ISkillStep step = EffectManager.Instance.GetRoleCurrentSkill();
        Assert.IsType<Common_Skill_AOE1>(step);
        Assert.Equal(77L, step.UUID);
        Assert.Equal(1002L, role.SkillComponent.SkillId);
        // The step's ExuteTime is 1 s (30 frames): still playing after 20 frames, gone after 35.
        GameFixture.Tick(20);
        Assert.Same(step, EffectManager.Instance.GetRoleCurrentSkill());
        GameFixture.Tick(15);
        Assert.Null(EffectManager.Instance.GetRoleCurrentSkill());
    }

    [Fact]
    public void AServerOrderTakesTheClientToTheVillageAndBack()
    {
        // A frame slower than the network: the login's answer and the scene entry have arrived
        // before the frame that connected has done, and the entry still stops the reconnect timer.
        ObjectDelegate slowFrame = o =>
        {
            System.Threading.SpinWait.SpinUntil(() => fixture.Sent(GlobalClineMsgId.CLIENT_LOGIN), 2000);
            System.Threading.Thread.Sleep(200);
        };
        ClientEventManager.Instance.AddEventListener("Connect_Succeed_Msg", slowFrame);
        try
        {
            fixture.GoTo(10600001);
            Assert.Equal("10600001", LoadingManager.Instance.CurrentSceneName);
            Assert.Equal("Village", GameSceneManager.Instance.SceneName);
            Assert.False(TimerManager.Instance.HasTimer("OnReconnectTimer"));
            // More than the 3 s reconnect interval later the connection still stands, on its one login.
            GameFixture.TickUntil(() => false, 3.5);
            lock (fixture.StandIns.Game.Received) Assert.Equal(1, fixture.StandIns.Game.Received.Count(id => id == GlobalClineMsgId.CLIENT_LOGIN));
        }
        finally
        {
            ClientEventManager.Instance.RemoveEventListener("Connect_Succeed_Msg", slowFrame);
            fixture.GoTo(10610000);
        }
        Assert.Equal(SceneDefine.Scene_NewPlayer, LoadingManager.Instance.CurrentSceneName);
        Assert.True(GameFixture.TickUntil(GameFixture.InScene));
    }
}
