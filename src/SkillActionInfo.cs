/*
 * Plain record for a skill action's name, timing and movement values.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillActionInfo
{
    public int mId;
    public string mActionName;
    public float mDistance;
    public float mStartTime;
    public float mEndTime;
    public short mFrame;
    public byte mDynamic;
    public float mForwardSpeed;
    public bool mMoveOrient;

    public SkillActionInfo()
    {
        // Only mForwardSpeed gets a nonzero default, 0.3; the other fields keep their type
        // defaults.
        this.mForwardSpeed = 0.3f;
    }
}
