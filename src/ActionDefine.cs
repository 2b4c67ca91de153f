/*
 * Holds the animation state names used across the game and their Animator hashes, as static data
 * with no per-instance state. Each int field is computed once, when the type is first touched, by
 * Animator.StringToHash on a name, so callers can pass the int wherever Unity takes a state or
 * parameter hash and skip hashing each call. The string fields and arrays serve calls that take
 * names. Many names exist both hashed and as text, so renaming a state means editing both. The
 * XLua attributes expose the class to Lua and mark it for hotfix in stateless mode.
 */
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No), XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class ActionDefine : MonoBehaviour
{
	/// <summary>
	/// Hashes depend on the exact text, so Action_Patrol matches a state named "Patrol" and not one
	/// spelled "patrol".
	/// </summary>
	public static int Action_Patrol = Animator.StringToHash("Patrol");

	public static int Action_Run = Animator.StringToHash("Run");

	public static int Action_QTEWalk = Animator.StringToHash("QTEWalk");

	public static int Action_RunStop = Animator.StringToHash("RunStop");

	public static int Action_FightRunStop = Animator.StringToHash("FightRunStop");

	public static int Action_FightRun = Animator.StringToHash("FightRun");

	public static int Action_Idle = Animator.StringToHash("Idle");

	public static int Action_FightIdle = Animator.StringToHash("FightIdle");

	public static int Action_NormalIdle = Animator.StringToHash("NormalIdle");

	public static int Action_CS = Animator.StringToHash("CS");

	public static int Action_Jump = Animator.StringToHash("Jump");

	public static int Action_Born = Animator.StringToHash("Born");

	public static int Action_Replace = Animator.StringToHash("Replace");

	public static int Action_Lwalk = Animator.StringToHash("Lwalk");

	public static int Action_Rwalk = Animator.StringToHash("Rwalk");

	public static int Action_Roll = Animator.StringToHash("Roll");

	public static int Action_Alert = Animator.StringToHash("Alert");

	/// <summary>
	/// The front, up and down combo name sets below each hold four names, matching this count,
	/// while the plain combo set holds five.
	/// </summary>
	public static readonly int mAttackMaxCount = 4;

	public static int Action_Attack = Animator.StringToHash("Attack");

	public static int Action_AttackUp = Animator.StringToHash("AttackUp");

	public static int Action_AttackDown = Animator.StringToHash("AttackDown");

	public static int Action_Skill = Animator.StringToHash("Skill");

	public static int Action_Damage = Animator.StringToHash("Damage");

	public static int Action_Dead = Animator.StringToHash("Dead");

	public static int Action_Warning = Animator.StringToHash("Warning");

	/// <summary>
	/// Hashes the const PickUp, so the hash and the string cannot drift apart. This works
	/// regardless of declaration order because consts are compile-time values; a plain static
	/// string declared lower in the class would still be null here, since static fields initialize
	/// in textual order.
	/// </summary>
	public static int Action_PickUp = Animator.StringToHash(ActionDefine.PickUp);

	public static int Action_CarryIdle = Animator.StringToHash(ActionDefine.CarryIdle);

	public static int Action_CarryWalk = Animator.StringToHash(ActionDefine.CarryWalk);

	public static int Action_PutDown = Animator.StringToHash("PutDown");

	/// <summary>
	/// Hashes the value of the const SealEnd, which is "Seal_End".
	/// </summary>
	public static int Seal_End = Animator.StringToHash(ActionDefine.SealEnd);

	public static int Action_LiftWalk = Animator.StringToHash("LiftWalk");

	public static int Action_LiftIdle = Animator.StringToHash("LiftIdle");

	/// <summary>
	/// Hashes GatherEnd, so the value is the hash of "CommonCollectEnd", not of the text
	/// "GatherEnd".
	/// </summary>
	public static int Avtion_GatherEnd = Animator.StringToHash(ActionDefine.GatherEnd);

	public static int Action_SitDown = Animator.StringToHash("SitDown");

	public static int Action_StandUp = Animator.StringToHash("StandUp");

	public static int Action_JumpStart = Animator.StringToHash("JumpStart");

	public static int Action_JumpStartLocal = Animator.StringToHash("JumpStartLocal");

	public static int Action_JumpUp = Animator.StringToHash("JumpUp");

	public static int Action_JumpDown = Animator.StringToHash("JumpDown");

	public static int Action_JumpTwoUp = Animator.StringToHash("JumpTwoUp");

	public static int Action_JumpEnd = Animator.StringToHash("JumpEnd");

	public static int Action_JumpBeHit = Animator.StringToHash("JumpBeHit");

	public static int Action_JumpBeHitGround = Animator.StringToHash("JumpBeHitGround");

	public static int Action_JumpBeHitDown = Animator.StringToHash("JumpBeHitDown");

	/// <summary>
	/// Text-only names with no precomputed hash; a caller needing a hash must call
	/// Animator.StringToHash itself. Const values are copied into each assembly compiled against
	/// them, so changing one needs those callers rebuilt.
	/// </summary>
	public const string AtkRun_1 = "AtkRun_1";

	public const string AtkRun_2 = "AtkRun_2";

	public const string AtkRun_3 = "AtkRun_3";

	public const string AtkRun_4 = "AtkRun_4";

	public const string AtkRun_5 = "AtkRun_5";

	public const string AtkRun_6 = "AtkRun_6";

	public const string AtkRun_7 = "AtkRun_7";

	public const string AtkRun_8 = "AtkRun_8";

	public const string GatherStart = "CommonCollect";

	public const string GatherLoop = "CommonCollectLoop";

	public const string GatherEnd = "CommonCollectEnd";

	public const string GatherCollect4 = "collect4";

	/// <summary>
	/// The fishing names are lowercase and must stay spelled exactly like their states, since the
	/// hash follows the exact text.
	/// </summary>
	public const string GatherFishingStart = "fishing";

	public const string GatherFishingLoop = "fishingLoop";

	public const string GatherFishingEnd = "fishingEnd";

	/// <summary>
	/// Each hash_attackN hashes the same text that attackN below holds, for N from 1 to 5, so the
	/// two sets change together.
	/// </summary>
	public static int hash_attack1 = Animator.StringToHash("normalAttack_Combo_1");

	public static int hash_attack2 = Animator.StringToHash("normalAttack_Combo_2");

	public static int hash_attack3 = Animator.StringToHash("normalAttack_Combo_3");

	public static int hash_attack4 = Animator.StringToHash("normalAttack_Combo_4");

	public static int hash_attack5 = Animator.StringToHash("normalAttack_Combo_5");

	public static string attack1 = "normalAttack_Combo_1";

	public static string attack2 = "normalAttack_Combo_2";

	public static string attack3 = "normalAttack_Combo_3";

	public static string attack4 = "normalAttack_Combo_4";

	public static string attack5 = "normalAttack_Combo_5";

	public static string attack_front1 = "front_normalAttack_Combo_1";

	public static string attack_front2 = "front_normalAttack_Combo_2";

	public static string attack_front3 = "front_normalAttack_Combo_3";

	public static string attack_front4 = "front_normalAttack_Combo_4";

	public static string attack_up1 = "up_normalAttack_Combo_1";

	public static string attack_up2 = "up_normalAttack_Combo_2";

	public static string attack_up3 = "up_normalAttack_Combo_3";

	public static string attack_up4 = "up_normalAttack_Combo_4";

	public static string attack_down1 = "down_normalAttack_Combo_1";

	public static string attack_down2 = "down_normalAttack_Combo_2";

	public static string attack_down3 = "down_normalAttack_Combo_3";

	public static string attack_down4 = "down_normalAttack_Combo_4";

	/// <summary>
	/// Mutable static strings, unlike the consts, are read from the field at runtime rather than
	/// copied into callers, so a reassignment is seen by every reader.
	/// </summary>
	public static string GetHitRight = "GetHitRight";

	public static string GetHitLeft = "GetHitLeft";

	public static string GetHitForward = "GetHitForward";

	public static string BreakWill = "BreakWill";

	public static string BreakWill_Loop = "BreakWill_Loop";

	public static string GetHitGround = "GetHitGround";

	public static string GetHitGroundLay = "GetHitGroundLay";

	public static string GetHitGroundUp = "GetHitGroundUp";

	public static string GetDownUp = "GetDownUp";

	public static string GetAir = "GetAir";

	public static string GetAirHigh = "GetAirHigh";

	public static string GetHitGroundLoop = "GetHitGroundLoop";

	public static string GetHitDead = "GetHitDead";

	/// <summary>
	/// These share text with hashed fields above: SitDown and Action_SitDown both come from
	/// "SitDown", and PickUp, CarryIdle and CarryWalk are hashed straight from these consts.
	/// </summary>
	public const string SitDown = "SitDown";

	public const string SitIdle = "SitIdle";

	public const string StandUp = "StandUp";

	public const string PickUp = "PickUp";

	public const string CarryIdle = "CarryIdle";

	public const string CarryWalk = "CarryWalk";

	public const string PutDown = "PutDown";

	public const string World_Throw = "Throw";

	public const string World_Lift = "LiftUp";

	public const string World_LiftIdle = "LiftIdle";

	public const string World_LiftWalk = "LiftWalk";

	public const string Seal_Loop = "Seal_Loop";

	public const string Seal = "Seal";

	public const string SealEnd = "Seal_End";

	public const string Born_Jump1 = "Born_Jump1";

	public const string Born_Jump2 = "Born_Jump2";

	/// <summary>
	/// Field names and state names differ here: BossReadyIdle holds "leisure" and BossLoss holds
	/// "fail", so search by value when tracing a state.
	/// </summary>
	public const string BossReadyIdle = "leisure";

	public const string BossLoss = "fail";

	public static string Attack_1 = "Attack_1";

	/// <summary>
	/// Skill3_x and Skill2_x start with a capital S while skill5_x is lowercase; the same spellings
	/// recur inside Skills and must agree with the states.
	/// </summary>
	public static string skill3_1 = "Skill3_1";

	public static string skill3_2 = "Skill3_2";

	public static string skill3_3 = "Skill3_3";

	public static string skill2_1 = "Skill2_1";

	public static string skill2_2 = "Skill2_2";

	public static string skill2_3 = "Skill2_3";

	public static string skill5_1 = "skill5_1";

	public static string skill5_2 = "skill5_2";

	public static string skill5_3 = "skill5_3";

	/// <summary>
	/// Index 0 is "Skill_Wind" and index i from 1 to 5 is "Skill_Wind" followed by i, so
	/// skill_winds[3] is "Skill_Wind3"; valid indices are 0 to 5.
	/// </summary>
	public static string[] skill_winds = new string[]
	{
		"Skill_Wind",
		"Skill_Wind1",
		"Skill_Wind2",
		"Skill_Wind3",
		"Skill_Wind4",
		"Skill_Wind5"
	};

	/// <summary>
	/// Loop names exist only for 0 to 3 as separate fields, so wind index 4 or 5 has no loop name
	/// here.
	/// </summary>
	public static string skill_wind_loop = "Skill_Wind_Loop";

	public static string skill_wind_loop1 = "Skill_Wind_Loop1";

	public static string skill_wind_loop2 = "Skill_Wind_Loop2";

	public static string skill_wind_loop3 = "Skill_Wind_Loop3";

	public static string FightIdle = "FightIdle";

	public static string Idle = "Idle";

	public static string Run = "Run";

	public static string Attack = "Attack";

	public static string Roll = "Roll";

	public static string RockRoll = "RockRoll";

	public static string RollBack = "RollBack";

	public static string RockRollBack = "RockRollBack";

	public static string Dash = "Dash";

	/// <summary>
	/// Position does not equal skill number because loop and back names are interleaved: Skills[49]
	/// is "Skill50", three Skill50Loop entries push "Skill51" to index 53, and after BackSkill_52
	/// and five Skill57Loop entries "Skill58" sits at 66, so SkillN for N from 58 to 100 is at N+8.
	/// It also repeats names held in the skill and wind fields above.
	/// </summary>
	public static string[] Skills = new string[]
	{
		"Skill1",
		"Skill2",
		"Skill3",
		"Skill4",
		"Skill5",
		"Skill6",
		"Skill7",
		"Skill8",
		"Skill9",
		"Skill10",
		"Skill11",
		"Skill12",
		"Skill13",
		"Skill14",
		"Skill15",
		"Skill16",
		"Skill17",
		"Skill18",
		"Skill19",
		"Skill20",
		"Skill21",
		"Skill22",
		"Skill23",
		"Skill24",
		"Skill25",
		"Skill26",
		"Skill27",
		"Skill28",
		"Skill29",
		"Skill30",
		"Skill31",
		"Skill32",
		"Skill33",
		"Skill34",
		"Skill35",
		"Skill36",
		"Skill37",
		"Skill38",
		"Skill39",
		"Skill40",
		"Skill41",
		"Skill42",
		"Skill43",
		"Skill44",
		"Skill45",
		"Skill46",
		"Skill47",
		"Skill48",
		"Skill49",
		"Skill50",
		"Skill50Loop1",
		"Skill50Loop2",
		"Skill50Loop3",
		"Skill51",
		"Skill52",
		"BackSkill_52",
		"Skill53",
		"Skill54",
		"Skill55",
		"Skill56",
		"Skill57",
		"Skill57Loop1",
		"Skill57Loop2",
		"Skill57Loop3",
		"Skill57Loop4",
		"Skill57Loop5",
		"Skill58",
		"Skill59",
		"Skill60",
		"Skill61",
		"Skill62",
		"Skill63",
		"Skill64",
		"Skill65",
		"Skill66",
		"Skill67",
		"Skill68",
		"Skill69",
		"Skill70",
		"Skill71",
		"Skill72",
		"Skill73",
		"Skill74",
		"Skill75",
		"Skill76",
		"Skill77",
		"Skill78",
		"Skill79",
		"Skill80",
		"Skill81",
		"Skill82",
		"Skill83",
		"Skill84",
		"Skill85",
		"Skill86",
		"Skill87",
		"Skill88",
		"Skill89",
		"Skill90",
		"Skill91",
		"Skill92",
		"Skill93",
		"Skill94",
		"Skill95",
		"Skill96",
		"Skill97",
		"Skill98",
		"Skill99",
		"Skill100",
		"SkillLoop1",
		"SkillLoop2",
		"SkillLoop3",
		"SkillLoop4",
		"SkillLoop5",
		"SkillLoop6",
		"SkillLoop7",
		"SkillLoop8",
		"SkillLoop9",
		"SkillLoop10",
		"SkillLoop11",
		"SkillLoop12",
		"SkillLoop13",
		"SkillLoop14",
		"SkillLoop15",
		"SkillLoop16",
		"SkillLoop17",
		"SkillLoop18",
		"SkillLoop19",
		"SkillLoop20",
		"SkillLoop21",
		"SkillLoop22",
		"SkillLoop23",
		"SkillLoop24",
		"SkillLoop25",
		"SkillLoop26",
		"SkillLoop27",
		"SkillLoop28",
		"SkillLoop29",
		"SkillLoop30",
		"PartnerKeep",
		"Skill3_1",
		"Skill3_2",
		"Skill3_3",
		"Skill2_1",
		"Skill2_2",
		"Skill2_3",
		"skill5_1",
		"skill5_2",
		"skill5_3",
		"Skill_Wind",
		"Skill_Wind_Back1",
		"Skill_Wind_Back2",
		"Skill_Wind_Back3",
		"Skill_Wind_Loop",
		"Skill_Wind_Loop1",
		"Skill_Wind_Loop2",
		"Skill_Wind_Loop3"
	};

	/// <summary>
	/// BackSkills[i] is "BackSkill_" followed by i+1 for i from 0 to 49; "BackSkill_52" sits in
	/// Skills instead.
	/// </summary>
	public static string[] BackSkills = new string[]
	{
		"BackSkill_1",
		"BackSkill_2",
		"BackSkill_3",
		"BackSkill_4",
		"BackSkill_5",
		"BackSkill_6",
		"BackSkill_7",
		"BackSkill_8",
		"BackSkill_9",
		"BackSkill_10",
		"BackSkill_11",
		"BackSkill_12",
		"BackSkill_13",
		"BackSkill_14",
		"BackSkill_15",
		"BackSkill_16",
		"BackSkill_17",
		"BackSkill_18",
		"BackSkill_19",
		"BackSkill_20",
		"BackSkill_21",
		"BackSkill_22",
		"BackSkill_23",
		"BackSkill_24",
		"BackSkill_25",
		"BackSkill_26",
		"BackSkill_27",
		"BackSkill_28",
		"BackSkill_29",
		"BackSkill_30",
		"BackSkill_31",
		"BackSkill_32",
		"BackSkill_33",
		"BackSkill_34",
		"BackSkill_35",
		"BackSkill_36",
		"BackSkill_37",
		"BackSkill_38",
		"BackSkill_39",
		"BackSkill_40",
		"BackSkill_41",
		"BackSkill_42",
		"BackSkill_43",
		"BackSkill_44",
		"BackSkill_45",
		"BackSkill_46",
		"BackSkill_47",
		"BackSkill_48",
		"BackSkill_49",
		"BackSkill_50"
	};
}
