/*
 * Gathers the client's shared string keys, numeric IDs and enum codes into one class, so that C#
 * and Lua code name character properties, record tables and viewports through constants instead of
 * literals. Most members are const strings naming per-object properties: base stats and their
 * additive "Add" partners, state flags, PvP, siege and world-war fields. Record (table) names and
 * numeric viewport IDs kept as strings follow them. Nested types add colour presets, a message-box
 * payload, a fight-bar skill entry, and enums for AI state, motion modes, path-finding kinds,
 * request sub-messages, NPC handle flags and cooldown ID ranges. Apart from the static colour
 * fields, nothing here holds state or runs logic.
 */
using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Hotfix marks the type for xLua hotfix injection in stateless mode, and LuaCallCSharp exposes it
/// to Lua scripts. C# callers compile a const's value into their own code, so a change to a const
/// here reaches them only when they are rebuilt.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class ClientConstDefine
{
    //属性
    public const string Name = "Name";            //角色名称
    /// <summary>
    /// Each key is matched by its string value, not by the field name, and C# string equality is
    /// case-sensitive by default. Where a name and its value differ, as with Follow whose value is
    /// "TeamFollowRGUID", searches and comparisons must use the value.
    /// </summary>
    public const string Level = "Level";            //角色等级
    public const string Job = "Job";             //角色职业
    public const string Sex = "Sex";             //角色性别
    public const string Resource = "Resource";        //角色资源
    public const string MaxHp = "MaxHp";           //最大生命值
    public const string Hp = "Hp";              //生命值
    public const string MaxMp = "MaxMp";           //最大魔法值
    public const string Mp = "Mp";              //魔法值
    public const string StaminaValue = "StaminaValue";  //耐力值恢复
    public const string MaxStaminaAdd = "MaxStaminaAdd"; //体力额外上限加成
    public const string MaxStamina = "MaxStamina";     //实际最大体力
    public const string Stamina = "Stamina";         //耐力值
    public const string Sword = "Sword";           //坐骑 
    public const string FightingCapacity = "FightingCapacity"; //战斗力
    public const string MoveSpeed = "MoveSpeed";       //最大移动速度
    public const string WalkSpeed = "WalkSpeed"; //走路移动速度
    public const string WalkSpeedAdd = "WalkSpeedAdd"; //走路移动速度额外加成
    public const string RunSpeedAdd = "RunSpeedAdd"; //跑步移动速度额外加成
    public const string RunSpeed = "RunSpeed"; //跑步移动速度
    public const string AtkSpeed = "AtkSpeed";       //攻速加成
    public const string Str = "Str";             //力量
    public const string Dex = "Dex";             //敏捷
    public const string Int = "Int";             //智力
    public const string Vit = "Vit";              //体魄
    public const string Follow = "TeamFollowRGUID";   //组队跟随关系
    public const string ConvoyLordFollow = "ConvoyLordFollow";  //攻城战领主护送关系
    public const string ExcluOtherGUID = "ExcluOtherGUID"; //专属GUID 例如英雄影子（数值-1时表示无对应英雄Shadow）
    public const string Dead = "Dead";            //死亡状态    
    /// <summary>
    /// These three values are lowercase ("clothing", "jewelry", "tailor"), unlike the field names.
    /// A default comparison against "Clothing" does not match.
    /// </summary>
    public const string Clothing = "clothing";       //轻甲
    public const string Jewelry = "jewelry";        //饰品
    public const string Tailor = "tailor";         //战甲
    public const string Initiative = "Initiative";     //决定AI是否主动攻击
    /// <summary>
    /// The stored key is "ChuangongStatus", so a lookup by the bare field name finds nothing.
    /// </summary>
    public const string Chuangong = "ChuangongStatus"; //钻孔内容ID
    public const string ActionState = "ActionState";    //视角状态
    public const string WorldSpackTimes = "WorldSpackTimes"; //伤感诗人的播报次数
    public const string NpcType = "NpcType"; //NPC类型（1：侠义，2：邪恶）
    public const string WillRecoverTime = "WillRecoverTime";
    public const string MaxWillAdd = "MaxWillAdd";  //额外的气力恢复上限
    public const string MaxHpAdd = "MaxHpAdd"; //HP上限调整
    public const string MaxMpAdd = "MaxMpAdd"; //MP上限调整
    public const string HpRatio = "HpRatio"; //根据当前HP重新计算HP上限时的比例
    public const string MpRatio = "MpRatio";  //根据当前MP重新计算MP上限时的比例
    public const string HPUpSpeed = "HPUpSpeed"; //HP每秒执行上限
    public const string MPUpSpeed = "MPUpSpeed"; //MP每秒执行上限
    public const string WillUpSpeed = "WillUpSpeed"; //气力每秒执行上限
    public const string HPUpSpeedAdd = "HPUpSpeedAdd"; //追加HP每秒执行上限
    public const string MPUpSpeedAdd = "MPUpSpeedAdd"; //追加MP每秒执行上限
    public const string WillUpSpeedAdd = "WillUpSpeedAdd"; //追加气力每秒执行上限
    public const string MaxWill = "MaxWill"; //气力最大值
    public const string Will = "Will"; //气力值
    public const string Atk = "Atk"; //物攻
    /// <summary>
    /// Many stats come in pairs where the second key is the first key with "Add" appended, and the
    /// Add value is documented as starting at 0. Examples are Atk/AtkAdd, Def/DefAdd and
    /// Hit/HitAdd.
    /// </summary>
    public const string AtkAdd = "AtkAdd"; //物攻--默认值：0
    public const string Def = "Def"; //物防
    public const string DefAdd = "DefAdd"; //物防--默认值：0
    public const string Penetrate = "Penetrate";//穿透
    public const string PenetrateAdd = "PenetrateAdd";//穿透--默认值：0
    public const string Penetpercent = "Penetpercent";//穿透比例
    public const string PenetpercentAdd = "PenetpercentAdd";//穿透比例--默认值：0
    public const string Dodge = "Dodge"; //回避
    public const string DodgeAdd = "DodgeAdd"; //回避属性--默认值：0
    public const string Hit = "Hit"; //命中
    public const string HitAdd = "HitAdd"; //命中属性--默认值：0
    public const string Cri = "Cri"; //暴击
    /// <summary>
    /// The crit rate key is "Cri", but its additive key is "CritAdd", not "Cri" plus "Add". Code
    /// that builds the Add key by appending the suffix to "Cri" gets "CriAdd", which none of these
    /// constants hold. CritMul/CritMulAdd and CriDef/CriDefAdd do follow the suffix pattern.
    /// </summary>
    public const string CritAdd = "CritAdd"; //暴击属性--默认值：0
    public const string CritMul = "CritMul"; //暴击倍率
    public const string CritMulAdd = "CritMulAdd"; //暴击倍率--默认值：0
    public const string CriDef = "CriDef"; //暴击防御
    public const string CriDefAdd = "CriDefAdd"; //暴击基础防御--默认值：0
    public const string RIAtk = "RIAtk"; //真气锐度
    public const string RIAtkAdd = "RIAtkAdd"; //真气锐度--默认值：0
    public const string WindAtk = "WindAtk"; //风属性攻击
    public const string ThunderAtk = "ThunderAtk"; //雷属性攻击
    public const string SoilAtk = "SoilAtk"; //土属性攻击
    public const string WaterAtk = "WaterAtk"; //水属性攻击
    public const string FireAtk = "FireAtk"; //火属性攻击
    public const string WindAtkAdd = "WindAtkAdd"; //风属性攻击--默认值：0
    public const string ThunderAtkAdd = "ThunderAtkAdd"; //雷属性攻击--默认值：0
    public const string SoilAtkAdd = "SoilAtkAdd"; //土属性攻击--默认值：0
    public const string WaterAtkAdd = "WaterAtkAdd"; //水属性攻击--默认值：0
    public const string FireAtkAdd = "FireAtkAdd"; //火属性攻击--默认值：0
    public const string WindDef = "WindDef"; //风属性防御
    public const string ThunderDef = "ThunderDef"; //雷属性防御
    public const string SoilDef = "SoilDef"; //土属性防御
    public const string WaterDef = "WaterDef"; //水属性防御
    public const string FireDef = "FireDef"; //火属性防御
    public const string WindDefAdd = "WindDef"; //风属性防御--默认值：0
    public const string ThunderDefAdd = "ThunderDef"; //雷属性防御--默认值：0
    public const string SoilDefAdd = "SoilDef"; //土属性防御--默认值：0
    public const string WaterDefAdd = "WaterDef"; //水属性防御--默认值：0
    public const string FireDefAdd = "FireDef"; //火属性防御--默认值：0
    public const string FinalAtk = "FinalAtk"; //最终伤害
    public const string FinalAtkAdd = "FinalAtkAdd"; //最终伤害--默认值：0
    public const string FinalDef = "FinalDef"; //最终防御
    public const string FinalDefAdd = "FinalDefAdd"; //最终防御--默认值：0
    public const string StunAtk = "StunAtk"; //眩晕攻击
    public const string StunAtkAdd = "StunAtkAdd"; //眩晕攻击--默认值：0
    public const string StunDef = "StunDef"; //眩晕防御
    public const string StunDefAdd = "StunDefAdd"; //眩晕防御--默认值：0
    public const string WillAtk = "WillAtk"; //气力攻击
    public const string WillAtkAdd = "WillAtkAdd"; //气力攻击--默认值：0
    public const string WillDef = "WillDef"; //气力防御
    public const string WillDefAdd = "WillDefAdd"; //气力防御--默认值：0
    public const string WillState = "WillState"; //气力系统状态
    /// <summary>
    /// Seven keys ending in "Inc" are mirrored by seven ending in "Mul" with the same prefixes:
    /// HPHeal, HPBeHeal, MPHeal, MPBeHeal, HPConsume, MPConsume and WillConsume. All fourteen carry
    /// a documented default of 0.
    /// </summary>
    public const string HPHealInc = "HPHealInc"; //以下状态不能治疗HP--默认值：0
    public const string HPBeHealInc = "HPBeHealInc"; //以下状态不能被治疗HP--默认值：0
    public const string MPHealInc = "MPHealInc"; //以下状态不能治疗MP--默认值：0
    public const string MPBeHealInc = "MPBeHealInc"; //以下状态不能被治疗MP--默认值：0
    public const string HPConsumeInc = "HPConsumeInc"; //以下状态不能消耗HP--默认值：0
    public const string MPConsumeInc = "MPConsumeInc"; //以下状态不能消耗MP--默认值：0
    public const string WillConsumeInc = "WillConsumeInc"; //以下状态不能消耗Will--默认值：0
    public const string HPHealMul = "HPHealMul"; //以下状态不能治疗HP--默认值：0
    public const string HPBeHealMul = "HPBeHealMul"; //以下状态不能被治疗HP--默认值：0
    public const string MPHealMul = "MPHealMul"; //以下状态不能治疗MP--默认值：0
    public const string MPBeHealMul = "MPBeHealMul"; //以下状态不能被治疗MP--默认值：0
    public const string HPConsumeMul = "HPConsumeMul"; //以下状态不能消耗HP--默认值：0
    public const string MPConsumeMul = "MPConsumeMul"; //以下状态不能消耗MP--默认值：0
    public const string WillConsumeMul = "WillConsumeMul"; //以下状态不能消耗Will--默认值：0
    public const string CantJumpAdd = "CantJumpAdd";     // 禁止跳跃-附加--默认值：0
    public const string CantJump = "CantJump";     //禁止跳跃
    public const string JumpStep = "JumpStep";     //跳跃阶段            
    public const string JumpStep1Speed = "JumpStep1Speed";  //跳跃第1阶段高度
    public const string JumpStep1SpeedAdd = "JumpStep1SpeedAdd"; //跳跃第1阶段高度-附加--默认值：0
    public const string JumpStep2Speed = "JumpStep2Speed";  //跳跃第2阶段高度
    public const string JumpStep2SpeedAdd = "JumpStep2SpeedAdd";   //跳跃第2阶段高度-附加--默认值：0
    public const string JumpSpeed = "JumpSpeed";  //跳跃速度
    public const string JumpSpeedAdd = "JumpSpeedAdd";   //跳跃速度-附加--默认值：0
    public const string CurTargetCount = "CurTargetCount"; //当前技能的作用目标数量
    public const string Stiff = "Stiff";        //硬直
    public const string HateRatio = "HateRatio";    //仇恨比
    public const string HealMul = "HealMul";    //奶妈加成      
    public const string MaxFightingCapacity = "MaxFightingCapacity"; //跟踪战力最大值
    public const string TriggerArea = "TriggerArea";   //触发区域
    /// <summary>
    /// Three short lowercase keys, one per axis. They are distinct from any uppercase spelling.
    /// </summary>
    public const string sx = "sx";                 //x轴移动方向
    public const string sy = "sy";                 //y轴移动方向
    public const string sz = "sz";                 //z轴移动方向  
    public const string Gathering = "Gathering";        //采集
    public const string ConfigID = "ConfigID";  //怪物id
    public const string VisType = "VisType";            //显示类型
    public const string RoleHide = "RoleHide";  //是否隐藏
    public const string MasterID = "MasterID";  //怪物父亲id
    public const string LastObject = "LastObject";      //上一个场景物件
    public const string LogicState = "LogicState";       // 逻辑状态
    public const string PKModel = "PKModel";     //组队pk模式
    public const string GroupPKCamp = "GroupPKCamp";      //组队pk的阵营
    public const string TeamPKCamp = "TeamPKCamp";
    /// <summary>
    /// The value carries an extra "Npc" suffix ("GroupPKGatherNpc") that the field name lacks.
    /// </summary>
    public const string GroupPKGather = "GroupPKGatherNpc"; //决定是否能够采集
    public const string PKOpponent = "PKOpponent";          // PK对手Guid
    public const string RGuid = "RGuid";        //英雄徽章
    public const string NpcName = "NpcName"; //怪物名字
    public const string SkillPoint = "SkillPoint";      //武功可用点
    public const string TotalSkillPoint = "TotalSkillPoint";         //总武功点
    public const string MaxSkillPoint = "MaxSkillPoint";         //武功点数最大值
    public const string SkillGenre = "SkillGenre";    //武功款数
    public const string Tricks = "Tricks";       //武功室的武功
    public const string GuildName = "GuildName"; //帮派名
    public const string GuildPosition = "GuildPosition"; //帮派职位
    public const string NpcState = "NpcState";//怪物自身状态的职能枚举
    public const string SummonState = "SummonState"; //召唤生物所处状态的职业枚举
    public const string CurState = "CurState"; //当前状态
    public const string SubState = "SubState"; //临时附加状态
    public const string CantMove = "CantMove";    //不能移动（区分状态机内部和外部：非状态机内部的状态应该为 0 或 1
    public const string CantMoveAdd = "CantMoveAdd";  //禁止移动-附加--默认值：0
    public const string CanBeMove = "CanBeMove";    // 可被移动
    public const string CanBeMoveAdd = "CanBeMoveAdd";  //可被移动-附加--默认值：0
    public const string CantRotate = "CantRotate";    //不能转向
    public const string CantRotateAdd = "CantRotateAdd";  //禁止转向-附加--默认值：0
    public const string CantUseSkill = "CantUseSkill";  //禁止使用技能
    public const string CantUseSkillAdd = "CantUseSkillAdd";  //禁止使用技能--默认值：0
    public const string CantUseItem = "CantUseItem";   //禁止使用道具
    public const string CantUseItemAdd = "CantUseItemAdd";   //禁止使用道具--默认值：0
    public const string Camp = "Camp"; //阵营
    public const string Force = "Force"; //势力
    public const string LeaderID = "LeaderID";                                  //队长GUID
    /// <summary>
    /// The field is named for a model change, but the key sent and compared is
    /// "TransfigurationModel".
    /// </summary>
    public const string RoleChangeModel = "TransfigurationModel";  // 化身变身
    public const string DisplayRoleTitle = "DisplayRoleTitle";  // 显示称号
    /*新增好友系统属性*/
    public const string TeacherName = "TeacherName";     //师父名字
    public const string StudentName = "StudentName";     //徒弟名字    
    /*同袍属性*/
    public const string ComradeTeamMemberCount = "ComradeTeamMemberCount"; // 同袍战队人数
    public const string ComradeTitle = "ComradeTitle"; // 同袍称号
    /// <summary>
    /// The colour is stored as one ARGB number written in decimal. Opaque red, 0xFFFF0000, becomes
    /// 4294901760. That is above int.MaxValue (2147483647), so any fully opaque colour needs an
    /// unsigned or 64-bit parse.
    /// </summary>
    public const string ComradeTitleColor = "ComradeTitleColor"; // 同袍称号颜色ARGB(decimal)

    /*中秋节烟火action隐藏其他人专用属性*/
    public const string IsLightFireworks = "IsLightFireworks";

    //专属攻击名字
    public const string ExclusiveName = "ExclusiveName";
    // 技能角标（数量）
    public const string SkillStar = "SkillStar";

    public const string Ang = "Ang"; //怒气
    public const string MaxAng = "MaxAng"; //怒气最大值
    public const string MaxAngAdd = "MaxAngAdd";//额外的怒气恢复上限

    /* 跟随婚车标识 **/
    public const string IsMarriageMarch = "IsMarriageMarch";
    /// <summary>
    /// The value uses snake_case, unlike the CamelCase property keys around it, and must be copied
    /// exactly.
    /// </summary>
    public const string automatic_combat_skills = "automatic_combat_skills"; //自动战斗技能
    /// <summary>
    /// Three keys here differ from their field names. CarryState is "CarryObject", Handtype is
    /// "HandleType" and SitDownObj is "SitDownObject".
    /// </summary>
    public const string CarryState = "CarryObject";// 拿起物体
    public const string Handtype = "HandleType";// 操作类型
    public const string SitDownMax = "SitDownMax";// 打坐人数上限
    public const string SitDownObj = "SitDownObject";// 打坐物品
    public const string PKStatus = "PKStatus";// pk状态  （1 和平、2 自由PK、3 善恶PK、4 阵营PK、9 战场PK）
    public const string EvilValue = "EvilValue";// 罪恶值
    public const string GrayStatus = "GrayStatus";// 灰名状态 (只对他人可见)
    public const string TeamProtect = "TeamProtect" ; //队伍保护
    public const string GuildProtect = "GuildProtect" ; //行会保护
    public const string AdventureBookDivision = "AdventureBookDivision";  //下面各字段是三种职业服务端同步的红点处理接口
    public const string TeamID = "TeamID"; // 剑侠宝录属性-组队成功数
    public const string GuildGuid = "GuildGuid";// 公会guid  0：表示没有公会
    /*攻城战 */
    public const string ActivityConvoyLord = "ConvoyLordGuildStatus";// 决定是否在权限表可见
    public const string ConvoyGuildName = "ConvoyGuildName";
    public const string ConvoyGuildGuid = "ConvoyGuildGuid";

    public const string ConvoyWERideRatio = "ConvoyWERideRatio";//御水术额外影响移动速度百分比
    public const string CantBeLtdLock = "CantBeLtdLock"; //禁止被锁定
    public const string HelpSkillCDBegin = "HelpSkillCDBegin";  // 公会援助技能CD开始
    public const string HelpSkillCD = "HelpSkillCD";// 公会援助技能cd总共
    public const string ShowingState = "ShowingState";// 看镜子变身外观状态
    public const string BornState = "BornState";// 出生状态

    public const string GroupID = "GroupID"; //世界boss 分组
    public const string SFCamp = "SFCamp"; //世界boss 站位
    public const string FightState = "FightState"; //世界boss 列表 战斗中
    public const string PlayerFightState = "PlayerFightState"; // 玩家战斗状态
    public const string BeAttackState = "BeAttackState"; // 玩家受击状态
    /// <summary>
    /// Despite the HP field name, the stored key is "NameColor".
    /// </summary>
    public const string HPColor  = "NameColor";//世界boss 列表 颜色标记
    public const string MaxCharge = "MaxCharge"; //充能最大值
    public const string MaxChargeAdd = "MaxChargeAdd";//额外的充能恢复上限
    public const string Charge	 = "Charge";  //充能
	public const string RedPlayerNum = "RedPlayerNum";         //红方存活人数
    public const string BluelayerNum = "BluelayerNum";       //蓝方存活人数
    public const string OccupyCamp = "OccupyCamp";     //占领方阵营
    public const string CampValue = "CampValue";    //阵营分值
    public const string WorldWarCamp = "WorldWarCamp"; //世界战阵营：红方|蓝方
    public const string WorldWarSquadType = "WorldWarSquadType"; //世界战小队类型
    public const string WorldWarReviveCount = "WorldWarReviveCount";//世界战-复活次数
    public const string WorldWarSealTarget = "WorldWarSealTarget";//世界战-封印对象GUID
    public const string WorldWarMedicineCount = "WorldWarMedicineCount";//世界战-医疗包制作数量
    public const string WorldWarWoodCount = "WorldWarWoodCount";//世界战-木材采集数量
    public const string WorldWarSealPoints = "WorldWarSealPoints";//世界战-拉锯战封印需要次数（0-3）：拉锯战封印只需要3次即可。
    public const string WorldWarSealStatus = "WorldWarSealStatus";//世界战-封印状态:是否被封印
    public const string WorldWarTrapVisual = "WorldWarTrapVisual";//世界战陷阱可视化
    public const string WorldWarChargeStatus = "WorldWarChargeStatus";//世界战-充能状态:是否被扫除
    public const string WorldWarChargePoints = "WorldWarChargePoints";//世界战-充能积分:已被击杀次数
    public const string WorldWarChargeTarget = "WorldWarChargeTarget";//世界战-充能对象GUID
    public const string WorldWarPKFlag = "WorldWarPKFlag";//世界战-PK开关
    //小雷剑客武器ID
    public const string WeaponID = "WeaponID";
    //所属玩家GUID
    public const string ExclusiveGUID = "ExclusiveGUID";
    //设置不可移动空气墙
    public const string AirWall = "AirWall";
    //设置势力状态
    public const string ForceState = "ForceState";

    public const string QuestRecord = "QuestRecord";// 任务属性 
    public const string QuestCriteriaRecord = "QuestCriteriaRecord"; // 任务完成进度属性
    public const string LoopQuestRecord = "LoopQuestRecord"; // 循环任务进行状态表
    public const string CanLoopQuestRecord = "LoopQuestCanAcceptRecord"; // 循环任务可接表
    public const string QuestAcceptRecord = "QuestAcceptRecord"; // 已接任务表
    public const string QuestRedPointRemoveRecord = "QuestRedPointRemoveRecord"; //任务红点移除表

	//货币属性
    public const string CapitalRecord = "capital_rec";
    /// <summary>
    /// Record keys mix two styles. Snake_case names end in "_rec" or "_record" (capital_rec,
    /// buff_rec, vip_record), and CamelCase names end in "Record" or "Rec". A lookup must use the
    /// exact spelling held here.
    /// </summary>
    public const string BuffRecord = "buff_rec";//状态属性
    public const string AttachRecord = "attach_rec";//附加属性
	public const string Equip_Enchant_Record = "equip_enchant_rec";//装备附魔属性
    public const string SkillColumnRecord = "SkillColumnRecord";
    public const string PartnerSkillColumnRecord = "PartnerSkillColumnRecord";
    public const string CoolDownRecord = "cool_down_rec";  //技能cd属性
    public const string SmallFightSkillRecord = "small_fight_skill_rec"; //战斗栏技能属性
    public const string DamageAbsorbRecord = "damage_absorb_rec"; //吸收护盾属性
    public const string NinjaDelegaActivtiyRecord = "ninja_delega_activity_rec";
    public const string NinjaDelegaAwardRecord = "ninja_activity_award_rec";
    public const string SkillGenreRecord = "skill_genre_record";   //武功款数         
    public const string SkillPointRecord = "skill_point_record";  //武学的加点   
    public const string RedPointRec = "RedPointRec";   //红点属性
    /// <summary>
    /// Both guide records carry a "Function" prefix in their values that the field names leave out.
    /// </summary>
    public const string GuideFinishRec = "FunctionGuideFinishRec";   //引导完成属性
    public const string GuideTriggerRec = "FunctionGuideTriggerRec";   //引导触发属性
    /// <summary>
    /// The field says Task, but the record key is "QuestFinishRecord", in the Quest naming family.
    /// </summary>
    public const string TaskFinishRec = "QuestFinishRecord";   //任务完成情况
    public const string TeamPKPersonalAwardRec = "TeamPKPersonalAwardRec";   //组队bg个人阶段奖励属性
    /// <summary>
    /// Short field-to-value mappings: FunctionSwitchRec is "switch_rec" and VipRec is "vip_record".
    /// </summary>
    public const string FunctionSwitchRec = "switch_rec";  //功能开关属性
    public const string VipRec = "vip_record";  //VIP等级属性
    public const string SitDownRec = "sit_down_rec"; //角色坐下上下限
	
	public const string QuestFlowNpcRecord = "QuestFlowNpcRecord";  
    public const string KillLordSceneRec = "KillLordSceneRec";  
    public const string QuestRandomTORFNpcRec = "QuestRandomTORFNpcRec";  
    public const string AdventureBookProxyRec = "AdventureBookProxyRec";  

    public const string FightBackRec = "fight_back_rec"; //场景中别人还手属性
    /// <summary>
    /// JoinGroupRecord maps to "team_rec". RequestRecord on the next line maps to
    /// "BeRequestRecord".
    /// </summary>
    public const string JoinGroupRecord = "team_rec"; //组队记录
    public const string RequestRecord = "BeRequestRecord"; //请求记录

    public const string GuildAuctionRedPointRec = "guild_auction_redpoint_rec"; //公会竞拍红点
    public const string QuestWhiteEyeRecord = "QuestWhiteEyeRecord"; //白眼狼任务成就

    public const string WorldWarRedPointRec = "WorldWarRedPointRec";   //世界战红点
    public const string WorldWarSealMemberRec = "WorldWarSealMemberRec"; //世界战封印队长分享的成员队列
    public const string WorldWarChargeMemberRec = "WorldWarChargeMemberRec"; //世界战充能队长分享的成员队列

    /// <summary>
    /// Viewport IDs are numbers held as strings ("1", "2", "6", "7", "40", "43"), so they compare
    /// as text. "40" matches only "40", not "040" or the integer 40.
    /// </summary>
    public const string VIEWPORT_EQUIP = "1";   //进阶属性
    public const string VIEWPORT_TOOL_BOX = "2"; //道具属性
    public const string VIEWPORT_PARTNER = "6"; //伙伴属性
    public const string VIEWPORT_TEMP_TOOL_BOX = "7"; //临时道具属性
    public const string VIEWPORT_SKILL = "40";//武学技能属性
    public const string VIEWPORT_ANGER = "43"; //武功怒气属性

    //注入自定义参数
    public const string Stunt_Param = "Stunt_Param"; //技能参数
    /// <summary>
    /// Stunt_Param and Will_Param share the same trailing description but are distinct keys.
    /// </summary>
    public const string Will_Param = "Will_Param"; //技能参数

    public const string LockFrame = "LockFrame"; //缓存帧数

    public const string SkillCD = "SkillCD"; //技能CD

    public const string DashMaxDistance = "DashMaxDistance"; //闪避最大距离 

    public const string DashCD = "DashCD"; //闪避CD

    public const string BasicCriDamageRatio = "BasicCriDamageRatio"; //暴击额外加成基于基础伤害的倍率

    public const string DefReduceRatioA = "DefReduceRatioA"; //由于对方防御对MainProperty造成的减少比例

    public const string DefReduceRatioB = "DefReduceRatioB"; //由于对方防御对AttributeAll造成的减少比例
    /// <summary>
    /// Four groups use the suffixes 1 to 3 (DodgeStaticRatio, CriStaticRatio, FPSuppressRatio,
    /// DamageAddRatio). A key formed from one of these prefixes plus an index names a constant here
    /// only for 1, 2 and 3.
    /// </summary>
    public const string DodgeStaticRatio1 = "DodgeStaticRatio1"; //闪避静态影响比例
    public const string DodgeStaticRatio2 = "DodgeStaticRatio2"; //闪避静态影响比例
    public const string DodgeStaticRatio3 = "DodgeStaticRatio3"; //闪避静态影响比例

    public const string CriStaticRatio1 = "CriStaticRatio1"; //内功加成静态影响比例
    public const string CriStaticRatio2 = "CriStaticRatio2"; //内功加成静态影响比例
    public const string CriStaticRatio3 = "CriStaticRatio3"; //内功加成静态影响比例

    public const string FPSuppressRatio1 = "FPSuppressRatio1"; //内功差值的侦等衰减比例
    public const string FPSuppressRatio2 = "FPSuppressRatio2"; //内功差值的侦等衰减比例
    public const string FPSuppressRatio3 = "FPSuppressRatio3"; //内功差值的侦等衰减比例

    public const string DamageAddRatio1 = "DamageAddRatio1"; //克制关系伤害加成比例
    public const string DamageAddRatio2 = "DamageAddRatio2"; //克制关系伤害加成比例
    public const string DamageAddRatio3 = "DamageAddRatio3"; //克制关系伤害加成比例

    /// <summary>
    /// Global caps for crit and dodge are named separately from the per-object Cri and Dodge stat
    /// keys above.
    /// </summary>
    public const string CriticalLimit = "CriticalLimit"; //暴击全局上限
    public const string DodgeLimit = "DodgeLimit"; //闪避全局上限

    public const string UpdateSkillOnekey = "UpdateSkillOnekey"; //重置技能加点返还材料
    public const string MeaningSkilllocation = "MeaningSkilllocation"; //意义武功位置
    public const string ActivityValueMax = "ActivityValueMax"; //活跃上限

    public const string ResetSkillConsumeItem = "ResetSkillConsumeItem"; //重置技能加点消耗金钱
    /// <summary>
    /// Keys of the red and blue medicine cooldowns among the skill cooldowns of JoyStickPanel.
    /// </summary>
    public const long RED_ITEM = 9999998;
    /// <summary>
    /// BLUE_ITEM is RED_ITEM plus one. Both, 9999998 and 9999999, lie outside the item range 7000
    /// to 8000 and the skill range 20000000 to 30000000 given by COOL_DOWN_MODE.
    /// </summary>
    public const long BLUE_ITEM = 9999999;
    public const string FiveCirclesFunctionOpenLevel = "FiveCirclesFunctionOpenLevel"; //五环功能开启等级
    public const string FiveCirclesHelpNoobNeedLevel = "FiveCirclesHelpNoobNeedLevel"; //五环捏脸需要等级
    public const string FiveCirclesDefaultRefuseTime = "FiveCirclesDefaultRefuseTime"; //五环询问任务是否接受时间
    public const string FiveCirclesNoticeBaishiTime = "FiveCirclesNoticeBaishiTime"; //五环出师提醒时间
    public const string FiveCirclesNoticeFriendTime = "FiveCirclesNoticeFriendTime"; //五环成为友人提醒时间
    public const string StoryNpcAlphaDistance = "StoryNpcAlphaDistance"; //剧情NPC淡入淡出距离

    //本地  SA
    public const long FireNpcConfig = 69901032;
    /// <summary>
    /// Both are long IDs defined locally on the client. They are compared as numbers, not looked up
    /// as string keys like the properties above.
    /// </summary>
    public const long DiffcultChapterID = 70201001;

    /// <summary>
    /// Colour presets built with Unity's three-argument Color constructor, which sets alpha to 1,
    /// so every preset is opaque.
    /// </summary>
    public class RGBColorDef
    {
        /// <summary>
        /// These are public static fields, not readonly. An assignment anywhere changes the colour
        /// seen by every later reader for the rest of the session.
        /// </summary>
        public static Color TeammateWhite = new Color(1.0f,1.0f,1.0f);  
        public static Color TeammateGreen = new Color(0.0f, 0.0f, 0.0f);   
        public static Color TeammateBlue = new Color(0.0f, 0.0f, 1.0f);   
        public static Color TeammatePurple = new Color(0.0f,  0.0f,  0.0f);   
        public static Color TeammateOrange = new Color(1.0f,  0.0f,  0.0f);     
    }

    public class ColorDef
    {
        /// <summary>
        /// These two values have eight hex digits after '#', the last two being alpha FF. The
        /// trailing comments repeat only the RGB part.
        /// </summary>
        public const string MainLeftPanel_Select = "#B6B0A2FF"; //B6B0A2
        public const string MainLeftPanel_UnSelect = "#FFF0B6FF"; //FFF0B6
        public const string CopyLevelInfoPanel_Pass = "#207000FF";
        public const string CopyLevelInfoPanel_UnPass = "323232FF";
        /// <summary>
        /// The two group-item colours have six hex digits and no alpha part.
        /// </summary>
        public const string GroupItemPanel_Online = "#c3ff00";
        public const string GroupItemPanel_Offline = "#4D4D4D";
    }

    /// <summary>
    /// Meessage Box Data.
    /// </summary>
    public class MessageBoxPanelData
    {
        /// <summary>
        /// The payload for a message box. msg_type selects the box kind (see PopType), while
        /// msg_info and msg_title carry the body and heading text.
        /// </summary>
        public int msg_type;
        public string msg_info;
        public string msg_title;
        /// <summary>
        /// Typed as System.Object, so any value-type argument stored here is boxed, and the
        /// receiver must cast it back to its original type.
        /// </summary>
        public System.Object msg_arg;
        public GameObjectDelegate msg_ok_call = null;
        public GameObjectDelegate msg_cancel_call = null;

        /// <summary>
        /// msg_type values: 2 is the common confirm box, the one JoyStickPanel opens to quit.
        /// </summary>
        public static class PopType
        {
            public const int COMMON_POP = 2;
        }

        /// <summary>
        /// The only constructor, so every instance sets all six fields from its arguments. Either
        /// callback can be passed as null, which leaves that field null.
        /// </summary>
        public MessageBoxPanelData(int msg_type, string msg_info,
            string msg_title, System.Object msg_arg, GameObjectDelegate msg_ok_call,
            GameObjectDelegate msg_cancel_call)
        {
            this.msg_type = msg_type;
            this.msg_info = msg_info;
            this.msg_title = msg_title;
            this.msg_arg = msg_arg;
            this.msg_ok_call = msg_ok_call;
            this.msg_cancel_call = msg_cancel_call;
        }
    }

    // 战斗栏数据
    public class SmallFightSkillData
    {
        /// <summary>
        /// Holds one fight-bar slot. It has only a parameterless constructor, so skillID, useCount
        /// and index all start at 0 until assigned.
        /// </summary>
        public long skillID;
        public int useCount;
        public int index;

        public SmallFightSkillData()
        {
        }
    }

    /// <summary>
    /// Values run 0 to 8 with no gaps. AI_RECUPERATE is the only member without the AI_STATE_
    /// prefix.
    /// </summary>
    public enum AI_STATE_MODE
    {
        AI_STATE_BORN		= 0,
        AI_STATE_PATROL		= 1,
        AI_STATE_FIGHT		= 2,
        AI_STATE_BACK		= 3,
        AI_STATE_DIED		= 4,
        AI_STATE_FOLLOW		= 5,
        AI_STATE_ESCAPE		= 6,
        AI_RECUPERATE		= 7,//加血 回魔 回怒气的功能状态
        AI_STATE_ALERT      = 8,//警戒状态
    }

    //武林大会阵营	
    public enum E_WORLD_WAR_CAMP
    {
        /// <summary>
        /// Zero is NONE, so an unset field or default(E_WORLD_WAR_CAMP) means no camp. Red is 1 and
        /// blue is 2.
        /// </summary>
        WORLD_WAR_CAMP_NONE = 0,
        WORLD_WAR_CAMP_RED = 1,
        WORLD_WAR_CAMP_BLUE = 2,
    }

    //战场小队类型    
    public enum E_WORLD_WAR_SQUAD_TYPE
    {
        /// <summary>
        /// Zero is the plain squad type, which is also the default value of an unset field.
        /// </summary>
        WORLD_WAR_SQUAD_TYPE_NONE = 0,     //小队
        WORLD_WAR_SQUAD_TYPE_FEEL = 1,    //感知小队
        WORLD_WAR_SQUAD_TYPE_MEDICAL = 2,     //医疗小队
        WORLD_WAR_SQUAD_TYPE_SEAL = 3,     //封印小队
        WORLD_WAR_SQUAD_TYPE_RAID = 4,     //扫除小队
    }

    //世界战-陷阱可见状态
    public enum E_WORLD_WAR_TRAP_VISUAL
    {
        /// <summary>
        /// A two-state enum where 0 (NO) is the default and 1 marks the trap as visible.
        /// </summary>
        WORLD_WAR_TRAP_VISUAL_NO = 0,     //不可见
        WORLD_WAR_TRAP_VISUAL_YES = 1,    //可见
    }

    //本地定义 下面客户端的C#常量序号必须客户端连续，才能顺序势查找，请勿擅自调整
    public enum FindPathType//寻路类型 
    {
        /// <summary>
        /// The values currently run 0 to 11 without gaps. Keeping the sequence contiguous, as the
        /// comment above requires, means a new kind takes 12.
        /// </summary>
        FindPathType_None = 0,       //无
        FindPathType_Quest = 1,      //任务寻路
        FindPathType_Copy = 2,       //副本寻路
        FindPathType_Follow = 3,     //跟随任务寻路
        FindPathType_Daily = 4,      //日常任务寻路
        FindPathType_Talk = 5,       //对话寻路
        FindPathType_Reach_Open_Panel = 6,       //打开脸达随机传送一次
        FindPathType_Auto_Fight = 7,    //一键寻路
        FindPathType_Follow_Npc = 8,    //追踪
        FindPathType_Follow_BigWorld = 9, //岛屿之间跨场景寻路
        FindPathType_QTE = 10, //QTE动画
        FindPathType_Follow_Lord = 11,//攻城战跟踪路径
    }


    public enum FriendSubMsg
    {
        /// <summary>
        /// Values start at 1 and run to 38 with no 0 member. default(FriendSubMsg) is 0, which
        /// Enum.IsDefined reports as undefined.
        /// </summary>
        REQUESTTYPE_JOIN_SINGLEPLAYER = 1,        //邀请加入单人聊天室
        REQUESTTYPE_EXCHANGE = 2,        //交易邀请
        REQUESTTYPE_GUILD	= 3,         //帮派邀请
        REQUESTTYPE_FRIEND	= 4,         //好友邀请
        REQUESTTYPE_BLACKLIST	= 5,         //黑名单邀请
        REQUESTTYPE_ACTION	= 6,         //交互邀请
        REQUESTTYPE_INVITE_STUTDENT	= 7,         //徒弟邀请
        REQUESTTYPE_INVITE_TEACHER	= 8,         //师父邀请
        REQUESTTYPE_FREE_TEACHRELATION	= 9,         //友人关系请求
        REQUESTTYPE_MARRIAGE	= 10,           //结婚请求
        REQUESTTYPE_DIVORCMENT	= 11,       //离婚请求
        REQUESTTYPE_CLIECKNEWS	= 12,       //点击主界面新闻系统
        REQUESTTYPE_CORPS	= 13,     //申请入队
        REQUESTTYPE_TRANS_TOOL	= 14,    //表情传送道具请求
        REQUESTTYPE_CHALLENGE	= 15,     //抽奖请求
        REQUESTTYPE_INVITE_SINGLEPLAYER	= 16, //邀请加入单人组队
        REQUESTTYPE_INVITE_SMALLTEAM = 17, //邀请加入小队请求
        REQUESTTYPE_JOIN_LARGETEAM   = 18, //邀请加入大队请求
        REQUESTTYPE_RANK_CHALLENGE	= 19,     //排行榜挑战
        REQUESTTYPE_LIFE_JOB_SHARE	= 20,   //生活技能的物品分享
        REQUESTTYPE_GET_ON_BATTLERCARRIER	= 21, //搭乘飞空艇
        REQUESTTYPE_INVITEBC	= 22, //邀请乘坐飞空艇
        REQUESTTYPE_DUEL	= 23,         //决斗请求
        REQUESTTYPE_GET_ON_MOUNT = 24, //搭乘马车
        REQUESTTYPE_INVITE_MOUNT	= 25, //邀请上马车
        REQUESTTYPE_INVITE_CHATROOM	= 26, //邀请加入多人聊天室
        REQUESTTYPE_INVITE_ENTER_CLONE	= 27, //邀请进入副本
        REQUESTTYPE_INVITE_ARENATEAM = 28, //邀请拟战
        REQUESTTYPE_GUILD_RELATION	= 29, //申请联盟
        REQUESTTYPE_JOIN_CAMPWAR	= 30,    //加入阵营战
        REQUESTTYPE_DELETE_FRIEND	= 31,  //邀请删除好友
        REQUESTTYPE_JOIN_TEAM	= 32,  //申请加入队伍
        REQUESTTYPE_INVITE_TEAM	= 33,  //申请邀请队伍
        REQUESTTYPE_TEAM_FALLIN	= 34,  //队伍集合
        REQUESTTYPE_INVITE_GUILD	= 35,  //邀请加入帮派
        REQUESTTYPE_DELETE_TEACHER= 36, //请求删除与老师的师徒关系（师傅和徒弟都可以删除摧对方)
        REQUESTTYPE_DELETE_STUDENT= 37, //请求删除与徒弟的师徒关系（与老师的功能一样）
        REQUESTTYPE_TEAM_INVITECREATETEAM = 38, //邀请加入同步创建队伍
    };

    public enum JUMP_STEP_MODE
    {
        /// <summary>
        /// Three steps, 0 to 2. STEP_0 is also the default of an unset field.
        /// </summary>
        STEP_0 = 0,
        STEP_1 = 1,
        STEP_2 = 2
    }

    public enum MOTION_MODE
    {
        /// <summary>
        /// Basic modes take the small values 0 to 10. The extended modes below sit in 256-wide
        /// segments.
        /// </summary>
        MMODE_STOP = 0, //静止
        MMODE_MOTION = 1, //移动
        MMODE_JUMP = 2, //原地跳跃
        MMODE_JUMPTO = 3, //定位跳跃
        MMODE_FLY = 4, //飞行
        MMODE_SWIM = 5, //游泳
        MMODE_DRIFT = 6, //漂浮
        MMODE_CLIMB = 7, //攀爬
        MMODE_SLIDE = 8, //滑步
        MMODE_SINK = 9, //浸没
        MMODE_LOCATE = 10, //强制落地
        /// <summary>
        /// Each extended value is a multiple of 256 plus a low byte. 6401 = 25*256 + 1 and 6657 =
        /// 26*256 + 1, stepping by 256 per member up to 12801 = 50*256 + 1. The next unused segment
        /// starts at 51*256 = 13056.
        /// </summary>
        MMODE_MOTION_HITBACK = 6401,    //被攻击后退
        MMODE_MOTION_HITAIR = 6657, //击飞
        MMODE_MOTION_HITGROUND = 6913, //击倒
        MMODE_MOTION_SPRINT = 7169, //冲刺浮空
        MMODE_MOTION_DEAD = 7425, //死亡
        MMODE_MOTION_MOVE_NO_ROTATION = 7681, //移动不转向
        MMODE_MOTION_ROTATION = 7937, //游戏中不可见，指转向
        MMODE_MOTION_DASH = 8193, //游戏中不可见，指闪现
        MMODE_MOTION_PASSIVE = 8449, //被动浮空
        MMODE_MOTION_DRAG = 8705, //气力拉扯
        MMODE_MOTION_ATKMOVE1 = 8961, //移动攻击1
        MMODE_MOTION_ATKMOVE2 = 9217, //移动攻击2
        MMODE_MOTION_ATKMOVE3 = 9473, //移动攻击3
        MMODE_MOTION_ATKMOVE4 = 9729, //移动攻击4
        MMODE_MOTION_ATKMOVE5 = 9985, //移动攻击5
        MMODE_MOTION_ATKMOVE6 = 10241, //移动攻击6
        MMODE_MOTION_ATKMOVE7 = 10497, //移动攻击7
        MMODE_MOTION_ATKMOVE8 = 10753, //移动攻击8
        /// <summary>
        /// Here the low byte is 0 (11008 = 43*256), as it also is for CARRYSTOP, STRIKE_SKILL_STOP
        /// and COMPEL_STOP. Every other extended member has low byte 1.
        /// </summary>
        MMODE_MOTION_ATKSTOP = 11008, //静止攻击
        MMODE_MOTION_CARRYMOVE = 11265, //持有物移动
        MMODE_MOTION_CARRYSTOP =  11520, //持有物静止
        MMODE_MOTION_FIGHT_HOVER = 11777, //战斗悬停
        MMODE_MOTION_STRIKE_SKILL_STOP = 12032, //受击方技能静止
        MMODE_MOTION_SPURT  = 12289, //迸发
        MMODE_MOTION_COMPEL_STOP = 12544, //击飞强制中断
        MMODE_MOTION_ROTATION_IMA = 12801, //实时转向，转向不能作为状态存在，只能作为叠加属性，MASK 0x0001占位
        //预留数量 MMODE_MOTION_WHOLE-MMODE_MOTION上部为 256,即每个预留段区间为256，并且MMODE_MOTION数值高位要对齐
        //任何预留的0-256区间必须要先往子界面追加枚举（没有也要加空项）
    }


    public enum NpcHandleType //和NPC行为相关，由服务器下行下来的
    {
        /// <summary>
        /// Each value is a distinct power of two, so several can be combined with bitwise OR and
        /// tested with AND. For example, CAN_CLICK | CAN_GATHER = 0x4 | 0x10 = 0x14 = 20. The enum
        /// has no [Flags] attribute, so ToString on such a combination gives "20" rather than the
        /// member names.
        /// </summary>
        EVENT_NPC_HANDLE_CAN_PICK_UP = 0x1,
        EVENT_NPC_HANDLE_CAN_PUSH = 0x2,
        EVENT_NPC_HANDLE_CAN_CLICK = 0x4,
        EVENT_NPC_HANDLE_CAN_BE_DAMAGE = 0x8,
        EVENT_NPC_HANDLE_CAN_GATHER = 0x10,
        EVENT_NPC_HANDLE_CAN_TALKDETECTION = 0x20,
        EVENT_NPC_HANDLE_CAN_SITDOWN = 0x40, //坐下 NPC
        EVENT_NPC_HANDLE_CAN_FIRE = 0x80, //烤火 NPC
    }

    public enum COOL_DOWN_MODE
    {
        /// <summary>
        /// Two ID ranges, each with a BEGIN and END bound: item cooldowns span 7000 to 8000 (1000
        /// wide) and skill cooldowns 20000000 to 30000000 (ten million wide). Whether END itself
        /// counts as inside its range is decided by the code that checks it.
        /// </summary>
        COOLDOWN_ITEM_BEGIN  = 7000,   
        COOLDOWN_ITEM_END = 8000,
        COOLDOWN_SKILL_BEGIN = 20000000, 
        COOLDOWN_SKILL_END =30000000,
    }
}
