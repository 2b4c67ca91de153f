/*
 * Steps a value toward a target by a fixed amount each frame, passing each new value to a callback
 * until it reaches the target or End is called.
 */
using System;
using UnityEngine;
using XLua;

/// <summary>
/// 动画改值
/// </summary>
[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class UIValueChange : MonoBehaviour
{
    bool mPlay = true;
    float mValue;
    float mAimValue;
    float mAddValue;
    Action<float> mFunc;

    public void StartValue(float curValue, float aimValue, float addValue, Action<float> func)
    {
        mValue = curValue;
        mAimValue = aimValue;
        mAddValue = addValue;
        mFunc = func;
        mPlay = true;
    }

    public void End()
    {
        mPlay = false;
    }

    void Update()
    {
        if (mPlay)
        {
            mValue += mAddValue;

            // Clamps any overshoot, e.g. going from 0 to 1 by 0.3 reports 0.3, 0.6, 0.9, then 1.
            if (mValue >= mAimValue)
            {
                mValue = mAimValue;
                mPlay = false;
            }

            if (mFunc != null)
            {
                mFunc(mValue);
            }
        }
    }
}
