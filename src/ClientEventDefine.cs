/*
 * Defines the client event names as public string constants, one per field, so that code raising
 * an event and code listening for it can share one spelling instead of writing the text out by
 * hand. The class has no state and no methods, and every value is fixed at compile time. Its xLua
 * attributes, LuaCallCSharp among them, mark the type for use from Lua, so Lua code can read the
 * same names. Each value is the field's own name, except for the fields noted below where the text
 * differs.
 */
using XLua;

/// <summary>
/// 一般客户端事件定义
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class ClientEventDefine
{
    /// <summary>
    /// These fields are const, so C# callers get the text copied into their own compiled code.
    /// After changing a value, every assembly that reads it must be rebuilt, or it keeps using the
    /// old text.
    /// </summary>
    public const string EVENT_TEST = "EVENT_TEST";

    #region 主界面
    /// <summary>
    /// Here, as in most of the class, the value is the field name letter for letter. Searching the
    /// code base for the name therefore also finds any place that writes the text out directly.
    /// </summary>
    public const string MainPanel_ComboMsg = "MainPanel_ComboMsg";
    public const string MainPanel_UpdateBlood = "MainPanel_UpdateBlood";
    public const string MainPanel_Battle_End = "MainPanel_Battle_End";
    public const string JoyStickPanel_CanControl = "JoyStickPanel_CanControl";
    public const string MainPanel_BossCreate = "MainPanel_BossCreate";
    #endregion

    //服务器消息(创建、选择角色）
    public const string Connect_Succeed_Msg = "Connect_Succeed_Msg";
    /// <summary>
    /// Values must stay distinct across the whole class. If two fields held the same text, anything
    /// keyed on that text could not tell their events apart.
    /// </summary>
    public const string LoginSuccessWithNoPlayers = "LoginSuccessWithNoPlayers";
    /// <summary>
    /// CreatePanelUpdata and ChoosePanelUpdata keep this exact spelling in both name and value. The
    /// value is what must match, so it cannot be respelled in one place only.
    /// </summary>
    public const string CreatePanelUpdata = "CreatePanelUpdata";
    public const string ChoosePanelUpdata = "ChoosePanelUpdata";
    public const string CreateErrCodeMsg = "CreateErrCodeMsg";

    public const string Server_Msg = "Server_Msg";
    public const string Server_Reconnect_Failed = "Server_Reconnect_Failed";
    public const string Server_Kick_Out = "Server_Kick_Out";
    /// <summary>
    /// TextServer_Connect_Failed begins with TextServer rather than Server_, so a search for the
    /// Server_ prefix misses it.
    /// </summary>
    public const string TextServer_Connect_Failed = "TextServer_Connect_Failed";

    public const string RolePropertyChange = "RolePropertyChange";

    public const string TipsPanel_ShowTip = "TipsPanel_ShowTip";
    public const string TipsPanel_CommonTipInfo = "TipsPanel_CommonTipInfo";

    //UISlider、UIToggle的消息触发
    public const string UISliderValueChange = "UISliderValueChange";
    public const string UIMoveJoyStick = "UIMoveJoyStick";
    public const string RoleSkill_ButtonUp = "RoleSkill_ButtonUp";

    //LoginPanel的登陆消息
    public const string Login_Account_Succeed = "Login_Account_Succeed";
    public const string Register_Succeed = "Register_Succeed";
    public const string Retrieve_Succeed = "Retrieve_Succeed";
    public const string Has_Not_Activated = "Has_Not_Activated";
    public const string Activated_Succeed = "Activated_Succeed";
    public const string Normal_Succeed = "Normal_Succeed";
    /// <summary>
    /// Normal_Succeed, Visitors_Succeed and FaceBook_Succeed are three distinct values, not one
    /// shared value with an argument to tell the cases apart.
    /// </summary>
    public const string Visitors_Succeed = "Visitors_Succeed";
    public const string FaceBook_Succeed = "FaceBook_Succeed";
    public const string Default_Login_Failed = "Default_Login_Failed";
    public const string Login_Over_Time = "Login_Over_Time";

    public const string HideLoading = "HideLoading";


    //主界面设置目标锁定
    public const string MainPanel_LockTarget = "MainPanel_LockTarget";
    public const string MainPanel_LockTargetUI = "MainPanel_LockTargetUI";


    public const string MainPanel_RoleInfoMsg = "MainPanel_RoleInfoMsg";
    /// <summary>
    /// Ohter is spelled the same way in the names and values of this field and the next, so code
    /// matching on the text must use this spelling.
    /// </summary>
    public const string MainPanel_OhterPlayerInfoMsg = "MainPanel_OhterPlayerInfoMsg";
    public const string MainPanel_OhterPlayerPKInfoMsg = "MainPanel_OhterPlayerPKInfoMsg";
    public const string MainPanel_NpcHpMsg = "MainPanel_NpcHpMsg";

    public const string MainPanel_WillMsg = "MainPanel_WillMsg";
    public const string MainPanel_NpcMaxWillMsg = "MainPanel_NpcMaxWillMsg";

    public const string MainPanel_RoleBuffChange = "MainPanel_RoleBuffChange";
    public const string MainPanel_NpcBuffChange = "MainPanel_NpcBuffChange";
    public const string MainPanel_PlayerBuffChange = "MainPanel_PlayerBuffChange";

    public const string AutoFight_Skill = "AutoFight_Skill";
    public const string AutoFight_AttackCheck = "AutoFight_AttackCheck";
    /// <summary>
    /// AutoFight_False and AutoFight_True are two events with their own text, not one event
    /// carrying a boolean.
    /// </summary>
    public const string AutoFight_False = "AutoFight_False";
    public const string AutoFight_True = "AutoFight_True";

    public const string Transfer_False = "Transfer_False";

    public const string Role_SkillCD = "Role_SkillCD";
    public const string Role_ClearSkillCD = "Role_ClearSkillCD";

    public const string Role_SkillCharge = "Role_SkillCharge";

    public const string Role_ChangeResource = "Role_ChangeResource";
    public const string CreateRole_ChangeResource = "CreateRole_ChangeResource";

    /// <summary>
    /// The three fields here carry trailing comments about battle CG. Their values still follow the
    /// name rule, and Role_BeHurt differs from RoleBeHurtEvent further down, which is a separate
    /// event.
    /// </summary>
    public const string Role_HpHurt = "Role_HpHurt";          //角色收到伤害（用于战斗CG强制播放或退出）
    public const string Role_BeHurt = "Role_BeHurt";          //角色被攻击（用于战斗CG强制播放或退出）
    public const string Role_Stunt = "Role_Stunt";          //角色被晕走（用于战斗CG强制播放或退出）

    public const string HideControlByScene = "HideControlByScene";
    public const string ShowControlByScene = "ShowControlByScene";
    public const string RoleUseSkillChange = "RoleUseSkillChange";

    public const string HideRBPanel = "HideRBPanel";

    public const string SwitchScene = "SwitchScene";

    /// <summary>
    /// Show_Panel and Hide_Panel are a pair of separate events; there is no single toggle value.
    /// </summary>
    public const string Show_Panel = "Show_Panel";
    public const string Hide_Panel = "Hide_Panel";

    public const string BreakAutoPath = "BreakAutoPath";
    public const string ClickNpc = "ClickNpc";
    public const string ClickFoodNpc = "ClickFoodNpc";

    public const string ShowOtherPlayerInfo = "ShowOtherPlayerInfo";

    public const string UpdatePlayerHP = "UpdatePlayerHP";
    /// <summary>
    /// UpdatePlayerHP and UpdatePlayerMP are unrelated in text to CarrierMainHpAndMpEvent further
    /// down; the three never match one another.
    /// </summary>
    public const string UpdatePlayerMP = "UpdatePlayerMP";

    public const string NinjaSportsRefreshTime = "NinjaSportsRefreshTime";

    public const string UpdateControllerPlayers = "UpdateControllerPlayers";

    //技能装备消息
    public const string EquipSkill = "EquipSkill";
    public const string UnEquipSkill = "UnEquipSkill";

    //提示当前怪物BOSS技能的特性
    public const string EnemySmallSkill = "EnemySmallSkill";
    public const string EnemyBigSkill = "EnemyBigSkill";
    /// <summary>
    /// EnemyDBM and ServerDBM share one trailing comment but hold different text, so they stay two
    /// events.
    /// </summary>
    public const string EnemyDBM = "EnemyDBM";        //服务器DBM跳转路径处屏幕提示DBM效果
    public const string ServerDBM = "ServerDBM";        //服务器DBM跳转路径处屏幕提示DBM效果
    public const string MonsterWorning = "MonsterWorning";

    public const string DestroyPanel = "DestroyPanel";

    public const string ClearScreenPanel = "ClearScreenPanel";
    public const string RestoreScreenPanel = "RestoreScreenPanel";

    /// <summary>
    /// UniqueClearScreen and UniqueRestoreScreen are separate from ClearScreenPanel and
    /// RestoreScreenPanel above, and neither pair matches the other's text.
    /// </summary>
    public const string UniqueClearScreen = "UniqueClearScreen";
    public const string UniqueRestoreScreen = "UniqueRestoreScreen";

    //静默场景暂停、继续
    public const string CuteScenePause = "CuteScenePause";

    public const string SendMiniEmoji = "SendMiniEmoji";    //客户端发送小聊天表情

    public const string NPCStateChange = "NPCStateChange";      //对话NPC替换状态

    //音乐增量音量大小改变
    public const string MusicVolumeChange = "MusicVolumeChange";
    public const string MusicMuteChange = "MusicMuteChange";

    //开始播放CG拍照。
    public const string StartPlayCG = "StartPlayCG";

    //定位场景加载消息给代码,AudioManager监听此消息
    public const string SceneLoaded = "SceneLoaded";
    /// <summary>
    /// SceneLoaded, SceneLoadComplete and SceneStartLoading are three different values, though the
    /// comment above names only SceneLoaded.
    /// </summary>
    public const string SceneLoadComplete = "SceneLoadComplete";
    public const string SceneStartLoading = "SceneStartLoading";
    public const string GameOption_QualityChange = "GameOption_QualityChange";

    //删除指定角色
    public const string OtherPlayer_Destroy = "OtherPlayer_Destroy";

    public const string AttackCancelAutoPath = "AttackCancelAutoPath";
    public const string CancelAutoPath = "CancelAutoPath";
    public const string ResumeAutoPath = "ResumeAutoPath";

    /// <summary>
    /// 连续释放完技能
    /// </summary>
    public const string Role_Muti_Skill = "Role_Muti_Skill";

    public const string Gather_Creat_Item = "Gather_Creat_Item";
    public const string Gather_Destory_Item = "Gather_Destory_Item";

    public const string MapItem_Creat = "MapItem_Creat";
    /// <summary>
    /// The value starts with a G that the field name lacks, so the text is "GMapItem_Destory". Code
    /// that writes the text out directly must use that form, not the field name, while
    /// MapItem_Creat on the line above matches its name.
    /// </summary>
    public const string MapItem_Destory = "GMapItem_Destory";
    public const string MapItem_Hurt_Over = "MapItem_Hurt_Over";

    //引导战斗中相机拉近被怪物击倒后拉开的效果
    public const string NewGuideFightSetCamera = "NewGuideFightSetCamera";

    //隐藏目标光圈
    public const string HidePlayerTargetEffect = "HidePlayerTargetEffect";

    public const string PointDownScreen = "PointDownScreen";

    public const string Object_Create = "Object_Create";

    /// <summary>
    /// 加载红血瓶
    /// </summary>
    public const string SetRedMedicine = "SetRedMedicine";
    /// <summary>
    /// SetBlueMedicine pairs with SetRedMedicine above, under its own value.
    /// </summary>
    public const string SetBlueMedicine = "SetBlueMedicine";

    public const string Shield_Change = "Shield_Change";

    public const string CancelJoyStickMove = "CancelJoyStickMove";//摇杆停止移动（多为技能使用）

    public const string BattleOver = "BattleOver";//战斗结束
    public const string SkillEnergy_Change = "SkillEnergy_Change";//技能能量值改变
    public const string SkillAnger_Change = "SkillAnger_Change";//技能怒气值改变
    public const string Skill_Cancel = "Skill_Cancel";//技能按钮取消（会播放技能拖动回弹动画）

    /// <summary>
    /// 用于打断采集读条
    /// </summary>
    public const string Break_Gather = "BreakBigWorldgather";

    /// <summary>
    /// Like Break_Gather above, whose text is BreakBigWorldgather, this value differs from its
    /// name: the event text is BreakSitState, without the underscore. Break_BattleSeal on the next
    /// line keeps its underscore in the text.
    /// </summary>
    public const string Break_SitState = "BreakSitState";
    public const string Break_BattleSeal = "Break_BattleSeal";

    /// <summary>
    /// JoyStack_Start uses JoyStack, while JoyStickPanel_CanControl, UIMoveJoyStick and
    /// CancelJoyStickMove use JoyStick. A search for one spelling will not find the others.
    /// </summary>
    public const string JoyStack_Start = "JoyStack_Start";//手机虚拟摇杆按下，强制结束坐下状态

    //场景重力状态变化
    public const string SceneApplayGravity = "SceneApplayGravity";

    public const string DetectionRoleChat = "DetectionRoleChat"; //角色聊天数据

    public const string ChumpDamage = "ChumpDamage"; //替身伤害显示

    //播出NPC创建消息
    public const string QuestCheckFlowNpcCreate = "QuestCheckFlowNpcCreate";
    //引导战斗镜头切换
    public const string ProgressSwitchScene = "ProgressSwitchScene";

    //副本场景加载完消息回调
    public const string ModelLoadComplete = "ModelLoadComplete";

    //玩家进入副本场景
    public const string IntoCopyScene = "IntoCopyScene";

    //任务状态改变
    public const string TaskChanged = "TaskChanged";

    //显示冲刺按钮
    public const string ShowFastRunButton = "ShowFastRunButton";

    //游戏暂停
    public const string OnApplicationPause = "OnApplicationPause";
    //游戏恢复
    public const string OnApplicationResume = "OnApplicationResume";

    /// <summary>
    /// 大天门进入成功
    /// </summary>
    public const string OnGoBlowRainState = "OnGoBlowRainState";
    /// <summary>
    /// 打开组队提示面板
    /// </summary>
    public const string OnOpenTeamPromptPanel = "OnOpenTeamPromptPanel";
    /// <summary>
    /// 验证团队进入成功
    /// </summary>
    public const string OnCheckTeamEntryValidated = "OnCheckTeamEntryValidated";

    /// <summary>
    /// 登陆排队
    /// </summary>
    public const string OnLoginQueue = "OnLoginQueue";

    //丢出东西
    public const string ThrowObj = "ThrowObj";

    /// <summary>
    /// 帮派宣战消息
    /// </summary>
    public const string UpdateGuildHostile = "UpdateGuildHostile";

    #region  副本切割模式的消息定义
    /// <summary>
    /// 选中切割的部位
    /// </summary>
    public const string OnClickCutPart = "OnClickCutPart";
    /// <summary>
    /// 播放切割特效
    /// </summary>
    public const string OnClickCutEffect = "OnClickCutEffect";
    #endregion

    #region 喜羊羊与灰太狼修罗战场
    /// <summary>
    /// This is the only field in its region; region markers affect only how an editor folds the
    /// code.
    /// </summary>
    public const string QteBridRelativePos = "QteBridRelativePos";
    #endregion

    public const string KillBossSkillCD = "KillBossSkillCD";

    /// <summary>
    /// 杀星当前活动刷新npc
    /// </summary>
    public const string KillStarCurrentNPC = "KillStarCurrentNPC";
    /// <summary>
    /// 杀星活动创建怪物
    /// </summary>
    public const string KillStarCreatNPC = "KillStarCreatNPC";

    /// <summary>
    /// 分享方式返回的图片
    /// </summary>
    public const string SharePhotoEvent = "SharePhotoEvent";
    /// <summary>
    /// 任务流 刷新NPC
    /// </summary>
    public const string QuestFlowingNpc = "QuestFlowingNpc";

    /// <summary>
    /// 角色信息面板显示boss掉落
    /// </summary>
    public const string ShowBossDropItems = "ShowBossDropItems";

    /// <summary>
    /// 角色Buff在技能面板角色动态buff显示
    /// </summary>
    public const string RoleBuff_SkillUI = "RoleBuff_SkillUI";

    public const string OnChangeEffectColor = "OnChangeEffectColor";

    public const string KillStarBossOnStage = "KillStarBossOnStage";

    /// <summary>
    /// The lowercase suffixes age and sex are part of the value. Ordinal comparison, the default
    /// for C# string equality, treats QuestionnaireStatistics_Age as different text.
    /// </summary>
    public const string QuestionnaireStatistics_age = "QuestionnaireStatistics_age";

    public const string QuestionnaireStatistics_sex = "QuestionnaireStatistics_sex";

    public const string OnIntoAdventureGroupPanel = "OnIntoAdventureGroupPanel";
    /// <summary>
    /// 找到特殊事件Npc
    /// </summary>
    public const string FindEventNpcEvent = "FindEventNpcEvent";
    public const string FindLordDoorEvent = "FindLordDoorEvent";
    public const string Find15PVPGatherNpc ="Find15PVPGatherNpc";
    public const string Reconnect = "Reconnect";
    public const string OpenLeaveScenePrompt = "OpenLeaveScenePrompt";

    public const string AutoRecommendFriendEvent = "AutoRecommendFriendEvent";

    /// <summary>
    /// 隐藏角色HUD
    /// </summary>
    public const string RoleHudVisbleChange = "RoleHudVisbleChange";

    public const string MovieInCGPauseEvent = "MovieInCGPauseEvent";

    /// <summary>
    /// 队员触发进入冒险组队事件
    /// </summary>
    public const string EnterAdventureGroupScene = "EnterAdventureGroupScene";

    /// <summary>
    /// UserEvent.Filter_ExcuteQuest 触发的服务器任务消息转发
    /// </summary>
    public const string EventExcuteQuest = "EventExcuteQuest";
    /// <summary>
    /// CancelTeamFollow, BreakFollow and ClickTaskCancelFollow further down are three different
    /// values.
    /// </summary>
    public const string CancelTeamFollow = "CancelTeamFollow";
    public const string StorageCurrActivity = "StorageCurrActivity";

    /// <summary>
    /// 鸣人大乱斗事件相关
    /// </summary>
    public const string NarutoBattleCurePlayer = "NarutoBattleCurePlayer";
    public const string NarutoBattleSealNpc = "NarutoBattleSealNpc";
    public const string NarutoBattleChargeNpc = "NarutoBattleChargeNpc";
    public const string WorldWarClickStatue = "WorldWarClickStatue";
    /// <summary>
    /// The value adds Battle, giving NarutoBattleSealStatus, while the field is NarutoSealStatus.
    /// NarutoChargeStatus on the next line matches its name exactly.
    /// </summary>
    public const string NarutoSealStatus = "NarutoBattleSealStatus";
    public const string NarutoChargeStatus = "NarutoChargeStatus";
    public const string NarutoGatherEvent = "NarutoGatherEvent";
    public const string NarutoCarrierEvent = "NarutoCarrierEvent";
    public const string CarrierMainHpAndMpEvent = "CarrierMainHpAndMpEvent";
    public const string MainPanelSkillDesBtnEvent = "MainPanelSkillDesBtnEvent";
    public const string RoleBeHurtEvent = "RoleBeHurtEvent";
    /// <summary>
    /// LingdangNpcAdded and LingdangNpcRemove differ in word form (Added against Remove), so each
    /// text must be matched as written.
    /// </summary>
    public const string LingdangNpcAdded = "LingdangNpcAdded";
    public const string LingdangNpcRemove = "LingdangNpcRemove";
    public const string NpcTalkOver = "NpcTalkOver";


    /// <summary>
    /// VertufySkillCD, Role_SkillCD and KillBossSkillCD are three separate events with unrelated
    /// text.
    /// </summary>
    public const string VertufySkillCD = "VertufySkillCD";
    /// <summary>
    /// 首次使用采集工具采集采金矿
    /// </summary>
    public const string BeginGatherWithTool = "BeginGatherWithTool";

    public const string MapAggroSwapBtnEvent = "MapAggroSwapBtnEvent";

    public const string FaceBookLoginFailedEvent = "FaceBookLoginFailedEvent";

    public const string LiftObjDontUseSkillEvent = "LiftObjDontUseSkillEvent";
    
    /// <summary>
    /// 剧情关掉碰撞
    /// </summary>
    public const string RemoveCollistion = "RemoveCollistion";

    /// <summary>
    /// 新手引导10级前 走剧情
    /// </summary>
    public const string GuideDoMainTask = "GuideDoMainTask";

    /// <summary>
    /// StartClientGuideEvent and RemoveClientGuideEvent, two lines down, form a pair of distinct
    /// values.
    /// </summary>
    public const string StartClientGuideEvent = "StartClientGuideEvent"; //开始客户端引导

    public const string RemoveClientGuideEvent = "RemoveClientGuideEvent"; //删除客户端引导

    /// <summary>
    /// AppsFlyer激活事件DeviceTrackingComponent中接收，参数为DevTrackConf.DevTrKeyType
    /// </summary>
    public const string AppTrack_DeviceActive = "AppTrack_DeviceActive";
    /// <summary>
    /// AppsFlyer注册事件DeviceTrackingComponent中接收，参数为DevTrackConf.DevTrKeyType
    /// </summary>
    public const string AppTrack_Register = "AppTrack_Register";
    /// <summary>
    /// AppsFlyer登录事件DeviceTrackingComponent中接收，参数为DevTrackConf.DevTrKeyType
    /// </summary>
    public const string AppTrack_Login = "AppTrack_Login";
    /// <summary>
    /// AppsFlyer登退事件DeviceTrackingComponent中接收，参数为DevTrackConf.DevTrKeyType
    /// </summary>
    public const string AppTrack_Logout = "AppTrack_Logout";
    /// <summary>
    /// AppsFlyer等级提升事件DeviceTrackingComponent中接收，参数为DevTrackConf.DevTrKeyType
    /// </summary>
    public const string AppTrack_LevelUp = "AppTrack_LevelUp";
    /// <summary>
    /// AppsFlyer充值事件DeviceTrackingComponent中接收，参数为DevTrackConf.DevTrKeyType
    /// </summary>
    public const string AppTrack_Charge = "AppTrack_Charge";

    /// <summary>
    /// 立刻停止AutoMove
    /// </summary>
    public const string LuaStopAutoMove = "LuaStopAutoMove";
    /// <summary>
    /// EventExcutAcceptLoopTask uses Excut, unlike EventExcuteQuest and ExcuteTaskEffect. Each
    /// value matches its own field name exactly.
    /// </summary>
    public const string EventExcutAcceptLoopTask = "EventExcutAcceptLoopTask";

    /// <summary>
    /// The fields from here to the end of the class have no comments, and each value is still its
    /// field name.
    /// </summary>
    public const string MainLeftHideEvent = "MainLeftHideEvent";
    public const string MainTopBtnUnitOperator = "MainTopBtnUnitOperator";
    public const string MainLeftFindPathQuestInfo = "MainLeftFindPathQuestInfo";
	public const string MainLeftFindPathQuestCriteriaInfo = "MainLeftFindPathQuestCriteriaInfo";
    public const string QuestMainLeftRefresh = "QuestMainLeftRefresh";
    public const string EventCheckQuestFlag = "EventCheckQuestFlag";
    public const string EventFindPathByLua = "EventFindPathByLua";
    public const string ExcuteTaskEffect = "ExcuteTaskEffect";
    public const string CloseExcuteTaskEffect = "CloseExcuteTaskEffect";
    public const string CreateTeamEvent = "CreateTeamEvent";
    public const string BreakFollow = "BreakFollow";
    public const string CancelConvey = "CancelConvey";
    public const string DailyFindPathOver = "DailyFindPathOver";
    public const string BeArrayOkEvent = "BeArrayOkEvent";
    public const string BeArrayCancelEvent  = "BeArrayCancelEvent";
    public const string ClickTaskCancelFollow = "ClickTaskCancelFollow";
    public const string AggroArrowSet = "AggroArrowSet";
    public const string RoleDeadEvent="RoleDeadEvent";
    public const string UpdateReachPosTask = "UpdateReachPosTask";
    public const string EventPlayQuestCG = "EventPlayQuestCG";
    public const string QuestDeleteEvent = "QuestDeleteEvent";
    /// <summary>
    /// This is the last event name. Any new field needs a value that no field above already uses.
    /// </summary>
    public const string QuestCriteriaDeleteEvent = "QuestCriteriaDeleteEvent";
}
