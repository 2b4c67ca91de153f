/*
 * Animates a UI Image's colour from one set colour to another with a DOTween tween. DoColor builds
 * one reusable tween from the public fields and kills any earlier one. Pause reads tweener without
 * a null check, so DoColor must run first. Reset and Revert set the colour straight to to or from,
 * and Stop kills the tween and by default calls Reset.
 */
using DG.Tweening;
using UnityEngine;
public partial class UGUITweenColor : MonoBehaviour
{
    public enum LoopType
    {
        /// <summary>
        /// Each value is the count passed to SetLoops: 1 plays once, and -1 repeats without end.
        /// </summary>
        Once = 1,
        Loop = -1
    }
    public LoopType looptype;
    public DG.Tweening.Ease easeType;
    public Color32 from;
    public Color32 to;
    public float duration;
    public bool autoPlay;
    private Tweener tweener;
    private UnityEngine.UI.Image component;
    public void Reset()
    {
        GetComponent<UnityEngine.UI.Image>().color = to;
    }
    public void Revert()
    {
        GetComponent<UnityEngine.UI.Image>().color = from;
    }
    public void Pause()
    {
        if (tweener.IsPlaying() == true)
            tweener.Pause();
        else
        {
            if (tweener.IsComplete() == false)
            {
                GetComponent<UnityEngine.UI.Image>().color = from;
            }
        }
    }
    public void DoColor()
    {
        if (null == component)
        {
            component = GetComponent<UnityEngine.UI.Image>();
        }
        if (null != tweener) tweener.Kill();
        // The getter always returns from, so each run starts at from. SetAutoKill(false) keeps a
        // finished tween alive, so Pause can still query it.
        tweener = DOTween.To(() => (Color)from, (x) => component.color = x, to, duration).SetEase(easeType).SetLoops((int)looptype).OnComplete(OnLoopComplete).SetAutoKill(false);
        if (autoPlay == false)
        {
            tweener.Pause();
        }
        Debug.Log("[UGUITweenColor] DoColor tweener " + tweener);
    }
    /// <summary>
    /// Runs when a Once tween ends (a Loop tween never ends): the image already shows the end colour
    /// and SetLoops did the repeating, so nothing is left to do.
    /// </summary>
    private void OnLoopComplete()
    {
    }
    public void Stop(bool reset = true)
    {
        if (null != tweener) tweener.Kill();
        if (true == reset) Reset();
    }
}
