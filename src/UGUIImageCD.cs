using System;
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// A cooldown shown on its Image's fill: SetCD(left, total) fills the part of the cooldown left
/// (inverse: the part passed) and runs it down over the time left, then calls back.
/// </summary>
[LuaCallCSharp]
[RequireComponent(typeof(Image))]
public class UGUIImageCD : MonoBehaviour
{
    private float mEndTime;
    private float mTotalTime;
    private bool mInverse;
    private bool mInCD;
    private Action mOnEnd;

    public bool InCD
    {
        get { return mInCD; }
    }

    public void SetCD(float callTime, float totalTime, bool inverse, Action onEnd)
    {
        mEndTime = Time.time + callTime;
        mTotalTime = totalTime;
        mInverse = inverse;
        mOnEnd = onEnd;
        mInCD = callTime > 0f && totalTime > 0f;
        if (mInCD)
            Fill(callTime / totalTime);
        else
            End();
    }

    void Update()
    {
        if (!mInCD)
            return;
        float left = mEndTime - Time.time;
        if (left <= 0f)
            End();
        else
            Fill(left / mTotalTime);
    }

    private void End()
    {
        mInCD = false;
        Fill(0f);
        Action onEnd = mOnEnd;
        mOnEnd = null;
        if (onEnd != null)
            onEnd();
    }

    private void Fill(float left)
    {
        Image image = GetComponent<Image>();
        if (image != null)
            image.fillAmount = mInverse ? 1f - Mathf.Clamp01(left) : Mathf.Clamp01(left);
    }
}
