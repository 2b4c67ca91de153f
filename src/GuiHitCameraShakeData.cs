/*
 * Declares two plain field records. One holds camera shake amounts, counts and timing, and the
 * other holds a start flag with a time; neither sets defaults beyond type defaults.
 */
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class CameraShakeInfo
{
    public int mId;
    public int mNumofShakes;
    public Vector3 mShakeAmount;
    public Vector3 mRotationAmount;
    public float mDistance;
    public float mSpeed;
    public float mDecay;
    public float mGuiShakeModifier;
    public bool mMultiplyByTimeScale;
    public bool mPingpong;
    public string mRadioBlur;
    public string mDesc;
}

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class CameraBlurInfo
{
    public bool mStart;
    public float mTime;
}
