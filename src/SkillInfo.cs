/*
 * Declares the main skill record, with public fields for targeting, cooldown, steps, warnings,
 * consumption and icons. It also declares a small three-field record pairing an effect id with a
 * minimum and maximum. Neither class has logic; SkillInfo's constructor only sets three defaults.
 */
using System.Collections.Generic;
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillInfo
{
    public long mSkillId;
    public byte mTargetType;
    public long mCoolDownType;
    public SkillType mSkillType;
    public SkillFuncType mSkillFuncType;
    public bool mTurn2Target;
    public string mSkillAction;
    public int mSkillActionParam;
    public string mSkillStepType;
    public string mSubParam;
    public int[] mSkillSteps;
    public byte mAttackStep;
    public string[] mActions;
    public string[] mRangeIds;
    public float[] mSections;
    /// <summary>
    /// Maps an int key to SkillStepInfo records. It is not created here, so it stays null until
    /// assigned.
    /// </summary>
    public Dictionary<int, SkillStepInfo> mSkillStepInfos;
    public float mNormalizedTime;
    public byte mControlState;
    public float mCoolDownTime;
    public string mCoolDownStr;
    public bool mInAllCD;
    public int mSkillBeHurtSound;
    public List<int> mSkillBeHurtEffect;
    public int mSkillFlashEffect;
    public float mAutoFightDistance;
    public bool mShowSpecial;
    public string[] mWarningEffect;
    public int mWarningType;
    public bool mIsWarningPath;
    public float mPrepareTime;
    public bool mIgnoreControl;
    /// <summary>
    /// mConsumeType and mConsumeValue are separate lists; nothing here keeps their lengths equal.
    /// </summary>
    public List<int> mConsumeType;
    public List<string> mConsumeValue;
    public string mNameIconPath;
    public string mNameIconPath2;
    public byte mNameIconType;
    public short mTargetRelationType;
    public byte mIncludeDead;
    public byte mReleaseLockFrame;
    public float mReleaseRange;
    public string DBM;
    public float DBMTime;
    public bool mReleaseTurnRound;
    public bool mHasEnergy;
    public bool mIsParabolaAOE;
    public bool mSkillCancel;
    public bool mIsAttackRelease;
    public string mUIEffect;

    public SkillInfo()
    {
        // mReleaseRange starts at -1 rather than 0. DBM and mUIEffect start empty instead of null,
        // so reading them before assignment gives those values.
        this.mReleaseRange = -1f;
        this.DBM = string.Empty;
        this.mUIEffect = string.Empty;
    }
}

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillBeHurtEffect
{
    public int mEffectId;
    public int mRandMin;
    public int mRandMax;
}
