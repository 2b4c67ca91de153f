/*
 * Declares two plain records for a skill step. SkillStepInfo holds the step's sound, action,
 * effect ids, timing floats and lookup tables. SkillStepParamInfo holds per-step movement, flight,
 * hurt and camera settings, several of them as unparsed strings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillStepInfo
{
    public int mSkillStep;
    public int mSkillStepParamId;
    public string mSkillSound;
    public string mSkillAction;
    public int mSkillActionParam;
    public int mSkillEffect;
    public int mSkillEffect1;
    public int mSkillEffect2;
    public float mActionDelay;
    public float mActionStop;
    public float mActionStopContinue;
    public float mActionSendDelay;
    /// <summary>
    /// None of these list or dictionary fields is created here; each stays null until a caller
    /// assigns it.
    /// </summary>
    public List<int> mActionPointHurtIndexList;
    public Dictionary<int, int> mGenEffectDic;
    public Dictionary<int, int> mGenEffect1Dic;
    public Dictionary<int, int> mGenEffect2Dic;
    public Dictionary<string, int> mBuffLayerEffectDic;
}

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillStepParamInfo
{
    public int Id;
    public int Type;
    public float Forward;
    public string BlurTime;
    public float ExuteTime;
    public float NextStepTime;
    public string ShakeCamera;
    public string RangeParam;
    public string HurtParams;
    public string mSendTime;
    public float mFlySpeed;
    public float mFlyHeight;
    public float mRotateX;
    public string mHurtRange;
    public string mEmit;
    public bool mIsFollow;
    public float mActionSpeedRatio;
}
