#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;

using XLua;

namespace XLua.CSObjectWrap
{
    public class ClientEventDefineWrap 
	{
		
		public ClientEventDefineWrap()
		{
		}
		
		public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(global::ClientEventDefine);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            
			Utils.EndObjectRegister(type, L, translator, null, null, null,
                null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 217, 0, 0);
            
			Utils.RegisterObject(L, translator, -4, "EVENT_TEST", global::ClientEventDefine.EVENT_TEST);
			Utils.RegisterObject(L, translator, -4, "MainPanel_ComboMsg", global::ClientEventDefine.MainPanel_ComboMsg);
			Utils.RegisterObject(L, translator, -4, "MainPanel_UpdateBlood", global::ClientEventDefine.MainPanel_UpdateBlood);
			Utils.RegisterObject(L, translator, -4, "MainPanel_Battle_End", global::ClientEventDefine.MainPanel_Battle_End);
			Utils.RegisterObject(L, translator, -4, "JoyStickPanel_CanControl", global::ClientEventDefine.JoyStickPanel_CanControl);
			Utils.RegisterObject(L, translator, -4, "MainPanel_BossCreate", global::ClientEventDefine.MainPanel_BossCreate);
			Utils.RegisterObject(L, translator, -4, "Connect_Succeed_Msg", global::ClientEventDefine.Connect_Succeed_Msg);
			Utils.RegisterObject(L, translator, -4, "LoginSuccessWithNoPlayers", global::ClientEventDefine.LoginSuccessWithNoPlayers);
			Utils.RegisterObject(L, translator, -4, "CreatePanelUpdata", global::ClientEventDefine.CreatePanelUpdata);
			Utils.RegisterObject(L, translator, -4, "ChoosePanelUpdata", global::ClientEventDefine.ChoosePanelUpdata);
			Utils.RegisterObject(L, translator, -4, "CreateErrCodeMsg", global::ClientEventDefine.CreateErrCodeMsg);
			Utils.RegisterObject(L, translator, -4, "Server_Msg", global::ClientEventDefine.Server_Msg);
			Utils.RegisterObject(L, translator, -4, "Server_Reconnect_Failed", global::ClientEventDefine.Server_Reconnect_Failed);
			Utils.RegisterObject(L, translator, -4, "Server_Kick_Out", global::ClientEventDefine.Server_Kick_Out);
			Utils.RegisterObject(L, translator, -4, "TextServer_Connect_Failed", global::ClientEventDefine.TextServer_Connect_Failed);
			Utils.RegisterObject(L, translator, -4, "RolePropertyChange", global::ClientEventDefine.RolePropertyChange);
			Utils.RegisterObject(L, translator, -4, "TipsPanel_ShowTip", global::ClientEventDefine.TipsPanel_ShowTip);
			Utils.RegisterObject(L, translator, -4, "TipsPanel_CommonTipInfo", global::ClientEventDefine.TipsPanel_CommonTipInfo);
			Utils.RegisterObject(L, translator, -4, "UISliderValueChange", global::ClientEventDefine.UISliderValueChange);
			Utils.RegisterObject(L, translator, -4, "UIMoveJoyStick", global::ClientEventDefine.UIMoveJoyStick);
			Utils.RegisterObject(L, translator, -4, "RoleSkill_ButtonUp", global::ClientEventDefine.RoleSkill_ButtonUp);
			Utils.RegisterObject(L, translator, -4, "Login_Account_Succeed", global::ClientEventDefine.Login_Account_Succeed);
			Utils.RegisterObject(L, translator, -4, "Register_Succeed", global::ClientEventDefine.Register_Succeed);
			Utils.RegisterObject(L, translator, -4, "Retrieve_Succeed", global::ClientEventDefine.Retrieve_Succeed);
			Utils.RegisterObject(L, translator, -4, "Has_Not_Activated", global::ClientEventDefine.Has_Not_Activated);
			Utils.RegisterObject(L, translator, -4, "Activated_Succeed", global::ClientEventDefine.Activated_Succeed);
			Utils.RegisterObject(L, translator, -4, "Normal_Succeed", global::ClientEventDefine.Normal_Succeed);
			Utils.RegisterObject(L, translator, -4, "Visitors_Succeed", global::ClientEventDefine.Visitors_Succeed);
			Utils.RegisterObject(L, translator, -4, "FaceBook_Succeed", global::ClientEventDefine.FaceBook_Succeed);
			Utils.RegisterObject(L, translator, -4, "Default_Login_Failed", global::ClientEventDefine.Default_Login_Failed);
			Utils.RegisterObject(L, translator, -4, "Login_Over_Time", global::ClientEventDefine.Login_Over_Time);
			Utils.RegisterObject(L, translator, -4, "HideLoading", global::ClientEventDefine.HideLoading);
			Utils.RegisterObject(L, translator, -4, "MainPanel_LockTarget", global::ClientEventDefine.MainPanel_LockTarget);
			Utils.RegisterObject(L, translator, -4, "MainPanel_LockTargetUI", global::ClientEventDefine.MainPanel_LockTargetUI);
			Utils.RegisterObject(L, translator, -4, "MainPanel_RoleInfoMsg", global::ClientEventDefine.MainPanel_RoleInfoMsg);
			Utils.RegisterObject(L, translator, -4, "MainPanel_OhterPlayerInfoMsg", global::ClientEventDefine.MainPanel_OhterPlayerInfoMsg);
			Utils.RegisterObject(L, translator, -4, "MainPanel_OhterPlayerPKInfoMsg", global::ClientEventDefine.MainPanel_OhterPlayerPKInfoMsg);
			Utils.RegisterObject(L, translator, -4, "MainPanel_NpcHpMsg", global::ClientEventDefine.MainPanel_NpcHpMsg);
			Utils.RegisterObject(L, translator, -4, "MainPanel_WillMsg", global::ClientEventDefine.MainPanel_WillMsg);
			Utils.RegisterObject(L, translator, -4, "MainPanel_NpcMaxWillMsg", global::ClientEventDefine.MainPanel_NpcMaxWillMsg);
			Utils.RegisterObject(L, translator, -4, "MainPanel_RoleBuffChange", global::ClientEventDefine.MainPanel_RoleBuffChange);
			Utils.RegisterObject(L, translator, -4, "MainPanel_NpcBuffChange", global::ClientEventDefine.MainPanel_NpcBuffChange);
			Utils.RegisterObject(L, translator, -4, "MainPanel_PlayerBuffChange", global::ClientEventDefine.MainPanel_PlayerBuffChange);
			Utils.RegisterObject(L, translator, -4, "AutoFight_Skill", global::ClientEventDefine.AutoFight_Skill);
			Utils.RegisterObject(L, translator, -4, "AutoFight_AttackCheck", global::ClientEventDefine.AutoFight_AttackCheck);
			Utils.RegisterObject(L, translator, -4, "AutoFight_False", global::ClientEventDefine.AutoFight_False);
			Utils.RegisterObject(L, translator, -4, "AutoFight_True", global::ClientEventDefine.AutoFight_True);
			Utils.RegisterObject(L, translator, -4, "Transfer_False", global::ClientEventDefine.Transfer_False);
			Utils.RegisterObject(L, translator, -4, "Role_SkillCD", global::ClientEventDefine.Role_SkillCD);
			Utils.RegisterObject(L, translator, -4, "Role_ClearSkillCD", global::ClientEventDefine.Role_ClearSkillCD);
			Utils.RegisterObject(L, translator, -4, "Role_SkillCharge", global::ClientEventDefine.Role_SkillCharge);
			Utils.RegisterObject(L, translator, -4, "Role_ChangeResource", global::ClientEventDefine.Role_ChangeResource);
			Utils.RegisterObject(L, translator, -4, "CreateRole_ChangeResource", global::ClientEventDefine.CreateRole_ChangeResource);
			Utils.RegisterObject(L, translator, -4, "Role_HpHurt", global::ClientEventDefine.Role_HpHurt);
			Utils.RegisterObject(L, translator, -4, "Role_BeHurt", global::ClientEventDefine.Role_BeHurt);
			Utils.RegisterObject(L, translator, -4, "Role_Stunt", global::ClientEventDefine.Role_Stunt);
			Utils.RegisterObject(L, translator, -4, "HideControlByScene", global::ClientEventDefine.HideControlByScene);
			Utils.RegisterObject(L, translator, -4, "ShowControlByScene", global::ClientEventDefine.ShowControlByScene);
			Utils.RegisterObject(L, translator, -4, "RoleUseSkillChange", global::ClientEventDefine.RoleUseSkillChange);
			Utils.RegisterObject(L, translator, -4, "HideRBPanel", global::ClientEventDefine.HideRBPanel);
			Utils.RegisterObject(L, translator, -4, "SwitchScene", global::ClientEventDefine.SwitchScene);
			Utils.RegisterObject(L, translator, -4, "Show_Panel", global::ClientEventDefine.Show_Panel);
			Utils.RegisterObject(L, translator, -4, "Hide_Panel", global::ClientEventDefine.Hide_Panel);
			Utils.RegisterObject(L, translator, -4, "BreakAutoPath", global::ClientEventDefine.BreakAutoPath);
			Utils.RegisterObject(L, translator, -4, "ClickNpc", global::ClientEventDefine.ClickNpc);
			Utils.RegisterObject(L, translator, -4, "ClickFoodNpc", global::ClientEventDefine.ClickFoodNpc);
			Utils.RegisterObject(L, translator, -4, "ShowOtherPlayerInfo", global::ClientEventDefine.ShowOtherPlayerInfo);
			Utils.RegisterObject(L, translator, -4, "UpdatePlayerHP", global::ClientEventDefine.UpdatePlayerHP);
			Utils.RegisterObject(L, translator, -4, "UpdatePlayerMP", global::ClientEventDefine.UpdatePlayerMP);
			Utils.RegisterObject(L, translator, -4, "NinjaSportsRefreshTime", global::ClientEventDefine.NinjaSportsRefreshTime);
			Utils.RegisterObject(L, translator, -4, "UpdateControllerPlayers", global::ClientEventDefine.UpdateControllerPlayers);
			Utils.RegisterObject(L, translator, -4, "EquipSkill", global::ClientEventDefine.EquipSkill);
			Utils.RegisterObject(L, translator, -4, "UnEquipSkill", global::ClientEventDefine.UnEquipSkill);
			Utils.RegisterObject(L, translator, -4, "EnemySmallSkill", global::ClientEventDefine.EnemySmallSkill);
			Utils.RegisterObject(L, translator, -4, "EnemyBigSkill", global::ClientEventDefine.EnemyBigSkill);
			Utils.RegisterObject(L, translator, -4, "EnemyDBM", global::ClientEventDefine.EnemyDBM);
			Utils.RegisterObject(L, translator, -4, "ServerDBM", global::ClientEventDefine.ServerDBM);
			Utils.RegisterObject(L, translator, -4, "MonsterWorning", global::ClientEventDefine.MonsterWorning);
			Utils.RegisterObject(L, translator, -4, "DestroyPanel", global::ClientEventDefine.DestroyPanel);
			Utils.RegisterObject(L, translator, -4, "ClearScreenPanel", global::ClientEventDefine.ClearScreenPanel);
			Utils.RegisterObject(L, translator, -4, "RestoreScreenPanel", global::ClientEventDefine.RestoreScreenPanel);
			Utils.RegisterObject(L, translator, -4, "UniqueClearScreen", global::ClientEventDefine.UniqueClearScreen);
			Utils.RegisterObject(L, translator, -4, "UniqueRestoreScreen", global::ClientEventDefine.UniqueRestoreScreen);
			Utils.RegisterObject(L, translator, -4, "CuteScenePause", global::ClientEventDefine.CuteScenePause);
			Utils.RegisterObject(L, translator, -4, "SendMiniEmoji", global::ClientEventDefine.SendMiniEmoji);
			Utils.RegisterObject(L, translator, -4, "NPCStateChange", global::ClientEventDefine.NPCStateChange);
			Utils.RegisterObject(L, translator, -4, "MusicVolumeChange", global::ClientEventDefine.MusicVolumeChange);
			Utils.RegisterObject(L, translator, -4, "MusicMuteChange", global::ClientEventDefine.MusicMuteChange);
			Utils.RegisterObject(L, translator, -4, "StartPlayCG", global::ClientEventDefine.StartPlayCG);
			Utils.RegisterObject(L, translator, -4, "SceneLoaded", global::ClientEventDefine.SceneLoaded);
			Utils.RegisterObject(L, translator, -4, "SceneLoadComplete", global::ClientEventDefine.SceneLoadComplete);
			Utils.RegisterObject(L, translator, -4, "SceneStartLoading", global::ClientEventDefine.SceneStartLoading);
			Utils.RegisterObject(L, translator, -4, "GameOption_QualityChange", global::ClientEventDefine.GameOption_QualityChange);
			Utils.RegisterObject(L, translator, -4, "OtherPlayer_Destroy", global::ClientEventDefine.OtherPlayer_Destroy);
			Utils.RegisterObject(L, translator, -4, "AttackCancelAutoPath", global::ClientEventDefine.AttackCancelAutoPath);
			Utils.RegisterObject(L, translator, -4, "CancelAutoPath", global::ClientEventDefine.CancelAutoPath);
			Utils.RegisterObject(L, translator, -4, "ResumeAutoPath", global::ClientEventDefine.ResumeAutoPath);
			Utils.RegisterObject(L, translator, -4, "Role_Muti_Skill", global::ClientEventDefine.Role_Muti_Skill);
			Utils.RegisterObject(L, translator, -4, "Gather_Creat_Item", global::ClientEventDefine.Gather_Creat_Item);
			Utils.RegisterObject(L, translator, -4, "Gather_Destory_Item", global::ClientEventDefine.Gather_Destory_Item);
			Utils.RegisterObject(L, translator, -4, "MapItem_Creat", global::ClientEventDefine.MapItem_Creat);
			Utils.RegisterObject(L, translator, -4, "MapItem_Destory", global::ClientEventDefine.MapItem_Destory);
			Utils.RegisterObject(L, translator, -4, "MapItem_Hurt_Over", global::ClientEventDefine.MapItem_Hurt_Over);
			Utils.RegisterObject(L, translator, -4, "NewGuideFightSetCamera", global::ClientEventDefine.NewGuideFightSetCamera);
			Utils.RegisterObject(L, translator, -4, "HidePlayerTargetEffect", global::ClientEventDefine.HidePlayerTargetEffect);
			Utils.RegisterObject(L, translator, -4, "PointDownScreen", global::ClientEventDefine.PointDownScreen);
			Utils.RegisterObject(L, translator, -4, "Object_Create", global::ClientEventDefine.Object_Create);
			Utils.RegisterObject(L, translator, -4, "SetRedMedicine", global::ClientEventDefine.SetRedMedicine);
			Utils.RegisterObject(L, translator, -4, "SetBlueMedicine", global::ClientEventDefine.SetBlueMedicine);
			Utils.RegisterObject(L, translator, -4, "Shield_Change", global::ClientEventDefine.Shield_Change);
			Utils.RegisterObject(L, translator, -4, "CancelJoyStickMove", global::ClientEventDefine.CancelJoyStickMove);
			Utils.RegisterObject(L, translator, -4, "BattleOver", global::ClientEventDefine.BattleOver);
			Utils.RegisterObject(L, translator, -4, "SkillEnergy_Change", global::ClientEventDefine.SkillEnergy_Change);
			Utils.RegisterObject(L, translator, -4, "SkillAnger_Change", global::ClientEventDefine.SkillAnger_Change);
			Utils.RegisterObject(L, translator, -4, "Skill_Cancel", global::ClientEventDefine.Skill_Cancel);
			Utils.RegisterObject(L, translator, -4, "Break_Gather", global::ClientEventDefine.Break_Gather);
			Utils.RegisterObject(L, translator, -4, "Break_SitState", global::ClientEventDefine.Break_SitState);
			Utils.RegisterObject(L, translator, -4, "Break_BattleSeal", global::ClientEventDefine.Break_BattleSeal);
			Utils.RegisterObject(L, translator, -4, "JoyStack_Start", global::ClientEventDefine.JoyStack_Start);
			Utils.RegisterObject(L, translator, -4, "SceneApplayGravity", global::ClientEventDefine.SceneApplayGravity);
			Utils.RegisterObject(L, translator, -4, "DetectionRoleChat", global::ClientEventDefine.DetectionRoleChat);
			Utils.RegisterObject(L, translator, -4, "ChumpDamage", global::ClientEventDefine.ChumpDamage);
			Utils.RegisterObject(L, translator, -4, "QuestCheckFlowNpcCreate", global::ClientEventDefine.QuestCheckFlowNpcCreate);
			Utils.RegisterObject(L, translator, -4, "ProgressSwitchScene", global::ClientEventDefine.ProgressSwitchScene);
			Utils.RegisterObject(L, translator, -4, "ModelLoadComplete", global::ClientEventDefine.ModelLoadComplete);
			Utils.RegisterObject(L, translator, -4, "IntoCopyScene", global::ClientEventDefine.IntoCopyScene);
			Utils.RegisterObject(L, translator, -4, "TaskChanged", global::ClientEventDefine.TaskChanged);
			Utils.RegisterObject(L, translator, -4, "ShowFastRunButton", global::ClientEventDefine.ShowFastRunButton);
			Utils.RegisterObject(L, translator, -4, "OnApplicationPause", global::ClientEventDefine.OnApplicationPause);
			Utils.RegisterObject(L, translator, -4, "OnApplicationResume", global::ClientEventDefine.OnApplicationResume);
			Utils.RegisterObject(L, translator, -4, "OnGoBlowRainState", global::ClientEventDefine.OnGoBlowRainState);
			Utils.RegisterObject(L, translator, -4, "OnOpenTeamPromptPanel", global::ClientEventDefine.OnOpenTeamPromptPanel);
			Utils.RegisterObject(L, translator, -4, "OnCheckTeamEntryValidated", global::ClientEventDefine.OnCheckTeamEntryValidated);
			Utils.RegisterObject(L, translator, -4, "OnLoginQueue", global::ClientEventDefine.OnLoginQueue);
			Utils.RegisterObject(L, translator, -4, "ThrowObj", global::ClientEventDefine.ThrowObj);
			Utils.RegisterObject(L, translator, -4, "UpdateGuildHostile", global::ClientEventDefine.UpdateGuildHostile);
			Utils.RegisterObject(L, translator, -4, "OnClickCutPart", global::ClientEventDefine.OnClickCutPart);
			Utils.RegisterObject(L, translator, -4, "OnClickCutEffect", global::ClientEventDefine.OnClickCutEffect);
			Utils.RegisterObject(L, translator, -4, "QteBridRelativePos", global::ClientEventDefine.QteBridRelativePos);
			Utils.RegisterObject(L, translator, -4, "KillBossSkillCD", global::ClientEventDefine.KillBossSkillCD);
			Utils.RegisterObject(L, translator, -4, "KillStarCurrentNPC", global::ClientEventDefine.KillStarCurrentNPC);
			Utils.RegisterObject(L, translator, -4, "KillStarCreatNPC", global::ClientEventDefine.KillStarCreatNPC);
			Utils.RegisterObject(L, translator, -4, "SharePhotoEvent", global::ClientEventDefine.SharePhotoEvent);
			Utils.RegisterObject(L, translator, -4, "QuestFlowingNpc", global::ClientEventDefine.QuestFlowingNpc);
			Utils.RegisterObject(L, translator, -4, "ShowBossDropItems", global::ClientEventDefine.ShowBossDropItems);
			Utils.RegisterObject(L, translator, -4, "RoleBuff_SkillUI", global::ClientEventDefine.RoleBuff_SkillUI);
			Utils.RegisterObject(L, translator, -4, "OnChangeEffectColor", global::ClientEventDefine.OnChangeEffectColor);
			Utils.RegisterObject(L, translator, -4, "KillStarBossOnStage", global::ClientEventDefine.KillStarBossOnStage);
			Utils.RegisterObject(L, translator, -4, "QuestionnaireStatistics_age", global::ClientEventDefine.QuestionnaireStatistics_age);
			Utils.RegisterObject(L, translator, -4, "QuestionnaireStatistics_sex", global::ClientEventDefine.QuestionnaireStatistics_sex);
			Utils.RegisterObject(L, translator, -4, "OnIntoAdventureGroupPanel", global::ClientEventDefine.OnIntoAdventureGroupPanel);
			Utils.RegisterObject(L, translator, -4, "FindEventNpcEvent", global::ClientEventDefine.FindEventNpcEvent);
			Utils.RegisterObject(L, translator, -4, "FindLordDoorEvent", global::ClientEventDefine.FindLordDoorEvent);
			Utils.RegisterObject(L, translator, -4, "Find15PVPGatherNpc", global::ClientEventDefine.Find15PVPGatherNpc);
			Utils.RegisterObject(L, translator, -4, "Reconnect", global::ClientEventDefine.Reconnect);
			Utils.RegisterObject(L, translator, -4, "OpenLeaveScenePrompt", global::ClientEventDefine.OpenLeaveScenePrompt);
			Utils.RegisterObject(L, translator, -4, "AutoRecommendFriendEvent", global::ClientEventDefine.AutoRecommendFriendEvent);
			Utils.RegisterObject(L, translator, -4, "RoleHudVisbleChange", global::ClientEventDefine.RoleHudVisbleChange);
			Utils.RegisterObject(L, translator, -4, "MovieInCGPauseEvent", global::ClientEventDefine.MovieInCGPauseEvent);
			Utils.RegisterObject(L, translator, -4, "EnterAdventureGroupScene", global::ClientEventDefine.EnterAdventureGroupScene);
			Utils.RegisterObject(L, translator, -4, "EventExcuteQuest", global::ClientEventDefine.EventExcuteQuest);
			Utils.RegisterObject(L, translator, -4, "CancelTeamFollow", global::ClientEventDefine.CancelTeamFollow);
			Utils.RegisterObject(L, translator, -4, "StorageCurrActivity", global::ClientEventDefine.StorageCurrActivity);
			Utils.RegisterObject(L, translator, -4, "NarutoBattleCurePlayer", global::ClientEventDefine.NarutoBattleCurePlayer);
			Utils.RegisterObject(L, translator, -4, "NarutoBattleSealNpc", global::ClientEventDefine.NarutoBattleSealNpc);
			Utils.RegisterObject(L, translator, -4, "NarutoBattleChargeNpc", global::ClientEventDefine.NarutoBattleChargeNpc);
			Utils.RegisterObject(L, translator, -4, "WorldWarClickStatue", global::ClientEventDefine.WorldWarClickStatue);
			Utils.RegisterObject(L, translator, -4, "NarutoSealStatus", global::ClientEventDefine.NarutoSealStatus);
			Utils.RegisterObject(L, translator, -4, "NarutoChargeStatus", global::ClientEventDefine.NarutoChargeStatus);
			Utils.RegisterObject(L, translator, -4, "NarutoGatherEvent", global::ClientEventDefine.NarutoGatherEvent);
			Utils.RegisterObject(L, translator, -4, "NarutoCarrierEvent", global::ClientEventDefine.NarutoCarrierEvent);
			Utils.RegisterObject(L, translator, -4, "CarrierMainHpAndMpEvent", global::ClientEventDefine.CarrierMainHpAndMpEvent);
			Utils.RegisterObject(L, translator, -4, "MainPanelSkillDesBtnEvent", global::ClientEventDefine.MainPanelSkillDesBtnEvent);
			Utils.RegisterObject(L, translator, -4, "RoleBeHurtEvent", global::ClientEventDefine.RoleBeHurtEvent);
			Utils.RegisterObject(L, translator, -4, "LingdangNpcAdded", global::ClientEventDefine.LingdangNpcAdded);
			Utils.RegisterObject(L, translator, -4, "LingdangNpcRemove", global::ClientEventDefine.LingdangNpcRemove);
			Utils.RegisterObject(L, translator, -4, "NpcTalkOver", global::ClientEventDefine.NpcTalkOver);
			Utils.RegisterObject(L, translator, -4, "VertufySkillCD", global::ClientEventDefine.VertufySkillCD);
			Utils.RegisterObject(L, translator, -4, "BeginGatherWithTool", global::ClientEventDefine.BeginGatherWithTool);
			Utils.RegisterObject(L, translator, -4, "MapAggroSwapBtnEvent", global::ClientEventDefine.MapAggroSwapBtnEvent);
			Utils.RegisterObject(L, translator, -4, "FaceBookLoginFailedEvent", global::ClientEventDefine.FaceBookLoginFailedEvent);
			Utils.RegisterObject(L, translator, -4, "LiftObjDontUseSkillEvent", global::ClientEventDefine.LiftObjDontUseSkillEvent);
			Utils.RegisterObject(L, translator, -4, "RemoveCollistion", global::ClientEventDefine.RemoveCollistion);
			Utils.RegisterObject(L, translator, -4, "GuideDoMainTask", global::ClientEventDefine.GuideDoMainTask);
			Utils.RegisterObject(L, translator, -4, "StartClientGuideEvent", global::ClientEventDefine.StartClientGuideEvent);
			Utils.RegisterObject(L, translator, -4, "RemoveClientGuideEvent", global::ClientEventDefine.RemoveClientGuideEvent);
			Utils.RegisterObject(L, translator, -4, "AppTrack_DeviceActive", global::ClientEventDefine.AppTrack_DeviceActive);
			Utils.RegisterObject(L, translator, -4, "AppTrack_Register", global::ClientEventDefine.AppTrack_Register);
			Utils.RegisterObject(L, translator, -4, "AppTrack_Login", global::ClientEventDefine.AppTrack_Login);
			Utils.RegisterObject(L, translator, -4, "AppTrack_Logout", global::ClientEventDefine.AppTrack_Logout);
			Utils.RegisterObject(L, translator, -4, "AppTrack_LevelUp", global::ClientEventDefine.AppTrack_LevelUp);
			Utils.RegisterObject(L, translator, -4, "AppTrack_Charge", global::ClientEventDefine.AppTrack_Charge);
			Utils.RegisterObject(L, translator, -4, "LuaStopAutoMove", global::ClientEventDefine.LuaStopAutoMove);
			Utils.RegisterObject(L, translator, -4, "EventExcutAcceptLoopTask", global::ClientEventDefine.EventExcutAcceptLoopTask);
			Utils.RegisterObject(L, translator, -4, "MainLeftHideEvent", global::ClientEventDefine.MainLeftHideEvent);
			Utils.RegisterObject(L, translator, -4, "MainTopBtnUnitOperator", global::ClientEventDefine.MainTopBtnUnitOperator);
			Utils.RegisterObject(L, translator, -4, "MainLeftFindPathQuestInfo", global::ClientEventDefine.MainLeftFindPathQuestInfo);
			Utils.RegisterObject(L, translator, -4, "MainLeftFindPathQuestCriteriaInfo", global::ClientEventDefine.MainLeftFindPathQuestCriteriaInfo);
			Utils.RegisterObject(L, translator, -4, "QuestMainLeftRefresh", global::ClientEventDefine.QuestMainLeftRefresh);
			Utils.RegisterObject(L, translator, -4, "EventCheckQuestFlag", global::ClientEventDefine.EventCheckQuestFlag);
			Utils.RegisterObject(L, translator, -4, "EventFindPathByLua", global::ClientEventDefine.EventFindPathByLua);
			Utils.RegisterObject(L, translator, -4, "ExcuteTaskEffect", global::ClientEventDefine.ExcuteTaskEffect);
			Utils.RegisterObject(L, translator, -4, "CloseExcuteTaskEffect", global::ClientEventDefine.CloseExcuteTaskEffect);
			Utils.RegisterObject(L, translator, -4, "CreateTeamEvent", global::ClientEventDefine.CreateTeamEvent);
			Utils.RegisterObject(L, translator, -4, "BreakFollow", global::ClientEventDefine.BreakFollow);
			Utils.RegisterObject(L, translator, -4, "CancelConvey", global::ClientEventDefine.CancelConvey);
			Utils.RegisterObject(L, translator, -4, "DailyFindPathOver", global::ClientEventDefine.DailyFindPathOver);
			Utils.RegisterObject(L, translator, -4, "BeArrayOkEvent", global::ClientEventDefine.BeArrayOkEvent);
			Utils.RegisterObject(L, translator, -4, "BeArrayCancelEvent", global::ClientEventDefine.BeArrayCancelEvent);
			Utils.RegisterObject(L, translator, -4, "ClickTaskCancelFollow", global::ClientEventDefine.ClickTaskCancelFollow);
			Utils.RegisterObject(L, translator, -4, "AggroArrowSet", global::ClientEventDefine.AggroArrowSet);
			Utils.RegisterObject(L, translator, -4, "RoleDeadEvent", global::ClientEventDefine.RoleDeadEvent);
			Utils.RegisterObject(L, translator, -4, "UpdateReachPosTask", global::ClientEventDefine.UpdateReachPosTask);
			Utils.RegisterObject(L, translator, -4, "EventPlayQuestCG", global::ClientEventDefine.EventPlayQuestCG);
			Utils.RegisterObject(L, translator, -4, "QuestDeleteEvent", global::ClientEventDefine.QuestDeleteEvent);
			Utils.RegisterObject(L, translator, -4, "QuestCriteriaDeleteEvent", global::ClientEventDefine.QuestCriteriaDeleteEvent);
            
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    global::ClientEventDefine __cl_gen_ret = new global::ClientEventDefine();
                    translator.Push(L, __cl_gen_ret);
                    
                    return 1;
                }
                
			} catch(System.Exception __gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
			
			return LuaAPI.luaL_error(L, "invalid arguments to ClientEventDefine constructor!");
            
        }
    }
}
