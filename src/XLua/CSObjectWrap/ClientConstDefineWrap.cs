/*
 * Exposes the ClientConstDefine type to Lua through xLua. __Register builds a class table holding
 * fixed constants, and __CreateInstance is the constructor callback that the table uses.
 * Registration first gets the translator bound to the given Lua state. It then registers an
 * instance side with no methods or properties, opens the class side, writes 320 key/value entries
 * into it at one fixed stack index, and closes it. Nearly every entry maps a key to a string,
 * sometimes the same text as the key and sometimes a different name. Two entries map to long
 * values, so Lua scripts read every constant as ClientConstDefine.Key instead of spelling the
 * value out.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static registration and creation code. Neither method keeps state between calls:
    /// each one looks the translator up again from the Lua state pointer it is given.
    /// </summary>
    public class ClientConstDefineWrap
    {
        /// <summary>
        /// Does nothing. Registration and object creation both go through the static members, so no
        /// instance of this wrapper is ever needed.
        /// </summary>
        public ClientConstDefineWrap()
        {
        }
        public static void __Register(System.IntPtr L)
        {
            // The translator belongs to this Lua state. The registration helpers use it to push
            // values and map the type, so L must be a state the pool already knows about.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);          
            System.Type type = typeof(ClientConstDefine);
            // The four zero counts for methods, getters, setters and metamethods mean a
            // ClientConstDefine pushed to Lua carries no callable members or readable properties.
            // That includes the one __CreateInstance returns. The null arrays handed to
            // EndObjectRegister line up with those zeros.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            
            // Opens the class table and installs __CreateInstance as its constructor, so a Lua
            // call of ClientConstDefine() reaches that method. The 321 is the class field count
            // handed to xLua ahead of the entries below; revisit it whenever entries are added or
            // removed. The two zeros declare no static getters or setters, so each constant is
            // stored as a plain value and reading it does not call back into C#.
            Utils.BeginClassRegister(type, L, __CreateInstance, 321, 0, 0);
            
            // Each call stores a value under a Lua field name. The -4 counts down from the stack
            // top to the table opened by BeginClassRegister. Because every call reuses the same
            // -4, each one must leave the stack height unchanged, or later entries would land in
            // another slot. Example: reading ClientConstDefine.Name in Lua yields the string
            // "Name".
            Utils.RegisterObject(L, translator, -4, "Name", "Name");
            Utils.RegisterObject(L, translator, -4, "Level", "Level");
            Utils.RegisterObject(L, translator, -4, "Job", "Job");
            Utils.RegisterObject(L, translator, -4, "Sex", "Sex");
            Utils.RegisterObject(L, translator, -4, "Resource", "Resource");
            Utils.RegisterObject(L, translator, -4, "MaxHp", "MaxHp");
            Utils.RegisterObject(L, translator, -4, "Hp", "Hp");
            Utils.RegisterObject(L, translator, -4, "MaxMp", "MaxMp");
            Utils.RegisterObject(L, translator, -4, "Mp", "Mp");
            Utils.RegisterObject(L, translator, -4, "StaminaValue", "StaminaValue");
            Utils.RegisterObject(L, translator, -4, "MaxStaminaAdd", "MaxStaminaAdd");
            Utils.RegisterObject(L, translator, -4, "MaxStamina", "MaxStamina");
            Utils.RegisterObject(L, translator, -4, "Stamina", "Stamina");
            Utils.RegisterObject(L, translator, -4, "Sword", "Sword");
            Utils.RegisterObject(L, translator, -4, "FightingCapacity", "FightingCapacity");
            Utils.RegisterObject(L, translator, -4, "MoveSpeed", "MoveSpeed");
            Utils.RegisterObject(L, translator, -4, "WalkSpeed", "WalkSpeed");
            Utils.RegisterObject(L, translator, -4, "WalkSpeedAdd", "WalkSpeedAdd");
            Utils.RegisterObject(L, translator, -4, "RunSpeedAdd", "RunSpeedAdd");
            Utils.RegisterObject(L, translator, -4, "RunSpeed", "RunSpeed");
            Utils.RegisterObject(L, translator, -4, "AtkSpeed", "AtkSpeed");
            Utils.RegisterObject(L, translator, -4, "Str", "Str");
            Utils.RegisterObject(L, translator, -4, "Dex", "Dex");
            Utils.RegisterObject(L, translator, -4, "Int", "Int");
            Utils.RegisterObject(L, translator, -4, "Vit", "Vit");
            // Key and value differ here: ClientConstDefine.Follow yields "TeamFollowRGUID".
            // Searching scripts for the key will not find code that uses that string literally,
            // and renaming either side changes what scripts see.
            Utils.RegisterObject(L, translator, -4, "Follow", "TeamFollowRGUID");
            Utils.RegisterObject(L, translator, -4, "ConvoyLordFollow", "ConvoyLordFollow");
            Utils.RegisterObject(L, translator, -4, "ExcluOtherGUID", "ExcluOtherGUID");
            Utils.RegisterObject(L, translator, -4, "Dead", "Dead");
            // These three values are lower case while their keys are capitalised. Lua string
            // equality is case-sensitive, so ClientConstDefine.Clothing equals "clothing" but not
            // "Clothing".
            Utils.RegisterObject(L, translator, -4, "Clothing", "clothing");
            Utils.RegisterObject(L, translator, -4, "Jewelry", "jewelry");
            Utils.RegisterObject(L, translator, -4, "Tailor", "tailor");
            Utils.RegisterObject(L, translator, -4, "Initiative", "Initiative");
            // Another key whose value is longer than the key: ClientConstDefine.Chuangong yields
            // "ChuangongStatus".
            Utils.RegisterObject(L, translator, -4, "Chuangong", "ChuangongStatus");
            Utils.RegisterObject(L, translator, -4, "ActionState", "ActionState");
            Utils.RegisterObject(L, translator, -4, "WorldSpackTimes", "WorldSpackTimes");
            Utils.RegisterObject(L, translator, -4, "NpcType", "NpcType");
            Utils.RegisterObject(L, translator, -4, "WillRecoverTime", "WillRecoverTime");
            Utils.RegisterObject(L, translator, -4, "MaxWillAdd", "MaxWillAdd");
            Utils.RegisterObject(L, translator, -4, "MaxHpAdd", "MaxHpAdd");
            Utils.RegisterObject(L, translator, -4, "MaxMpAdd", "MaxMpAdd");
            Utils.RegisterObject(L, translator, -4, "HpRatio", "HpRatio");
            Utils.RegisterObject(L, translator, -4, "MpRatio", "MpRatio");
            Utils.RegisterObject(L, translator, -4, "HPUpSpeed", "HPUpSpeed");
            Utils.RegisterObject(L, translator, -4, "MPUpSpeed", "MPUpSpeed");
            Utils.RegisterObject(L, translator, -4, "WillUpSpeed", "WillUpSpeed");
            Utils.RegisterObject(L, translator, -4, "HPUpSpeedAdd", "HPUpSpeedAdd");
            Utils.RegisterObject(L, translator, -4, "MPUpSpeedAdd", "MPUpSpeedAdd");
            Utils.RegisterObject(L, translator, -4, "WillUpSpeedAdd", "WillUpSpeedAdd");
            Utils.RegisterObject(L, translator, -4, "MaxWill", "MaxWill");
            Utils.RegisterObject(L, translator, -4, "Will", "Will");
            Utils.RegisterObject(L, translator, -4, "Atk", "Atk");
            Utils.RegisterObject(L, translator, -4, "AtkAdd", "AtkAdd");
            Utils.RegisterObject(L, translator, -4, "Def", "Def");
            Utils.RegisterObject(L, translator, -4, "DefAdd", "DefAdd");
            Utils.RegisterObject(L, translator, -4, "Penetrate", "Penetrate");
            Utils.RegisterObject(L, translator, -4, "PenetrateAdd", "PenetrateAdd");
            Utils.RegisterObject(L, translator, -4, "Penetpercent", "Penetpercent");
            Utils.RegisterObject(L, translator, -4, "PenetpercentAdd", "PenetpercentAdd");
            Utils.RegisterObject(L, translator, -4, "Dodge", "Dodge");
            Utils.RegisterObject(L, translator, -4, "DodgeAdd", "DodgeAdd");
            Utils.RegisterObject(L, translator, -4, "Hit", "Hit");
            Utils.RegisterObject(L, translator, -4, "HitAdd", "HitAdd");
            Utils.RegisterObject(L, translator, -4, "Cri", "Cri");
            Utils.RegisterObject(L, translator, -4, "CritAdd", "CritAdd");
            Utils.RegisterObject(L, translator, -4, "CritMul", "CritMul");
            Utils.RegisterObject(L, translator, -4, "CritMulAdd", "CritMulAdd");
            Utils.RegisterObject(L, translator, -4, "CriDef", "CriDef");
            Utils.RegisterObject(L, translator, -4, "CriDefAdd", "CriDefAdd");
            Utils.RegisterObject(L, translator, -4, "RIAtk", "RIAtk");
            Utils.RegisterObject(L, translator, -4, "RIAtkAdd", "RIAtkAdd");
            Utils.RegisterObject(L, translator, -4, "WindAtk", "WindAtk");
            Utils.RegisterObject(L, translator, -4, "ThunderAtk", "ThunderAtk");
            Utils.RegisterObject(L, translator, -4, "SoilAtk", "SoilAtk");
            Utils.RegisterObject(L, translator, -4, "WaterAtk", "WaterAtk");
            Utils.RegisterObject(L, translator, -4, "FireAtk", "FireAtk");
            Utils.RegisterObject(L, translator, -4, "WindAtkAdd", "WindAtkAdd");
            Utils.RegisterObject(L, translator, -4, "ThunderAtkAdd", "ThunderAtkAdd");
            Utils.RegisterObject(L, translator, -4, "SoilAtkAdd", "SoilAtkAdd");
            Utils.RegisterObject(L, translator, -4, "WaterAtkAdd", "WaterAtkAdd");
            Utils.RegisterObject(L, translator, -4, "FireAtkAdd", "FireAtkAdd");
            Utils.RegisterObject(L, translator, -4, "WindDef", "WindDef");
            Utils.RegisterObject(L, translator, -4, "ThunderDef", "ThunderDef");
            Utils.RegisterObject(L, translator, -4, "SoilDef", "SoilDef");
            Utils.RegisterObject(L, translator, -4, "WaterDef", "WaterDef");
            Utils.RegisterObject(L, translator, -4, "FireDef", "FireDef");
            Utils.RegisterObject(L, translator, -4, "WindDefAdd", "WindDef");
            Utils.RegisterObject(L, translator, -4, "ThunderDefAdd", "ThunderDef");
            Utils.RegisterObject(L, translator, -4, "SoilDefAdd", "SoilDef");
            Utils.RegisterObject(L, translator, -4, "WaterDefAdd", "WaterDef");
            Utils.RegisterObject(L, translator, -4, "FireDefAdd", "FireDef");
            Utils.RegisterObject(L, translator, -4, "FinalAtk", "FinalAtk");
            Utils.RegisterObject(L, translator, -4, "FinalAtkAdd", "FinalAtkAdd");
            Utils.RegisterObject(L, translator, -4, "FinalDef", "FinalDef");
            Utils.RegisterObject(L, translator, -4, "FinalDefAdd", "FinalDefAdd");
            Utils.RegisterObject(L, translator, -4, "StunAtk", "StunAtk");
            Utils.RegisterObject(L, translator, -4, "StunAtkAdd", "StunAtkAdd");
            Utils.RegisterObject(L, translator, -4, "StunDef", "StunDef");
            Utils.RegisterObject(L, translator, -4, "StunDefAdd", "StunDefAdd");
            Utils.RegisterObject(L, translator, -4, "WillAtk", "WillAtk");
            Utils.RegisterObject(L, translator, -4, "WillAtkAdd", "WillAtkAdd");
            Utils.RegisterObject(L, translator, -4, "WillDef", "WillDef");
            Utils.RegisterObject(L, translator, -4, "WillDefAdd", "WillDefAdd");
            Utils.RegisterObject(L, translator, -4, "WillState", "WillState");
            Utils.RegisterObject(L, translator, -4, "HPHealInc", "HPHealInc");
            Utils.RegisterObject(L, translator, -4, "HPBeHealInc", "HPBeHealInc");
            Utils.RegisterObject(L, translator, -4, "MPHealInc", "MPHealInc");
            Utils.RegisterObject(L, translator, -4, "MPBeHealInc", "MPBeHealInc");
            Utils.RegisterObject(L, translator, -4, "HPConsumeInc", "HPConsumeInc");
            Utils.RegisterObject(L, translator, -4, "MPConsumeInc", "MPConsumeInc");
            Utils.RegisterObject(L, translator, -4, "WillConsumeInc", "WillConsumeInc");
            Utils.RegisterObject(L, translator, -4, "HPHealMul", "HPHealMul");
            Utils.RegisterObject(L, translator, -4, "HPBeHealMul", "HPBeHealMul");
            Utils.RegisterObject(L, translator, -4, "MPHealMul", "MPHealMul");
            Utils.RegisterObject(L, translator, -4, "MPBeHealMul", "MPBeHealMul");
            Utils.RegisterObject(L, translator, -4, "HPConsumeMul", "HPConsumeMul");
            Utils.RegisterObject(L, translator, -4, "MPConsumeMul", "MPConsumeMul");
            Utils.RegisterObject(L, translator, -4, "WillConsumeMul", "WillConsumeMul");
            Utils.RegisterObject(L, translator, -4, "CantJumpAdd", "CantJumpAdd");
            Utils.RegisterObject(L, translator, -4, "CantJump", "CantJump");
            Utils.RegisterObject(L, translator, -4, "JumpStep", "JumpStep");
            Utils.RegisterObject(L, translator, -4, "JumpStep1Speed", "JumpStep1Speed");
            Utils.RegisterObject(L, translator, -4, "JumpStep1SpeedAdd", "JumpStep1SpeedAdd");
            Utils.RegisterObject(L, translator, -4, "JumpStep2Speed", "JumpStep2Speed");
            Utils.RegisterObject(L, translator, -4, "JumpStep2SpeedAdd", "JumpStep2SpeedAdd");
            Utils.RegisterObject(L, translator, -4, "JumpSpeed", "JumpSpeed");
            Utils.RegisterObject(L, translator, -4, "JumpSpeedAdd", "JumpSpeedAdd");
            Utils.RegisterObject(L, translator, -4, "CurTargetCount", "CurTargetCount");
            Utils.RegisterObject(L, translator, -4, "Stiff", "Stiff");
            Utils.RegisterObject(L, translator, -4, "HateRatio", "HateRatio");
            Utils.RegisterObject(L, translator, -4, "HealMul", "HealMul");
            Utils.RegisterObject(L, translator, -4, "MaxFightingCapacity", "MaxFightingCapacity");
            Utils.RegisterObject(L, translator, -4, "TriggerArea", "TriggerArea");
            Utils.RegisterObject(L, translator, -4, "sx", "sx");
            Utils.RegisterObject(L, translator, -4, "sy", "sy");
            Utils.RegisterObject(L, translator, -4, "sz", "sz");
            Utils.RegisterObject(L, translator, -4, "Gathering", "Gathering");
            Utils.RegisterObject(L, translator, -4, "ConfigID", "ConfigID");
            Utils.RegisterObject(L, translator, -4, "VisType", "VisType");
            Utils.RegisterObject(L, translator, -4, "RoleHide", "RoleHide");
            Utils.RegisterObject(L, translator, -4, "MasterID", "MasterID");
            Utils.RegisterObject(L, translator, -4, "LastObject", "LastObject");
            Utils.RegisterObject(L, translator, -4, "LogicState", "LogicState");
            Utils.RegisterObject(L, translator, -4, "PKModel", "PKModel");
            Utils.RegisterObject(L, translator, -4, "GroupPKCamp", "GroupPKCamp");
            Utils.RegisterObject(L, translator, -4, "TeamPKCamp", "TeamPKCamp");
            // GroupPKGather yields "GroupPKGatherNpc", so the key text alone does not give the
            // string it stands for.
            Utils.RegisterObject(L, translator, -4, "GroupPKGather", "GroupPKGatherNpc");
            Utils.RegisterObject(L, translator, -4, "PKOpponent", "PKOpponent");
            Utils.RegisterObject(L, translator, -4, "RGuid", "RGuid");
            Utils.RegisterObject(L, translator, -4, "NpcName", "NpcName");
            Utils.RegisterObject(L, translator, -4, "SkillPoint", "SkillPoint");
            Utils.RegisterObject(L, translator, -4, "TotalSkillPoint", "TotalSkillPoint");
            Utils.RegisterObject(L, translator, -4, "MaxSkillPoint", "MaxSkillPoint");
            Utils.RegisterObject(L, translator, -4, "SkillGenre", "SkillGenre");
            Utils.RegisterObject(L, translator, -4, "Tricks", "Tricks");
            Utils.RegisterObject(L, translator, -4, "GuildName", "GuildName");
            Utils.RegisterObject(L, translator, -4, "GuildPosition", "GuildPosition");
            Utils.RegisterObject(L, translator, -4, "NpcState", "NpcState");
            Utils.RegisterObject(L, translator, -4, "SummonState", "SummonState");
            Utils.RegisterObject(L, translator, -4, "CurState", "CurState");
            Utils.RegisterObject(L, translator, -4, "SubState", "SubState");
            Utils.RegisterObject(L, translator, -4, "CantMove", "CantMove");
            Utils.RegisterObject(L, translator, -4, "CantMoveAdd", "CantMoveAdd");
            Utils.RegisterObject(L, translator, -4, "CanBeMove", "CanBeMove");
            Utils.RegisterObject(L, translator, -4, "CanBeMoveAdd", "CanBeMoveAdd");
            Utils.RegisterObject(L, translator, -4, "CantRotate", "CantRotate");
            Utils.RegisterObject(L, translator, -4, "CantRotateAdd", "CantRotateAdd");
            Utils.RegisterObject(L, translator, -4, "CantUseSkill", "CantUseSkill");
            Utils.RegisterObject(L, translator, -4, "CantUseSkillAdd", "CantUseSkillAdd");
            Utils.RegisterObject(L, translator, -4, "CantUseItem", "CantUseItem");
            Utils.RegisterObject(L, translator, -4, "CantUseItemAdd", "CantUseItemAdd");
            Utils.RegisterObject(L, translator, -4, "Camp", "Camp");
            Utils.RegisterObject(L, translator, -4, "Force", "Force");
            Utils.RegisterObject(L, translator, -4, "LeaderID", "LeaderID");
            // RoleChangeModel resolves to "TransfigurationModel". The key and its value share only
            // the word Model, so check this line before assuming what the field holds.
            Utils.RegisterObject(L, translator, -4, "RoleChangeModel", "TransfigurationModel");
            Utils.RegisterObject(L, translator, -4, "DisplayRoleTitle", "DisplayRoleTitle");
            Utils.RegisterObject(L, translator, -4, "TeacherName", "TeacherName");
            Utils.RegisterObject(L, translator, -4, "StudentName", "StudentName");
            Utils.RegisterObject(L, translator, -4, "ComradeTeamMemberCount", "ComradeTeamMemberCount");
            Utils.RegisterObject(L, translator, -4, "ComradeTitle", "ComradeTitle");
            Utils.RegisterObject(L, translator, -4, "ComradeTitleColor", "ComradeTitleColor");
            Utils.RegisterObject(L, translator, -4, "IsLightFireworks", "IsLightFireworks");
            Utils.RegisterObject(L, translator, -4, "ExclusiveName", "ExclusiveName");
            Utils.RegisterObject(L, translator, -4, "SkillStar", "SkillStar");
            Utils.RegisterObject(L, translator, -4, "Ang", "Ang");
            Utils.RegisterObject(L, translator, -4, "MaxAng", "MaxAng");
            Utils.RegisterObject(L, translator, -4, "MaxAngAdd", "MaxAngAdd");
            Utils.RegisterObject(L, translator, -4, "IsMarriageMarch", "IsMarriageMarch");
            Utils.RegisterObject(L, translator, -4, "automatic_combat_skills", "automatic_combat_skills");
            // CarryState, Handtype and SitDownObj map to differently spelt values ("CarryObject",
            // "HandleType", "SitDownObject"). Code that builds a string from the key's text
            // instead of reading the field would get the wrong name.
            Utils.RegisterObject(L, translator, -4, "CarryState", "CarryObject");
            Utils.RegisterObject(L, translator, -4, "Handtype", "HandleType");
            Utils.RegisterObject(L, translator, -4, "SitDownMax", "SitDownMax");
            Utils.RegisterObject(L, translator, -4, "SitDownObj", "SitDownObject");
            Utils.RegisterObject(L, translator, -4, "PKStatus", "PKStatus");
            Utils.RegisterObject(L, translator, -4, "EvilValue", "EvilValue");
            Utils.RegisterObject(L, translator, -4, "GrayStatus", "GrayStatus");
            Utils.RegisterObject(L, translator, -4, "TeamProtect", "TeamProtect");
            Utils.RegisterObject(L, translator, -4, "GuildProtect", "GuildProtect");
            Utils.RegisterObject(L, translator, -4, "AdventureBookDivision", "AdventureBookDivision");
            Utils.RegisterObject(L, translator, -4, "TeamID", "TeamID");
            Utils.RegisterObject(L, translator, -4, "GuildGuid", "GuildGuid");
            // ActivityConvoyLord yields "ConvoyLordGuildStatus", while the two entries after it
            // keep matching keys and values.
            Utils.RegisterObject(L, translator, -4, "ActivityConvoyLord", "ConvoyLordGuildStatus");
            Utils.RegisterObject(L, translator, -4, "ConvoyGuildName", "ConvoyGuildName");
            Utils.RegisterObject(L, translator, -4, "ConvoyGuildGuid", "ConvoyGuildGuid");
            Utils.RegisterObject(L, translator, -4, "ConvoyWERideRatio", "ConvoyWERideRatio");
            Utils.RegisterObject(L, translator, -4, "CantBeLtdLock", "CantBeLtdLock");
            Utils.RegisterObject(L, translator, -4, "HelpSkillCDBegin", "HelpSkillCDBegin");
            Utils.RegisterObject(L, translator, -4, "HelpSkillCD", "HelpSkillCD");
            Utils.RegisterObject(L, translator, -4, "ShowingState", "ShowingState");
            Utils.RegisterObject(L, translator, -4, "BornState", "BornState");
            Utils.RegisterObject(L, translator, -4, "GroupID", "GroupID");
            Utils.RegisterObject(L, translator, -4, "SFCamp", "SFCamp");
            Utils.RegisterObject(L, translator, -4, "FightState", "FightState");
            Utils.RegisterObject(L, translator, -4, "PlayerFightState", "PlayerFightState");
            // HPColor resolves to "NameColor". The key and value have no word in common, so read
            // the field rather than guessing from the key.
            Utils.RegisterObject(L, translator, -4, "HPColor", "NameColor");
            Utils.RegisterObject(L, translator, -4, "BeAttackState", "BeAttackState");
            Utils.RegisterObject(L, translator, -4, "MaxCharge", "MaxCharge");
            Utils.RegisterObject(L, translator, -4, "MaxChargeAdd", "MaxChargeAdd");
            Utils.RegisterObject(L, translator, -4, "Charge", "Charge");
            Utils.RegisterObject(L, translator, -4, "RedPlayerNum", "RedPlayerNum");
            Utils.RegisterObject(L, translator, -4, "BluelayerNum", "BluelayerNum");
            Utils.RegisterObject(L, translator, -4, "OccupyCamp", "OccupyCamp");
            Utils.RegisterObject(L, translator, -4, "CampValue", "CampValue");
            Utils.RegisterObject(L, translator, -4, "WorldWarCamp", "WorldWarCamp");
            Utils.RegisterObject(L, translator, -4, "WorldWarSquadType", "WorldWarSquadType");
            Utils.RegisterObject(L, translator, -4, "WorldWarReviveCount", "WorldWarReviveCount");
            Utils.RegisterObject(L, translator, -4, "WorldWarSealTarget", "WorldWarSealTarget");
            Utils.RegisterObject(L, translator, -4, "WorldWarMedicineCount", "WorldWarMedicineCount");
            Utils.RegisterObject(L, translator, -4, "WorldWarWoodCount", "WorldWarWoodCount");
            Utils.RegisterObject(L, translator, -4, "WorldWarSealPoints", "WorldWarSealPoints");
            Utils.RegisterObject(L, translator, -4, "WorldWarSealStatus", "WorldWarSealStatus");
            Utils.RegisterObject(L, translator, -4, "WorldWarTrapVisual", "WorldWarTrapVisual");
            Utils.RegisterObject(L, translator, -4, "WorldWarChargeStatus", "WorldWarChargeStatus");
            Utils.RegisterObject(L, translator, -4, "WorldWarChargePoints", "WorldWarChargePoints");
            Utils.RegisterObject(L, translator, -4, "WorldWarChargeTarget", "WorldWarChargeTarget");
            Utils.RegisterObject(L, translator, -4, "WorldWarPKFlag", "WorldWarPKFlag");
            Utils.RegisterObject(L, translator, -4, "WeaponID", "WeaponID");
            Utils.RegisterObject(L, translator, -4, "ExclusiveGUID", "ExclusiveGUID");
            Utils.RegisterObject(L, translator, -4, "AirWall", "AirWall");
            Utils.RegisterObject(L, translator, -4, "ForceState", "ForceState");
            Utils.RegisterObject(L, translator, -4, "QuestRecord", "QuestRecord");
            Utils.RegisterObject(L, translator, -4, "QuestCriteriaRecord", "QuestCriteriaRecord");
            Utils.RegisterObject(L, translator, -4, "LoopQuestRecord", "LoopQuestRecord");
            // CanLoopQuestRecord yields "LoopQuestCanAcceptRecord", a reordered and longer form of
            // its key.
            Utils.RegisterObject(L, translator, -4, "CanLoopQuestRecord", "LoopQuestCanAcceptRecord");
            Utils.RegisterObject(L, translator, -4, "QuestAcceptRecord", "QuestAcceptRecord");
            Utils.RegisterObject(L, translator, -4, "QuestRedPointRemoveRecord", "QuestRedPointRemoveRecord");
            // From here many record keys map to snake_case values, for example CapitalRecord
            // yields "capital_rec" and BuffRecord yields "buff_rec". The key's spelling does not
            // predict the value, so always read the field.
            Utils.RegisterObject(L, translator, -4, "CapitalRecord", "capital_rec");
            Utils.RegisterObject(L, translator, -4, "BuffRecord", "buff_rec");
            Utils.RegisterObject(L, translator, -4, "AttachRecord", "attach_rec");
            Utils.RegisterObject(L, translator, -4, "Equip_Enchant_Record", "equip_enchant_rec");
            Utils.RegisterObject(L, translator, -4, "SkillColumnRecord", "SkillColumnRecord");
            Utils.RegisterObject(L, translator, -4, "PartnerSkillColumnRecord", "PartnerSkillColumnRecord");
            Utils.RegisterObject(L, translator, -4, "CoolDownRecord", "cool_down_rec");
            Utils.RegisterObject(L, translator, -4, "SmallFightSkillRecord", "small_fight_skill_rec");
            Utils.RegisterObject(L, translator, -4, "DamageAbsorbRecord", "damage_absorb_rec");
            // Lua must use these keys exactly as spelt here, because field lookup is an exact
            // string match. The values are spelt independently of their keys.
            Utils.RegisterObject(L, translator, -4, "NinjaDelegaActivtiyRecord", "ninja_delega_activity_rec");
            Utils.RegisterObject(L, translator, -4, "NinjaDelegaAwardRecord", "ninja_activity_award_rec");
            Utils.RegisterObject(L, translator, -4, "SkillGenreRecord", "skill_genre_record");
            Utils.RegisterObject(L, translator, -4, "SkillPointRecord", "skill_point_record");
            Utils.RegisterObject(L, translator, -4, "RedPointRec", "RedPointRec");
            // Three renames in a row: GuideFinishRec yields "FunctionGuideFinishRec",
            // GuideTriggerRec yields "FunctionGuideTriggerRec", and TaskFinishRec yields
            // "QuestFinishRecord".
            Utils.RegisterObject(L, translator, -4, "GuideFinishRec", "FunctionGuideFinishRec");
            Utils.RegisterObject(L, translator, -4, "GuideTriggerRec", "FunctionGuideTriggerRec");
            Utils.RegisterObject(L, translator, -4, "TaskFinishRec", "QuestFinishRecord");
            Utils.RegisterObject(L, translator, -4, "TeamPKPersonalAwardRec", "TeamPKPersonalAwardRec");
            // FunctionSwitchRec yields "switch_rec", VipRec yields "vip_record", and SitDownRec
            // yields "sit_down_rec". The suffixes differ from entry to entry.
            Utils.RegisterObject(L, translator, -4, "FunctionSwitchRec", "switch_rec");
            Utils.RegisterObject(L, translator, -4, "VipRec", "vip_record");
            Utils.RegisterObject(L, translator, -4, "SitDownRec", "sit_down_rec");
            Utils.RegisterObject(L, translator, -4, "QuestFlowNpcRecord", "QuestFlowNpcRecord");
            Utils.RegisterObject(L, translator, -4, "KillLordSceneRec", "KillLordSceneRec");
            Utils.RegisterObject(L, translator, -4, "QuestRandomTORFNpcRec", "QuestRandomTORFNpcRec");
            Utils.RegisterObject(L, translator, -4, "AdventureBookProxyRec", "AdventureBookProxyRec");
            Utils.RegisterObject(L, translator, -4, "FightBackRec", "fight_back_rec");
            // JoinGroupRecord yields "team_rec" and RequestRecord yields "BeRequestRecord",
            // neither matching its key.
            Utils.RegisterObject(L, translator, -4, "JoinGroupRecord", "team_rec");
            Utils.RegisterObject(L, translator, -4, "RequestRecord", "BeRequestRecord");
            Utils.RegisterObject(L, translator, -4, "GuildAuctionRedPointRec", "guild_auction_redpoint_rec");
            Utils.RegisterObject(L, translator, -4, "QuestWhiteEyeRecord", "QuestWhiteEyeRecord");
            Utils.RegisterObject(L, translator, -4, "WorldWarRedPointRec", "WorldWarRedPointRec");
            Utils.RegisterObject(L, translator, -4, "WorldWarSealMemberRec", "WorldWarSealMemberRec");
            Utils.RegisterObject(L, translator, -4, "WorldWarChargeMemberRec", "WorldWarChargeMemberRec");
            // The VIEWPORT_ values are strings of digits, not numbers:
            // ClientConstDefine.VIEWPORT_SKILL is "40". In Lua, "40" == 40 is false, so convert
            // with tonumber before comparing with a number.
            Utils.RegisterObject(L, translator, -4, "VIEWPORT_EQUIP", "1");
            Utils.RegisterObject(L, translator, -4, "VIEWPORT_TOOL_BOX", "2");
            Utils.RegisterObject(L, translator, -4, "VIEWPORT_PARTNER", "6");
            Utils.RegisterObject(L, translator, -4, "VIEWPORT_TEMP_TOOL_BOX", "7");
            Utils.RegisterObject(L, translator, -4, "VIEWPORT_SKILL", "40");
            Utils.RegisterObject(L, translator, -4, "VIEWPORT_ANGER", "43");
            // From here down to StoryNpcAlphaDistance, every key again maps to an identical
            // string.
            Utils.RegisterObject(L, translator, -4, "Stunt_Param", "Stunt_Param");
            Utils.RegisterObject(L, translator, -4, "Will_Param", "Will_Param");
            Utils.RegisterObject(L, translator, -4, "LockFrame", "LockFrame");
            Utils.RegisterObject(L, translator, -4, "SkillCD", "SkillCD");
            Utils.RegisterObject(L, translator, -4, "DashMaxDistance", "DashMaxDistance");
            Utils.RegisterObject(L, translator, -4, "DashCD", "DashCD");
            Utils.RegisterObject(L, translator, -4, "BasicCriDamageRatio", "BasicCriDamageRatio");
            Utils.RegisterObject(L, translator, -4, "DefReduceRatioA", "DefReduceRatioA");
            Utils.RegisterObject(L, translator, -4, "DefReduceRatioB", "DefReduceRatioB");
            Utils.RegisterObject(L, translator, -4, "DodgeStaticRatio1", "DodgeStaticRatio1");
            Utils.RegisterObject(L, translator, -4, "DodgeStaticRatio2", "DodgeStaticRatio2");
            Utils.RegisterObject(L, translator, -4, "DodgeStaticRatio3", "DodgeStaticRatio3");
            Utils.RegisterObject(L, translator, -4, "CriStaticRatio1", "CriStaticRatio1");
            Utils.RegisterObject(L, translator, -4, "CriStaticRatio2", "CriStaticRatio2");
            Utils.RegisterObject(L, translator, -4, "CriStaticRatio3", "CriStaticRatio3");
            Utils.RegisterObject(L, translator, -4, "FPSuppressRatio1", "FPSuppressRatio1");
            Utils.RegisterObject(L, translator, -4, "FPSuppressRatio2", "FPSuppressRatio2");
            Utils.RegisterObject(L, translator, -4, "FPSuppressRatio3", "FPSuppressRatio3");
            Utils.RegisterObject(L, translator, -4, "DamageAddRatio1", "DamageAddRatio1");
            Utils.RegisterObject(L, translator, -4, "DamageAddRatio2", "DamageAddRatio2");
            Utils.RegisterObject(L, translator, -4, "DamageAddRatio3", "DamageAddRatio3");
            Utils.RegisterObject(L, translator, -4, "CriticalLimit", "CriticalLimit");
            Utils.RegisterObject(L, translator, -4, "DodgeLimit", "DodgeLimit");
            Utils.RegisterObject(L, translator, -4, "UpdateSkillOnekey", "UpdateSkillOnekey");
            Utils.RegisterObject(L, translator, -4, "MeaningSkilllocation", "MeaningSkilllocation");
            Utils.RegisterObject(L, translator, -4, "ActivityValueMax", "ActivityValueMax");
            Utils.RegisterObject(L, translator, -4, "ResetSkillConsumeItem", "ResetSkillConsumeItem");
            Utils.RegisterObject(L, translator, -4, "FiveCirclesFunctionOpenLevel", "FiveCirclesFunctionOpenLevel");
            Utils.RegisterObject(L, translator, -4, "FiveCirclesHelpNoobNeedLevel", "FiveCirclesHelpNoobNeedLevel");
            Utils.RegisterObject(L, translator, -4, "FiveCirclesDefaultRefuseTime", "FiveCirclesDefaultRefuseTime");
            Utils.RegisterObject(L, translator, -4, "FiveCirclesNoticeBaishiTime", "FiveCirclesNoticeBaishiTime");
            Utils.RegisterObject(L, translator, -4, "FiveCirclesNoticeFriendTime", "FiveCirclesNoticeFriendTime");
            Utils.RegisterObject(L, translator, -4, "StoryNpcAlphaDistance", "StoryNpcAlphaDistance");
            // The last two entries are the only ones given a long instead of a string, so Lua
            // reads them as numbers. Comparing them with a string of the same digits is false,
            // which is the reverse of the VIEWPORT_ entries above. The values are fixed literals
            // in this code.
            Utils.RegisterObject(L, translator, -4, "FireNpcConfig", 69901032L);
            // Like FireNpcConfig this arrives in Lua as a number, and the key must be typed
            // exactly as DiffcultChapterID for the lookup to find it.
            Utils.RegisterObject(L, translator, -4, "DiffcultChapterID", 70201001L);

            
			// Closes the class registration. It must follow every RegisterObject call, because
			// those write into the table that BeginClassRegister pushed and that this call
			// finishes.
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The attribute marks the method as a callback target for native Lua code. Ahead-of-time
        /// builds such as IL2CPP need it to produce an entry point the Lua C API can call; without
        /// it, creating an instance can fail at runtime on those platforms.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            
            // Any managed exception is caught and turned into a Lua error, because it must not
            // unwind through the native Lua call frames.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only the no-argument form is accepted. Calling the class table from Lua passes
                // the table itself as the first value, so ClientConstDefine() arrives with a stack
                // top of 1. ClientConstDefine(5) arrives with 2 and falls through to the error
                // below.
                if(XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    // The instance has no members visible to Lua, given the empty object
                    // registration above. Constants are read from the class table, not from this
                    // object.
                    ClientConstDefine gen_ret = new ClientConstDefine();
                    // Pushes the object through the translator. Returning 1 tells Lua that one
                    // result sits on the stack.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // The exception's text is appended after "c# exception:". luaL_error raises the
                // Lua error and does not return normally; the return only satisfies the C#
                // signature.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for any stack top other than 1, for example when a script passes one or more
            // arguments to the constructor.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to ClientConstDefine constructor!");
            
        }
    }
}
