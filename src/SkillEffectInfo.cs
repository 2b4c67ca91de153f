/*
 * Plain record for a skill effect's id, path, offset, attach point and flags.
 */
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillEffectInfo
{
    public int mSkillEffectId;
    public string mSkillEffectPath;
    public Vector3 mEffectOffset;
    public GameDefine.ModelPoint mModelPoint;
    public bool mBand;
    public bool mIsSkill;
    public float mEffectTime;
    public bool mIsCameraSkill;
    public int mHideKillerBoss;
    public int mSpecialDeal;

    public SkillEffectInfo()
    {
        // mEffectTime starts at 3 rather than 0, so a record whose time is never assigned still
        // carries 3.
        this.mEffectTime = 3f;
    }
}
