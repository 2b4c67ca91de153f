/*
 * Shared game definitions: enums for unit kinds, model attachment points, movement, skill stages
 * and effects, NPC types and render layers; string constants for quality levels, NPC scripts,
 * server effects and layer names; and small data classes for scenes, camps and forces. It holds
 * only two pieces of logic. GetModelPoint turns a ModelPoint into a child Transform of a model by
 * trying a short bone name first and then a full rig path. RoleLingdangeSkill is one static
 * registry, shared by every caller, that maps a slot index to a skill ID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Security.Cryptography;
using UnityEngine.SceneManagement;

/// <summary>
/// Although this derives from MonoBehaviour, it has no instance fields. Every member is static,
/// const or nested, so callers reach it by type name and never need a component instance.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class GameDefine : MonoBehaviour
{
    /// <summary>
    /// A plain record for one scene's settings. It has no logic: fields keep their defaults (0,
    /// null, false) until whoever loads the scene data fills them, and nothing here checks their
    /// ranges.
    /// </summary>
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class SceneInfo
    {
        public int mId;
        public string mName;
        public int maxPlayer;
        public string mResource;
        public string mMiniMap;
        public string mMapPath;
        public int mBgm;
        public bool mIsFightScene;
        public bool isShowName;
        public string sceneName;
        public string bgName;
        public string LoadingType;
        public bool isAutoFight;
        public int TabVisType;
        public float AutoFightDistance;
        public int dayOrNight;
        public byte Delivery;
        public bool mAutoRender;
        public bool mEffectLow;
        public float FindEnemyDistance;
        public int SceneType;
        public int Type;
        public int mMainID;
    }

    /// <summary>
    /// String constants rather than an enum, with each value equal to its name, so a quality level
    /// can be compared or stored as text directly.
    /// </summary>
    public class GameQuality
    {
        public const string High = "High";	//高
        public const string Mid = "Mid";	//中
        public const string Low = "Low";	//低
        public const string None = "None";	//无
    };
    /// <summary>
    /// Each value is a distinct power of two, so each takes one bit and several can be OR-ed into
    /// one int. Player | Npc gives 6, and 6 &amp; Npc is nonzero while 6 &amp; Item is zero.
    /// </summary>
    public enum UnitObjectType
    {
        UnitObjectType_Scene = 1,
        UnitObjectType_Player = 2,
        UnitObjectType_Npc = 4,
        UnitObjectType_Item = 8,
        UnitObjectType_Helper = 16,
        UnitObjectType_Weakbox = 32,
    }

    /// <summary>
    /// The values run 0 to 24 in order, so ModelPoint_Max is 25, one past the last named point.
    /// Dummy004 and Max have no case in GetModelPoint, so asking for either returns null.
    /// </summary>
    public enum ModelPoint
    {
        ModelPoint_Original = 0,        // 本体 
        ModelPoint_Bip001_L_Foot = 1,   //左脚
        ModelPoint_Bip001_R_Foot = 2,	//右脚 
        ModelPoint_Bip001_L_Hand = 3,	 //左手 
        ModelPoint_Bip001_R_Hand = 4,	//右手 
        ModelPoint_Bip001_Head = 5,	//头 
        ModelPoint_Bip001_Neck = 6,	// 脖子 
        ModelPoint_Bip001_L_UpperArm = 7,	//左手臂 
        ModelPoint_Bip001_R_UpperArm = 8,	//右手臂 
        ModelPoint_Bip001_Spine=9,		//脊骨 
        ModelPoint_Bip001_Spine2 = 10,	//脊骨2 
        ModelPoint_Bip001_L_Forearm = 11,	//左前臂 
        ModelPoint_Bip001_R_Forearm = 12,	//右前臂 
        ModelPoint_Bip001_L_Thigh = 13,	//左大腿 
        ModelPoint_Bip001_R_Thigh = 14,	//右大腿 
        ModelPoint_Bip001_L_Calf = 15,	//左小腿 
        ModelPoint_Bip001_R_Calf = 16,	//右小腿 
        ModelPoint_Bip001_Bone035 = 17,	//肩部 
        ModelPoint_Bip001_Weapon = 18,	// 担在身后的武器挂点 
        ModelPoint_Bip001_Weapon2 = 19,	// 合成武器的第二个挂点 
        ModelPoint_Bip001_Bone051 = 20,	//重击特效点 
        ModelPoint_Bip001_10120029_01 = 21,  //足底部 
        ModelPoint_Bip001=22,
        ModelPoint_HitPoint=23,
        Dummy004=24,
        ModelPoint_Max
    }

    public const string Define_StepMin = "StepMin";
    public const string Define_StepMax = "StepMax";

    /// <summary>
    /// 获取模型挂点
    /// </summary>
    public static Transform GetModelPoint(Transform trans, ModelPoint point)
    {
        // Unity's Transform.Find looks only at direct children for a plain name, but walks the
        // hierarchy when the name holds '/'. Each case therefore tries a bone hung directly under
        // trans first, then the full path under the Bone001/Dummy001/Bip001 rig. The first
        // non-null hit wins, and result stays null when every try fails. Callers must check for
        // null.
        Transform result = null;
        switch (point)
        {
            // The root itself is returned with no lookup. Every other case calls trans.Find, so a
            // null trans throws there but passes through here.
            case ModelPoint.ModelPoint_Original:
                return trans;
            case ModelPoint.ModelPoint_Bip001_L_Foot:
                result = trans.Find("Bip001 L Foot");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 L Thigh/Bip001 L Calf/Bip001 L Foot");
                break;
            case ModelPoint.ModelPoint_Bip001_R_Foot:
                result = trans.Find("Bip001 R Foot");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 R Thigh/Bip001 R Calf/Bip001 R Foot");
                break;
            case ModelPoint.ModelPoint_Bip001_L_Hand:
                result = trans.Find("Bip001 L Hand");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Spine3/Bip001 L Clavicle/Bip001 L UpperArm/Bip001 L Forearm/Bip001 L Hand");
                break;
            case ModelPoint.ModelPoint_Bip001_R_Hand:
                result = trans.Find("Bip001 R Hand");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Spine3/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand");
                break;
            case ModelPoint.ModelPoint_Bip001_Head:
                result = trans.Find("Bip001 Head");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Spine3/Bip001 Neck/Bip001 Head");
                break;
            case ModelPoint.ModelPoint_Bip001_Neck:
                result = trans.Find("Bip001 Neck");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Spine3/Bip001 Neck");
                break;
            case ModelPoint.ModelPoint_Bip001_L_UpperArm:
                result = trans.Find("Bip001 L UpperArm");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Spine3/Bip001 L Clavicle/Bip001 L UpperArm");
                break;
            case ModelPoint.ModelPoint_Bip001_R_UpperArm:
                result = trans.Find("Bip001 R UpperArm");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Spine3/Bip001 R Clavicle/Bip001 R UpperArm");
                break;
            case ModelPoint.ModelPoint_Bip001_Spine:
                result = trans.Find("Bip001 Spine");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine");
                break;
            // Four tries in order: Spine2 by short name, Spine2 by full path, then Spine1 the same
            // two ways. On a rig without Spine2 the caller silently gets Spine1 instead.
            case ModelPoint.ModelPoint_Bip001_Spine2:
                result = trans.Find("Bip001 Spine2");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2");
                if (result == null)
                    result = trans.Find("Bip001 Spine1");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1");
                break;
            case ModelPoint.ModelPoint_Bip001_L_Forearm:
                result = trans.Find("Bip001 L Forearm");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Spine3/Bip001 L Clavicle/Bip001 L UpperArm/Bip001 L Forearm");
                break;
            case ModelPoint.ModelPoint_Bip001_R_Forearm:
                result = trans.Find("Bip001 R Forearm");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Spine3/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm");
                break;
            case ModelPoint.ModelPoint_Bip001_L_Thigh:
                result = trans.Find("Bip001 L Thigh");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 L Thigh");
                break;
            case ModelPoint.ModelPoint_Bip001_R_Thigh:
                result = trans.Find("Bip001 R Thigh");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 R Thigh");
                break;
            case ModelPoint.ModelPoint_Bip001_L_Calf:
                result = trans.Find("Bip001 L Calf");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 L Thigh/Bip001 L Calf");
                break;
            case ModelPoint.ModelPoint_Bip001_R_Calf:
                result = trans.Find("Bip001 R Calf");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 R Thigh/Bip001 R Calf");
                break;
            // Only a single direct-child lookup with no path fallback. A Bone035 nested deeper
            // than one level is not found.
            case ModelPoint.ModelPoint_Bip001_Bone035:
                result = trans.Find("Bone035");
                break;
            // Three tries, first hit wins: a direct child WQ, then Bip001 Prop1, then the nested
            // path Bip001/WQ/Bone001. A model that has both WQ and Prop1 gets WQ.
            case ModelPoint.ModelPoint_Bip001_Weapon:
                result = trans.Find("WQ");
                if (result == null)
                    result = trans.Find("Bip001 Prop1");
                if (result == null)
                    result = trans.Find("Bip001/WQ/Bone001");
                break;
            // Prop2 as a direct child first, then a Gd_jian node under Spine3 on the full rig
            // path.
            case ModelPoint.ModelPoint_Bip001_Weapon2:
                result = trans.Find("Bip001 Prop2");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Spine3/Gd_jian");
                break;
            // Like Bone035, a single direct-child lookup with no fallback.
            case ModelPoint.ModelPoint_Bip001_Bone051:
                result = trans.Find("Bone051");
                break;
            case ModelPoint.ModelPoint_Bip001_10120029_01:
                result = trans.Find("10120029_01");
                break;
            // This point resolves to the Pelvis bone, not to a node named Bip001.
            case ModelPoint.ModelPoint_Bip001:
                result = trans.Find("Bip001 Pelvis");
                if (result == null)
                    result = trans.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis");
                break;
            // The child is looked up as "Hitpoint", so a node spelled any other way is not
            // matched.
            case ModelPoint.ModelPoint_HitPoint:
                result = trans.Find("Hitpoint");
                break;
            // Dummy004, ModelPoint_Max and any other int cast to ModelPoint land here and leave
            // result null.
            default:
                break;
        }
        return result;
    }

    // Layer Mask 
    public static string LayerMask_Effect = "Effect";
    /// <summary>
    /// Unlike the const groups, these layer and script names are static fields that are not
    /// readonly. Any code can reassign them at runtime, and every later reader sees the change.
    /// </summary>
    public static string LayerMask_ModelView = "ModelView";
    public static string LayerMask_Player = "Player";
    public static string LayerMask_Npc = "NPC";
    public static string LayerMask_Hud = "HUD";
    public static string LayerMask_Monster = "Monster";
    public static string LayerMask_Talk = "Talk";
    public static string Script_PlayerExpItem = "PlayerExpItem";
    public static string Script_CapitalItem = "CapitalItem";
    // npc脚本类型
    public class NPC_SCRIPT
    {
        /// <summary>
        /// Each constant is the string a script type is matched by, so comparisons use the string
        /// value and not the constant's name.
        /// </summary>
        public const string NormalNpc = "NormalNpc";
        public const string FunctionNpc = "FunctionNpc";
        public const string NinjaArenaNpc = "NinjaArenaNpc"; //ninjaarenanpc脚本。。。
        public const string TriggerNpc = "TriggerNpc";
        public const string OcclusionNpc = "OcclusionNpc";
        public const string GatherNpc = "GatherNpc";
        public const string MapNpc = "MapNpc";   //传送阵
        public const string DoorNpc = "DoorNpc";
        public const string QuestionNpc = "QuestionNpc";
        public const string PartnerNpc = "PartnerNpc";  // del 伙伴npc
        public const string PKFlagNpc = "PKFlagNpc";
        public const string ControllerNpc = "ControllerNpc";
        public const string ObstructNpc = "ObstructNpc"; //阻碍npc
        public const string TrapNpc = "TrapNpc"; //陷阱Npc
        public const string TowerSceneDoor = "TowerSceneDoor";
        public const string GroupPKNpc = "GroupPKNpc";
        public const string FoodNpc = "FoodNpc";
        public const string GroupPKGatherNpc = "GroupPKGatherNpc";
        public const string TsunadeTrialNpc = "TsunadeTrialNpc";
        public const string GeneralNpc = "GeneralNpc"; //整合已有功能
        public const string PatrolNpc = "PatrolNpc"; //巡逻npc
        /// <summary>
        /// Here the value differs from the constant's name. Text "MagicPracticeCollectNpc" matches
        /// PracticingEneryNpc, while text "PracticingEneryNpc" matches nothing in this class.
        /// </summary>
        public const string PracticingEneryNpc = "MagicPracticeCollectNpc";//修法回能力Npc
        public const string GuideNpc = "GuideNpc";
        public const string SummonNpc = "SummonNpc";
        public const string TrajactoryNpc = "TrajactoryNpc";//追击npc
        public const string OcclusionAttackingNpc = "OcclusionAttackingNpc";
        public const string HoldingWeddingNpc = "HoldingWeddingNpc";
        public const string ItemDropsNpc = "ItemDropsNpc";//掉落Npc
        public const string EventNpc = "EventNpc";
        public const string CarryObj = "";
        public const string QuestFlowNpc = "QuestFlowNpc";
        public const string SmokeNpc = "SmokeNpc";  //黄泉大战烟幕，任务Npc
        public const string BonfireAffectNpc = "BonfireAffectNpc";          
        public const string QteNpc = "QteNpc";
        public const string SkillNpc = "SkillNpc";     //技能Npc, 飞行士兵
        public const string ConvoyNpc = "ConvoyNpc";     //押镖Npc
        public const string CircleNpc = "CircleNpc";  //血圈Npc
        public const string EventBoom = "EventBoom";//事件爆炸npc
        public const string Mounts = "Mounts";//事件骑乘坐骑npc
        public const string WorldWarMounts = "WorldWarMounts";//战场骑乘坐骑npc
        public const string WorldWarCannon = "WorldWarCannon";//战场炮台
        public const string WorldWarBattleNpc = "WorldWarBattleNpc";//战场二次方noc
        public const string WorldWarFlag = "WorldWarFlag";//战场旗帜npc
        public const string StatueNpc = "StatueNpc"; // 雕像
        public const string ShadowNpc = "ShadowNpc";
    };

    //服务器发送的光效特效的类型
    public class SERVER_EFFECT_TYPE
    {
        /// <summary>
        /// Each value equals its name, so an effect type that arrives as a string can be compared
        /// with these constants directly or used in a string switch.
        /// </summary>
        public const string COMMON_EFFECT = "COMMON_EFFECT"; //用来加载头顶发送特效，加载到头顶头顶
        public const string LINE_EFFECT = "LINE_EFFECT";  //拉线特效
        public const string LINE_EFFECT1 = "LINE_EFFECT1"; //拉线特效
        public const string LINE_EFFECT2 = "LINE_EFFECT2"; //拉线特效
        public const string LINE_EFFECT3 = "LINE_EFFECT3"; //拉线特
        public const string IMMUNE_EFFECT = "IMMUNE_EFFECT"; //免疫特效
        public const string RESISTBACK_EFFECT = "RESISTBACK_EFFECT"; //抵抗击退   
        public const string DESTORY_LINE_EFFECT = "DESTORY_LINE_EFFECT";  //卸载拉线特效
        public const string TRAP_EFFECT = "TRAP_EFFECT";  //创建陷阱特效
        public const string SBLOOD_EFFECT = "SBLOOD_EFFECT"; //小怪扣血
        public const string RBLOOD_EFFECT = "RBLOOD_EFFECT"; //boss扣血
        public const string WILL_EFFECT = "WILL_EFFECT"; //扣霸体
        public const string BORN_EFFECT = "BORN_EFFECT";  //怪物出生特效
        public const string ONCE_EFFECT = "ONCE_EFFECT";//只加载一次特效
    }
    public enum LogicState
    {
        LS_NORMAL = 0,
        LS_FIGHTING = 1,
        // The musou run that JoyStickPanel hides the sprint button for; nothing in the client
        // fixes its number, so it follows the two above.
        MusouRun = 2,
    };

    /// <summary>
    /// A holder for the three shape values a character controller uses. Because it is a class,
    /// assigning it to another variable shares the same object, so an edit through either one is
    /// seen by both.
    /// </summary>
    public class CharacterControllData
    {
        public Vector3 center;
        public float radius;
        public float height;
    };

    /// <summary>
    /// Only Stop is given a number; each later member is one more, so Motion is 1, Jump 2 and
    /// Locate 10. Inserting a member in the middle renumbers everything after it, which matters
    /// wherever these numbers are stored or exchanged.
    /// </summary>
    public enum MoveMode
    {
        MoveMode_Stop = 0,
        MoveMode_Motion,
        MoveMode_Jump,
        MoveMode_Jumpto,
        MoveMode_Fly,
        MoveMode_Swim,
        MoveMode_Drift,
        MoveMode_Climb,
        MoveMode_Slide,
        MoveMode_Sink,
        MoveMode_Locate,
    };

    /// <summary>
    /// Counting from NORMAL = 0, HIT_MAX is 4, one past HIT_FLY. That makes it usable as a count of
    /// the real states.
    /// </summary>
    public enum BeAttack_State
    {
        BE_ATTACK_STATE_NORMAL = 0,
        BE_ATTACK_STATE_HIT_BACK,
        BE_ATTACK_STATE_HIT_DOWN,
        BE_ATTACK_STATE_HIT_FLY,
        BE_ATTACK_STATE_HIT_MAX,
    };

    /// <summary>
    /// NORMAL is 0 and the rest count up, so SMALL_FIGHT is 8 and FORCE_STATE_MAX is 9, the number
    /// of states before it.
    /// </summary>
    public enum ForceState
    {
        FORCE_STATE_NORMAL = 0,
        FORCE_STATE_CHALLENGE,
        FORCE_STATE_ARENA,
        FORCE_STATE_TEMPTATION,
        FORCE_STATE_GROUP_PK,
        FORCE_STATE_TEAM_PK,
        FORCE_STATE_WORLD_WAR,
        FORCE_STATE_NORTH_AREA,
        FORCE_STATE_SMALL_FIGHT,
        FORCE_STATE_MAX,
    };

    /// <summary>
    /// The three lists hold other camp ids and stay null until assigned. Code that reads them
    /// before setup must check for null.
    /// </summary>
    public class Camp
    {
        public int mId;
        public List<int> mHostile;
        public List<int> mFriendly;
        public List<int> mNeutral;
    };

    /// <summary>
    /// Has the same relation lists as Camp, plus mCamp, the id of the camp this force belongs to.
    /// </summary>
    public class Force
    {
        public int mId;
        public int mCamp;
        public List<int> mHostile;
        public List<int> mFriendly;
        public List<int> mNeutral;
    };

    /// <summary>
    /// Because Unknown is -1, the real kinds start at 0: Cooper 0, Silver 1, Gold 2, Yu 3.
    /// CapitalType_Max is then 4, so the real kinds can index an array of size Max, and Unknown
    /// must be checked before indexing.
    /// </summary>
    public enum CapitalType
    {
        CapitalType_Unknown = -1,
        CapitalType_Cooper,
        CapitalType_Silver,
        CapitalType_Gold,
        CapitalType_Yu,
        CapitalType_Max,
    };

    /// <summary>
    /// Pairs an id with a flag for whether its seal effect is on. Both default to 0 and false.
    /// </summary>
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class SealBoosItem
    {
        public int id;
        public bool sealEffectState;
    };

    /// <summary>
    /// Implicit numbering from NONE = 0 up to SKILLSTATE_FORCESTORAGEEND = 9. The last three use a
    /// SKILLSTATE prefix but belong to the same sequence.
    /// </summary>
    public enum SKILL_STAGE
    {
        SKILLSTAGE_NONE,
        SKILLSTAGE_BEGIN,
        SKILLSTAGE_PREPARE,
        SKILLSTAGE_LEAD,
        SKILLSTAGE_EFFECT,
        SKILLSTAGE_BREAK,
        SKILLSTAGE_FINISH,
        SKILLSTATE_RESETDEST,
        SKILLSTATE_FORCESTORAGE,
        SKILLSTATE_FORCESTORAGEEND,
    };

    //新丢技能类型
    public enum SKILL_STAGE_TARGET_TYPE
    {
        /// <summary>
        /// Implicit numbering: None 0, Target 1, Position 2, MultiPosition 3, and the multi-target
        /// member 4.
        /// </summary>
        SkillStageTargetType_None,
        SkillStageTargetType_Target,
        SkillStageTargetType_Position,
        SkillStageTargetType_MultiPosition,
        SkillStateTargetType_MulTiTarget,

    };

    //技能表演阶段效果类型
    public enum SKILL_EFFECT_TYPE
    {
        /// <summary>
        /// No member has an explicit value. None is 0 and each one adds one, so DecHP is 1, Strike
        /// is 30 and HitCount is 31. Inserting a member anywhere shifts every later number.
        /// </summary>
        SkillStageEffectType_None,
        SkillStageEffectType_DecHP,
        SkillStageEffectType_Will,
        SkillStageEffectType_HitBack,
        SkillStageEffectType_Spurt,
        SkillStageEffectType_NTSpurt,
        SkillStageEffectType_Drag,
        SkillStageEffectType_HitDown,
        SkillStageEffectType_HitFly,
        SkillStageEffectType_HitDoubleFly,
        SkillStageEffectType_HitKneel,
        SkillStageEffectType_HitBreak,
        SkillStageEffectType_Hits,
        SkillStageEffectType_AddHP,
        SkillStageEffectType_AddHPVA,
        SkillStageEffectType_AddMP,
        SkillStageEffectType_DecMP,
        SkillStageEffectType_Parry,
        SkillStageEffectType_VA,
        SkillStageEffectType_Dodge,
        SkillStageEffectType_WeakDef,
        SkillStageEffectType_Absorb,
        SkillStageEffectType_Dead,
        SkillStageEffectType_Flash,
        SkillStageEffectType_SycState,
        SkillStageEffectType_Seckill,
        SkillStageEffectType_BreakWill,
        SkillStageEffectType_AppendDamage,
        SkillStageEffectType_Sneer,
        SkillStageEffectType_Chain,
        SkillStageEffectType_Strike,
        SkillStageEffectType_HitCount,
        // The stage types that the skill-stage switch of UnitObjectManager reads. No table or wrapper
        // of this code gives their server numbers, so they follow on after HitCount.
        SkillStageEffectType_CUT,
        /// <summary>
        /// Counting on from CUT = 32, Break is 33, Shield is 49, SERVER_EFFECT is 50 and
        /// BREAK_INFOLINE is 52.
        /// </summary>
        SkillStageEffectType_Break,
        SkillStageEffectType_BreakGround,
        SkillStageEffectType_ResidentDamage,
        SkillStageEffectType_ResidentRecover,
        SkillStageEffectType_Recover,
        SkillStageEffectType_HpSteal,
        SkillStageEffectType_Hit,
        SkillStageEffectType_Low_CUT,
        SkillStageEffectType_Beword_CUT,
        SkillStageEffectType_BLOW_FLY,
        SkillStageEffectType_AIR_BLOW_FLY,
        SkillStageEffectType_LOW_CUT_WITH_DEBUFF,
        SkillStageEffectType_BEWORD_CUT_WITH_DEBUFF,
        SkillStageEffectType_AIR_BLOW,
        SkillStageEffectType_GROUND_BLOW_FLY,
        SkillStageEffectType_SpeedModifier,
        SkillStageEffectType_Shield,
        SkillStageEffectType_SERVER_EFFECT,
        SkillStageEffectType_SERVER_EFFECT2,
        SkillStageEffectType_BREAK_INFOLINE,
    };

    public enum NORMAL_NPC_TYPE
    {
        /// <summary>
        /// The explicit values leave gaps. BOSS is 3 and DESC jumps to 5, so 4 has no name.
        /// NO_BLOOD is 10 and WORLD_NO_NAME jumps to 12, and LINGDANG_BUFF is 20 before GUIDE jumps
        /// to 30. An int cast from a gap value gives no named member.
        /// </summary>
        NPC_TYPE_NOMAL = 1,					// 普通怪物
        NPC_TYPE_ELITE,						// 精英怪物
        NPC_TYPE_BOSS,						// boss怪物
        NPC_TYPE_DESC = 5,					// 显示NPC
        NPC_TYPE_AREN_NPC,					// NPC类型
        NPC_TYPE_NORMAL_BOSS,				// 普通boss
        NPC_TYPE_PARTNER,					// 伙伴
        NPC_TYPE_VISION,					// 传送空间
        NPC_TYPE_NO_BLOOD,					// 无血条Npc 
        NPC_TYPE_WORLD_NO_NAME = 12,       // 世界Npc无名字
        NPC_TYPE_WORLD_HAS_NAME,           //世界Npc有名字
        NPC_TYPE_WORLD_Chump,            // 大跳蚤
        NPC_TYPE_WORLD_BOSS,              //百级世界boss
        NPC_TYPE_MARRYNPC,                 ///结婚阵营npc
        NPC_COPY_INVINCIBLE,                 ///副本无敌 有血条 
        NPC_TYPE_LINGDANG,                 ///玲铛 有血条 名称 被打具体的玲铛技能的npc  
        NPC_TYPE_LINGDANG_SKILL,           //玲铛技能空间Npc
        NPC_TYPE_LINGDANG_BUFF,            //玲铛buff空间Npc
        NPC_TYPE_GUIDE = 30            //头顶有感叹号的npc
    };

    /// <summary>
    /// The NpcType property as NpcObject reads it. Where a name matches NORMAL_NPC_TYPE it has that
    /// number; the others are in no table of this code and are numbered after NPC_TYPE_GUIDE.
    /// </summary>
    public enum eUnitObjectNpcType
    {
        /// <summary>
        /// These are tied to NORMAL_NPC_TYPE by cast, so Monster is 1, Boss 3, NoNameNpc 12,
        /// WORLD_BOSS 15 and GuideNpc 30. Renumbering that enum changes these values with it.
        /// </summary>
        Monster = (int)NORMAL_NPC_TYPE.NPC_TYPE_NOMAL,
        Boss = (int)NORMAL_NPC_TYPE.NPC_TYPE_BOSS,
        NoNameNpc = (int)NORMAL_NPC_TYPE.NPC_TYPE_WORLD_NO_NAME,
        WORLD_BOSS = (int)NORMAL_NPC_TYPE.NPC_TYPE_WORLD_BOSS,
        GuideNpc = (int)NORMAL_NPC_TYPE.NPC_TYPE_GUIDE,
        /// <summary>
        /// From SPBoss = 31, each following member adds one: INSTANCE_BOSS is 32, Ninja 34 and
        /// TxzBase 40.
        /// </summary>
        SPBoss = 31,
        INSTANCE_BOSS,
        UnitObjectType_NpcTypeWorldBoss,
        Ninja,
        SubductNinja,
        Treasure,
        StatueNpc,
        ItaskNpc,
        Creture,
        TxzBase,
    }

    /// <summary>
    /// NPC states in the CurState and SubState properties; 0 is an idle NPC (the CurState == 0
    /// checks skip it). The other numbers are in no table of this code.
    /// </summary>
    public enum WarkLogicState { ALERT = 1, ATTACK = 2 }
    /// <summary>
    /// This is a separate enum from WarkLogicState. Here ATTACK is 1, but WarkLogicState.ATTACK is
    /// 2, so an int state must be compared against the enum that matches the property it came from.
    /// </summary>
    public enum AttackState { ATTACK = 1 }

    /// <summary>
    /// The MoveType property of an NPC, in declaration order.
    /// </summary>
    public enum AIMoveType { None, Patrol, control }

    /// <summary>
    /// An NPC's WarSealType: 1 is sealed by skill while alive, 2 after death (see HUDMonster).
    /// </summary>
    public enum WorldWarType { WarSkillSealType = 1 }

    /// <summary>
    /// Every value is explicit, so reordering the members does not change their numbers. NONE at -1
    /// sits outside the 0 to 5 range of real steps.
    /// </summary>
    public enum ShowingStep
    {
        NONE = -1,
        FIGHTING = 0,	//战斗状态
        READY_IDLE = 1,	//战斗准备状态-nothing
        DEAD = 2,	//死亡状态-nothing
        LOST_IDLE = 3,	//战斗中丢失目标状态-nothing
        HELP = 4,	//战斗中救人状态技能系统

        TALKING = 5,	//聊天中技能系统
    };

    /// <summary>
    /// Explicit values 0 to 2, so they keep their numbers if the members are reordered.
    /// </summary>
    public enum TSBOSSSTATE
    {
        TSBOSSSTATE_NONE = 0,
        TSBOSSSTATE_EXIST = 1,
        TSBOSSSTATE_DEAD = 2,
    }

    /// <summary>
    /// A static registry, one per process and shared by every caller. The map from slot index to
    /// skill ID lives in a single dictionary that all four methods read or change.
    /// </summary>
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class RoleLingdangeSkill
    {
        /// <summary>
        /// This dictionary is public, so code outside the methods below can also change it
        /// directly.
        /// </summary>
        public static Dictionary<int, long> skillIDIndex = new Dictionary<int, long>();

        /// <summary>
        /// The indexer assignment adds a new key or overwrites an existing one. Adding index 2 with
        /// skill 100 and then with 200 leaves only 200 under 2.
        /// </summary>
        public static void AddSkillID(int index, long skillID)
        {
            GameDefine.RoleLingdangeSkill.skillIDIndex[index] = skillID;
        }

        /// <summary>
        /// Removing an index that is absent does nothing; Dictionary.Remove would return false
        /// there without throwing in any case.
        /// </summary>
        public static void RemoveSkillID(int index)
        {
            if (GameDefine.RoleLingdangeSkill.skillIDIndex.ContainsKey(index))
            {
                GameDefine.RoleLingdangeSkill.skillIDIndex.Remove(index);
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when nothing is registered, so callers must null-check.
        /// Otherwise it copies the values into a new list on each call, so changing that list
        /// leaves the registry as it is. The order follows dictionary enumeration, which is not
        /// guaranteed to match index order.
        /// </summary>
        public static List<long> GetSkillIDs()
        {
            List<long> ids = null;
            if (GameDefine.RoleLingdangeSkill.skillIDIndex.Count > 0)
            {
                ids = new List<long>();
                foreach (KeyValuePair<int, long> kvp in GameDefine.RoleLingdangeSkill.skillIDIndex)
                {
                    ids.Add(kvp.Value);
                }
            }

            return ids;
        }

        /// <summary>
        /// Empties the whole registry. Calling it when already empty does nothing.
        /// </summary>
        public static void Clear()
        {
            if (GameDefine.RoleLingdangeSkill.skillIDIndex.Count > 0)
            {
                GameDefine.RoleLingdangeSkill.skillIDIndex.Clear();
            }
        }
    }

    /// <summary>
    /// Static, so one value is shared by every caller. It starts at 99 until some code sets it.
    /// </summary>
    public static int TempRoleJob = 99; //3d翅膀跳转到界面使用，roleInfo.job

    //角色显示的层，主要影响模型渲染图层名称
    public enum LAYER_TYPE
    {
        /// <summary>
        /// These are Unity layer indices, which must lie in 0 to 31. A mask for one layer is 1
        /// &lt;&lt; value, so LAYER_PLAYER at 10 gives 1024. Indices 8 and up are user layers, and
        /// they only work as intended if the project's layer settings place the same layers at
        /// these numbers.
        /// </summary>
        LAYER_DEFAULT = 0,				//缺省layer
        LAYER_UI = 5,                   //UILayer
        LAYER_GROUND = 9, //地面
        LAYER_PLAYER = 10,              //角色层
        LAYER_MONSTER = 11,             //怪物层
        LAYER_NPC = 12,                 //NPC层
        LAYER_HUD = 13,                 //HUD层
        LAYER_BUILD = 14,               //建筑层
        LAYER_PREVIEW = 15,             //模型预览所用的摄像机，与普通的摄像机分开，以防冲突
        LAYER_PLANT = 16,               //草层
        LAYER_MODELVIEW = 17,           //精灵显示的摄像头
        LAYER_PREVIEWUI = 18,           //UI上页面显示专用摄像头
        LAYER_EFFECT = 19,              //Effect层
        LAYER_INVISIBLE = 20            //技能识别层，
    };

    public enum InvisibleMatType
    {
        /// <summary>
        /// Explicit values, MODEL 0 and WQ 1, so reordering the members does not change them.
        /// </summary>
        MODEL = 0,
        WQ = 1,
    };

}
