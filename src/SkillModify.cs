/*
 * Two plain records: one holds a passive skill id, a short level and a modify string, and the
 * other holds an effect on a skill id described by three integers.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class PassiveSkillInfo
{
    public long Id;
    public short Level;
    public string SkillModify;
}

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillModifyInfo
{
    public long Id;
    public long EffectSkillId;
    public int EffectType;
    public int EffectCalType;
    public int EffectValue;
}
