// Stands in for FXMaker's effect runtime (the Nc* components), in the game's modified form:
// NcEffectAniBehaviour, NcSpriteAnimation (with the game's onEndAnimation, isRain and rainAlpha),
// NcCurveAnimation and NcResume. A sprite animation runs its frames over time and reports its end;
// what it draws is not rebuilt.
using System;
using UnityEngine;

public class NcEffectAniBehaviour : MonoBehaviour
{
    /// <summary>Called with the component when a non-looping animation reaches its end.</summary>
    public Action<NcEffectAniBehaviour> onEndAnimation;

    public virtual void ResetAnimation()
    {
    }
}

public class NcSpriteAnimation : NcEffectAniBehaviour
{
    public int m_nTilingX = 1;
    public int m_nTilingY = 1;
    public int m_nStartFrame;
    public int m_nFrameCount;
    public float m_fFps = 20f;
    public bool m_bLoop;

    /// <summary>The game's rain splashes: drawn with rainAlpha.</summary>
    public bool isRain;
    public float rainAlpha = 1f;

    float mStartTime;
    bool mEnded;

    public int CurrentFrame { get; private set; }

    void OnEnable()
    {
        ResetAnimation();
    }

    public override void ResetAnimation()
    {
        mStartTime = Time.time;
        mEnded = false;
        CurrentFrame = m_nStartFrame;
    }

    void Update()
    {
        if (mEnded)
        {
            return;
        }
        int frames = m_nFrameCount > 0 ? m_nFrameCount : Mathf.Max(1, m_nTilingX * m_nTilingY);
        int frame = (int)((Time.time - mStartTime) * m_fFps);
        if (frame < frames)
        {
            CurrentFrame = m_nStartFrame + frame;
            return;
        }
        if (m_bLoop)
        {
            CurrentFrame = m_nStartFrame + frame % frames;
            return;
        }
        mEnded = true;
        CurrentFrame = m_nStartFrame + frames - 1;
        if (onEndAnimation != null)
        {
            onEndAnimation(this);
        }
    }
}

public class NcCurveAnimation : NcEffectAniBehaviour
{
    public float m_fDelayTime;
    public float m_fDurationTime = 0.6f;
}

/// <summary>Marks an effect object to be resumed when it comes back from the pool.</summary>
public class NcResume : MonoBehaviour
{
}
