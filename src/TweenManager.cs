/*
 * Starts DOTween tweens on UI elements (RectTransform, Text, Image, CanvasGroup) and controls
 * them, with the class exposed to Lua through the XLua attributes. Each tween method builds the
 * target vector from plain floats, starts the tween, and may chain an ease and a completion
 * callback. The control methods act on every tween whose target is the given object. Instance is
 * set in Awake, so it reads null until a component in the scene has woken. The static helpers read
 * DOTweenAnimation components or retarget one of them.
 */
using UnityEngine;
using XLua;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;

[LuaCallCSharp]
[Hotfix]
public class TweenManager : MonoBehaviour {

	#region
	/// <summary>
	/// Holds the most recently awakened component and stays null until an Awake has run.
	/// </summary>
	private static TweenManager _Instance = null;
	public TweenManager()
    {
    }
	public static TweenManager Instance {
		get {
			return _Instance;
		}
	}
	private void Awake()
    {
		// Every Awake overwrites the reference, so if two instances exist, the last one to wake is
		// the one Instance returns.
		_Instance = this; 
	}
	#endregion

	public void DoLocalMove(RectTransform rectT, float x, float y, float duration)
    {
        // z is fixed at 0, so any local z offset is tweened back to zero.
        Vector3 pos = new Vector3(x, y, 0);
        rectT.DOLocalMove(pos, duration);
    }
    public void DoLocalMove(RectTransform rectT, float x, float y, float duration, Ease ease, TweenCallback cb) {
		Vector3 pos = new Vector3 (x, y,0);
		DG.Tweening.Tweener tween = rectT.DOLocalMove (pos, duration);
		tween.SetEase(ease);
		tween.OnComplete (cb);

	}
	/// <summary>
	/// Same as the overload above, but the ease is fixed to Linear.
	/// </summary>
	public void DoLocalMove(RectTransform rectT, float x, float y, float duration, TweenCallback cb)
    {
        Vector3 pos = new Vector3(x, y, 0);
        DG.Tweening.Tweener tween = rectT.DOLocalMove(pos, duration);
        tween.SetEase(Ease.Linear);
        tween.OnComplete(cb);
    }



    /// <summary>
    /// 以世界坐标系为参照系，将物体移动到目标位置
    /// </summary>
    /// <param name="rectT">Rect t.</param>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="z">The z coordinate.</param>
    /// <param name="duration">Duration.</param>
    public void DoMove(RectTransform rectT, float x, float y, float z, float duration) {
		// Targets world position, unlike the DoLocalMove overloads, so z is taken from the caller.
		Vector3 pos = new Vector3 (x, y, z);
		DG.Tweening.Tweener tween = rectT.DOMove (pos, duration);
	}
	public void DOAnchorPos(RectTransform rectT,float x,float y,float duration,TweenCallback cb,Ease ease = Ease.Linear ) {
		Vector3 pos = new Vector3 (x, y,0);
		Tween ts = rectT.DOAnchorPos (pos, duration);
		// UpdateType.Fixed advances this tween in the physics step instead of once per rendered
		// frame.
		ts.SetEase (ease).SetUpdate(UpdateType.Fixed).OnComplete(cb);

	}
	public void DOColor(Text text,float duration,Color color,TweenCallback cb) {
		Tween ts = text.DOColor (color, duration);
		ts.OnComplete (cb);
	}
    public void DOColor(Image Img, float duration, Color color, TweenCallback cb) {
        Tween ts = Img.DOColor(color, duration);
        ts.OnComplete(cb);
    }

    public void DOColorMath(Image Img, float duration, Color color, TweenCallback cb)
    {
        Tween ts = Img.DOColor(color, duration);
        ts.OnComplete(cb);
    }

    public void DOScale(RectTransform rectT,float scaleVal,float duration,TweenCallback cb, Ease ease = Ease.Linear) {
		// The single float is applied to all three axes; for example, 2 makes the scale (2,2,2).
		Tween ts = rectT.DOScale (scaleVal, duration);
		ts.SetEase (ease).OnComplete(cb);
	}
    public void DOScale(RectTransform rectT, Vector3 scaleVal, float duration, TweenCallback cb, Ease ease = Ease.Linear) {
        Tween ts = rectT.DOScale(scaleVal, duration);
        ts.SetEase(ease).OnComplete(cb);
    }
    /// <summary>
    /// The ease arrives as an int and is cast to Ease, so Lua can pass a number; it must match an
    /// Ease member's value.
    /// </summary>
    public void DOScale(RectTransform rectT, Vector3 scaleVal, float duration, int ease = (int)Ease.Linear, TweenCallback cb = null) {
        Tween ts = rectT.DOScale(scaleVal, duration);
        ts.SetEase((Ease)ease).OnComplete(cb);
    }

    public void DoLocalRotate(RectTransform rectT, float x, float y, float z, float duration, TweenCallback cb, Ease ease = Ease.Linear) {
		Vector3 pos = new Vector3 (x, y, z);
		// RotateMode.Fast takes the shortest way, so a tween from 0 to 270 degrees turns by -90.
		DG.Tweening.Tweener tween = rectT.DOLocalRotate (pos, duration, RotateMode.Fast);
        tween.SetEase(ease).OnComplete(cb); 
	}
	public void DoKill(RectTransform rectT) {
		// Kills every tween whose target is this RectTransform, whichever method here started it.
		rectT.DOKill ();
	}

	public void DoPause(RectTransform rectT) {
		rectT.DOPause ();
	}
	public void DORestart(RectTransform rectT) {
		rectT.DORestart ();
	}
	public void DOPlay(RectTransform rectT){
		rectT.DOPlay ();
	}
	public void DORewind(RectTransform rectT){
		rectT.DORewind ();
	}

	/// <summary>
	/// Tweens from DOColor(Text) and DoText have the Text as their target, so only this overload
	/// stops them, not the RectTransform one.
	/// </summary>
	public void DoKill(Text text) {
		text.DOKill ();
	}


	public void DoText(Text text,string str,float time) {
		// Reveals str over time seconds, replacing the text's current content.
		text.DOText (str, time);
	}

    /// <summary>
    /// 让物体摇晃
    /// </summary>
    /// <param name="rectT">要摆动的物体.</param>
    /// <param name="duration">时间.</param>
    /// <param name="strength">强度.</param>
    /// <param name="vibrato">次数.</param>
    /// <param name="randomness">位置随机值，范围（0~180）.</param>
    /// <param name="snapping">是否对位置四舍五入处理.</param>
    /// <param name="fadeOut">是否淡出.</param>
    public void DOShakePosition(RectTransform rectT, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true) {
        rectT.DOShakePosition(duration, strength, vibrato, randomness, snapping, fadeOut);
	}

	public static DOTweenAnimation[] GetDoTweenAnimations(GameObject go) {
		// A null object yields an empty array rather than null, so callers can loop over the
		// result without a check.
		if (go == null)
			return new DOTweenAnimation[0];
		DOTweenAnimation[] d=go.GetComponents<DOTweenAnimation>();
		return d;
	}

	public static DOTweenAnimation[] GetDoTweenAnimationsInChildren(GameObject go) {
		// The default GetComponentsInChildren overload includes go itself but skips inactive
		// children.
		DOTweenAnimation[] d=go.GetComponentsInChildren<DOTweenAnimation>();
		return d;
	}

	public void DoFade(CanvasGroup group,float duration,float delay){
        // Fades the group's alpha up to 1 from its current value, starting after delay seconds.
        var tween= group.DOFade(1,duration).SetDelay(delay);
	}

	public void DoWidthAndHeight(RectTransform rect,float w,float h,float duration,float delay,TweenCallback call){
        // Tweens sizeDelta; this equals width and height only when the anchors are not stretched.
        var tween = rect.DOSizeDelta(new Vector2(w, h), duration).SetDelay(delay);
        tween.OnComplete(call);
	}


	public void SetTweenAnimationTarget (GameObject src, Vector3 targetPos){
		// Clearing the trails stops them from drawing a streak between the old position and the
		// new target.
		TrailRenderer[] tra = src.GetComponentsInChildren<TrailRenderer> ();
		if (tra.Length > 0) {
			foreach (var item in tra) {
				item.Clear ();
			}
		}
		// src must carry a DOTweenAnimation; only the first one gets the new end value, and no
		// tween is restarted here.
		src.GetComponent<DOTweenAnimation> ().endValueV3 = targetPos;
	}

}
