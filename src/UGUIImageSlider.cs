using System;
using UnityEngine;
using XLua;

/// <summary>
/// A bar whose width runs between min and max with a value of 0 to 1; SetSliderByAnimator runs the
/// value up to 1 over the time left and calls back.
/// </summary>
[LuaCallCSharp]
public class UGUIImageSlider : MonoBehaviour
{
    private float mMax;
    private float mMin;
    private float mValue;
    private float mSpeed;
    private Action mOnEnd;

    public void SetRect(float max, float min)
    {
        mMax = max;
        mMin = min;
    }

    public void SetSlider(float value)
    {
        mValue = Mathf.Clamp01(value);
        RectTransform rect = transform as RectTransform;
        if (rect != null)
            rect.sizeDelta = new Vector2(mMin + (mMax - mMin) * mValue, rect.sizeDelta.y);
    }

    /// <summary>
    /// Shows how far a skill of allTime seconds is after time seconds, moved by offset.
    /// </summary>
    public void SetSkillStarTime(float time, float allTime, float offset)
    {
        SetSlider(allTime > 0f ? time / allTime + offset : 0f);
    }

    public void SetSliderByAnimator(int max, int min, float value, float time, float currtime, Action act)
    {
        SetRect(max, min);
        SetSlider(value);
        float left = time - currtime;
        mOnEnd = act;
        mSpeed = left > 0f ? (1f - mValue) / left : 0f;
        if (left <= 0f)
            End();
    }

    void Update()
    {
        if (mSpeed <= 0f)
            return;
        SetSlider(mValue + mSpeed * Time.deltaTime);
        if (mValue >= 1f)
            End();
    }

    private void End()
    {
        mSpeed = 0f;
        SetSlider(1f);
        Action act = mOnEnd;
        mOnEnd = null;
        if (act != null)
            act();
    }
}
