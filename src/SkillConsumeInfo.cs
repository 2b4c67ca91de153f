/*
 * Holds a single SkillConsumeType value as the only field of a plain class.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillConsumeInfo
{
    public SkillConsumeType mType;
}
