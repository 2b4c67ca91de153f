/*
 * Tweens this RectTransform's local scale with DOTween, starting toward `to` in Awake when play is
 * set. On each completion looptype decides what follows: Loop snaps to `from` and replays,
 * PingPong alternates targets by the f flag, and Once clears f. Pause kills the tween uncompleted;
 * Resume and Reset start a new one.
 */
using DG.Tweening;
using UnityEngine;
using XLua;

/// <summary>
/// 最原始的缩放控制
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class UGUITweenScale : MonoBehaviour
{
	public enum LoopType
	{
		Once,
		Loop,
		PingPong,
	}

	public LoopType   looptype;
	public Ease       easeType   = Ease.Linear;
	public Vector3    from;
	public Vector3    to;
	public float      duration   = 1f;
	public bool       play       = true;
	private bool      f          = true;
	private RectTransform rect;
	private Tweener tweener;

	/// <summary>
	/// Exposes f, so setting it picks which target the next PingPong completion scales toward.
	/// </summary>
	public bool enable
	{
		get { return f; }
		set { f = value; }
	}

	public void Reset()
	{
		Pause();
		GetComponent<RectTransform>().localScale = from;
		Scale(to);
	}

	private void Awake()
	{
		rect = GetComponent<RectTransform>();
		if (play)
		{
			Scale(to);
		}
	}

	private void OnDestroy()
	{
		rect = null;
		tweener = null;
	}

	/// <summary>
	/// 缩放
	/// </summary>
	public void Scale(Vector3 _to)
	{
		tweener = rect.DOScale(_to, duration).OnComplete(OnComplete);
		tweener.SetEase(easeType);
	}

	public void Resume()
	{
		Scale(to);
	}

	public void Pause()
	{
		if (tweener != null)
		{
			// Kill(false) stops without completing, so OnComplete does not run and no loop
			// restarts.
			tweener.Kill(false);
		}
	}

	private void OnComplete()
	{
		if (looptype == LoopType.Loop)
		{
			f = true;
			rect.localScale = from;
			Scale(to);
		}
		else if (looptype == LoopType.PingPong)
		{
			if (f)
			{
				// 以下部分为从目标缩放回原始缩放。
				Scale(from);
				f = false;
			}
			else
			{
				Scale(to);
				f = true;
			}
		}
		else if (looptype == LoopType.Once)
		{
			f = false;
		}
	}
}
