/*
 * Fades a CanvasGroup on the same object up to alpha 1 and down to 0 in a loop, after a start
 * delay, pausing for a set interval at each end.
 */
using UnityEngine;

/// <summary>
/// 用于渐显渐隐
/// 可调节时间长度
/// 可调节延时 
/// </summary>
public class PingPangAlpha : MonoBehaviour
{
    public float delay;

    public float inc_duration = 1f;
    public float dec_duration = 1f;
    public float inc_interval;
    public float dec_interval;

    public bool is_inc = true;
    public bool defaultRun = true;

    private CanvasGroup mGroup;

    private float mStartTime;
    private float mInc_InterValTime;
    private float mDec_InterValTime;

    void Start()
    {
        mGroup = GetComponent<CanvasGroup>();
        mStartTime = Time.realtimeSinceStartup;
    }

    void OnDestroy()
    {
        mGroup = null;
    }

    void Update()
    {
        // Timing uses unscaled real time, so Time.timeScale has no effect on the delay or
        // intervals.
        if (defaultRun == false || Time.realtimeSinceStartup - mStartTime < delay) return;

        if (is_inc)
        {
            // mInc_InterValTime starts at 0, so the first rise waits only until inc_interval
            // seconds after startup.
            if (Time.realtimeSinceStartup - mInc_InterValTime < inc_interval) return;

            // The step is per frame: with inc_duration 2 it is 1/60, taking 60 frames, which is
            // two seconds only at 30 frames per second.
            mGroup.alpha += 1 / (30 * inc_duration);
            if (mGroup.alpha >= 1)
            {
                is_inc = false;
                mDec_InterValTime = Time.realtimeSinceStartup;
            }
        }
        else
        {
            if (Time.realtimeSinceStartup - mDec_InterValTime < dec_interval) return;

            mGroup.alpha -= 1 / (30 * dec_duration);
            if (mGroup.alpha <= 0)
            {
                is_inc = true;
                mInc_InterValTime = Time.realtimeSinceStartup;
            }
        }
    }
}
