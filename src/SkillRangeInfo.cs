/*
 * Plain record of a range id, a SkillRangeType, and three shape parameters kept as unparsed
 * strings.
 */
using DG.Tweening;
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillRangeInfo
{
    public int mRangeId;
    public SkillRangeType mHitType;
    public string HitShapeParam1;
    public string HitShapeParam2;
    public string HitShapeParam3;
}
