/*
 * String constants naming skill step kinds. Each value matches its constant's name except
 * Mingren_Skill1, whose value has an extra underscore.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillStepType
{
    /// <summary>
    /// Being const, each value is compiled into the code that uses it, so changing a value here
    /// means rebuilding those callers.
    /// </summary>
    public const string Skill_RollBack = "Skill_RollBack";
    public const string Skill_Roll = "Skill_Roll";
    public const string Skill_Sprint = "Skill_Sprint";
    public const string Attack_Melee = "Attack_Melee";
    public const string Skill_Remote1 = "Skill_Remote1";
    public const string Skill_Remote2 = "Skill_Remote2";
    public const string Skill_Remote3 = "Skill_Remote3";
    public const string Skill_Remote4 = "Skill_Remote4";
    public const string Skill_Remote5 = "Skill_Remote5";
    public const string Skill_Parabola = "Skill_Parabola";
    public const string Skill_Dash = "Skill_Dash";
    public const string Attack_Dash = "Attack_Dash";
    public const string Skill_AOE1 = "Skill_AOE1";
    public const string Skill_DynamicAOE = "Skill_DynamicAOE";
    public const string Skill_MutiAOE = "Skill_MutiAOE";
    public const string Skill_TargetAOE1 = "Skill_TargetAOE1";
    public const string Skill_MutiTargetAOE1 = "Skill_MutiTargetAOE1";
    public const string Skill_MutiPositionAOE = "Skill_MutiPositionAOE";
    public const string Skill_MutiPositionFlyAOE = "Skill_MutiPositionFlyAOE";
    public const string Skill_MutiDirection = "Skill_MutiDirection";
    /// <summary>
    /// Any string compared with this constant must read Mingren_Skill_1, with the underscore before
    /// the 1.
    /// </summary>
    public const string Mingren_Skill1 = "Mingren_Skill_1";
    public const string Mingren_Swordhand = "Mingren_Swordhand";
    public const string Mingren_Spiralpill = "Mingren_Spiralpill";
    public const string Mingren_SAvatar = "Mingren_SAvatar";
    public const string Mingren_DYSpiralpill = "Mingren_DYSpiralpill";
    public const string Mingren_Stunt = "Mingren_Stunt";
    public const string RoleSkill_Rotate = "RoleSkill_Rotate";
}
