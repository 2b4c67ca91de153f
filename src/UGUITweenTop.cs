/*
 * Moves its RectTransform's anchored y with one DOTween tweener at a time. Every start goes
 * through Run, which kills the running tween and builds a new one from the ease, delay and loop
 * fields. Destroying the object kills the tween.
 */
using DG.Tweening;
using UnityEngine;
using XLua;

/// <summary>
/// Tweens the top (anchored y) of its RectTransform from from to to: Play runs forward, PlayBack
/// backward, TweenTop from where it is to a given value. Once, looped, or back and forth.
/// </summary>
[LuaCallCSharp]
public class UGUITweenTop : MonoBehaviour
{
    public enum LoopType
    {
        Once,
        Loop,
        PingPong,
    }

    public LoopType looptype;
    public Ease easeType = Ease.Linear;
    public float from;
    public float to;
    public bool PlayAwake;
    public float Delay;
    public float duration = 1f;

    private RectTransform mRect;
    private Tweener mTweener;

    private float Top
    {
        get { return mRect.anchoredPosition.y; }
        set
        {
            Vector2 pos = mRect.anchoredPosition;
            pos.y = value;
            mRect.anchoredPosition = pos;
        }
    }

    void Awake()
    {
        mRect = GetComponent<RectTransform>();
        if (PlayAwake)
            Play();
    }

    void OnDestroy()
    {
        Kill();
    }

    public bool isPlaying()
    {
        return mTweener != null && mTweener.IsPlaying();
    }

    /// <summary>
    /// Starts from the present top with its own duration; from, to and the duration field are not
    /// used here.
    /// </summary>
    public void TweenTop(float toPos, float duration, VoidDelegate onStart = null, VoidDelegate onFinish = null)
    {
        Run(Top, toPos, duration, onStart, onFinish);
    }

    public void Play(VoidDelegate onStart = null, VoidDelegate onFinish = null)
    {
        Run(from, to, duration, onStart, onFinish);
    }

    public void PlayBack(VoidDelegate onStart = null, VoidDelegate onFinish = null)
    {
        Run(to, from, duration, onStart, onFinish);
    }

    private void Run(float start, float end, float time, VoidDelegate onStart, VoidDelegate onFinish)
    {
        if (mRect == null)
            mRect = GetComponent<RectTransform>();
        Kill();
        // The start value is set at once, so with a Delay the object waits at the start value
        // rather than where it was.
        Top = start;
        mTweener = DOTween.To(() => Top, (x) => Top = x, end, time).SetEase(easeType).SetDelay(Delay);
        // -1 loops forever: Restart jumps back to the start, Yoyo reverses. Such a tween never
        // completes, so onFinish is not called.
        if (looptype != LoopType.Once)
            mTweener.SetLoops(-1, looptype == LoopType.Loop ? DG.Tweening.LoopType.Restart : DG.Tweening.LoopType.Yoyo);
        if (onFinish != null)
            mTweener.OnComplete(() => onFinish());
        // onStart runs as the tween is set up, before any Delay.
        if (onStart != null)
            onStart();
    }

    private void Kill()
    {
        if (mTweener != null)
        {
            // false skips completion, so a replaced tween's onFinish is dropped.
            mTweener.Kill(false);
            mTweener = null;
        }
    }
}
