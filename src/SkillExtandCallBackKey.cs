/*
 * Collects string constants whose values equal their own names. Being const, each value is
 * compiled into every caller, so changing one here needs those callers rebuilt.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillExtandCallBackKey
{
    public const string Mingren_Skill2_1 = "Mingren_Skill2_1";
    public const string Mingren_Skill3_1_1 = "Mingren_Skill3_1_1";
    public const string Mingren_Skill3_1_2 = "Mingren_Skill3_1_2";
    public const string Mingren_Skill3_1_3 = "Mingren_Skill3_1_3";
    public const string Mingren_Skill3_3_1 = "Mingren_Skill3_3_1";
    public const string Mingren_Skill3_3_2 = "Mingren_Skill3_3_2";
}
