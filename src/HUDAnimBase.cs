/*
 * Holds shared state for one animation tied to an HUDImageNumber: its RectTransform, the world
 * transform it follows, a CanvasGroup and timing counters. Init binds references, Start marks it
 * running and zeroes elapsed time, Stop only clears the running flag, and UnInit returns every
 * field to its default. OnUpdate, Reset and ForceOffsetPos do nothing here unless overridden or
 * replaced by the static XLua bridge that every member checks first. GetWorldPos projects the
 * followed transform through the main camera onto the HUD number root.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[XLua.LuaCallCSharp(XLua.GenFlag.No), XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class HUDAnimBase
{
	public HUDAnimBase()
	{
		XLua.DelegateBridge @delegate = HUDAnimBase._c__Hotfix0_ctor;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
	}

	/// <summary>
	/// Stores references only; running state and timers are untouched, so Start must follow to
	/// begin.
	/// </summary>
	public virtual void Init(RectTransform rect, Transform worldPos, CanvasGroup group, HUDAnimType type, HUDImageNumber owner)
	{
		XLua.DelegateBridge @delegate = HUDAnimBase.__Hotfix0_Init;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp805(this, rect, worldPos, group, type, owner);
		}
		else
		{
			this.mRect = rect;
			this.mWorldPos = worldPos;
			this.mCanvasGroup = group;
			this.mType = type;
			this.mOwner = owner;
		}
	}

	public HUDAnimType Type
	{
		get
		{
			XLua.DelegateBridge @delegate = HUDAnimBase.__Hotfix0_get_Type;
			return (@delegate == null) ? this.mType : @delegate.__Gen_Delegate_Imp806(this);
		}
	}

	/// <summary>
	/// Unlike Start, also clears mDelay, mAdder and both offsets.
	/// </summary>
	public virtual void UnInit()
	{
		XLua.DelegateBridge @delegate = HUDAnimBase.__Hotfix0_UnInit;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
		else
		{
			this.mRect = null;
			this.mCanvasGroup = null;
			this.mTempTime = 0f;
			this.mDurationTime = 0f;
			this.mAdder = 0f;
			this.mRunning = false;
			this.mWorldPos = null;
			this.screenoffset = Vector2.zero;
			this.userOffset = Vector3.zero;
			this.mOwner = null;
			this.mDelay = 0f;
		}
	}

	/// <summary>
	/// Zeroes elapsed time but keeps the value set through Delay, mAdder and the offsets.
	/// </summary>
	public virtual void Start()
	{
		XLua.DelegateBridge @delegate = HUDAnimBase.__Hotfix0_Start;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
		else
		{
			this.mRunning = true;
			this.mTempTime = 0f;
			this.mDurationTime = 0f;
		}
	}

	public float Delay
	{
		get
		{
			XLua.DelegateBridge @delegate = HUDAnimBase.__Hotfix0_get_Delay;
			return (@delegate == null) ? this.mDelay : @delegate.__Gen_Delegate_Imp460(this);
		}
		set
		{
			XLua.DelegateBridge @delegate = HUDAnimBase.__Hotfix0_set_Delay;
			if (@delegate != null)
			{
				@delegate.__Gen_Delegate_Imp461(this, value);
			}
			else
			{
				this.mDelay = value;
			}
		}
	}

	public bool Running
	{
		get
		{
			XLua.DelegateBridge @delegate = HUDAnimBase.__Hotfix0_get_Running;
			return (@delegate == null) ? this.mRunning : @delegate.__Gen_Delegate_Imp64(this);
		}
	}

	/// <summary>
	/// Elapsed counters stay as they are until Start or UnInit.
	/// </summary>
	public virtual void Stop()
	{
		XLua.DelegateBridge @delegate = HUDAnimBase.__Hotfix0_Stop;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
		else
		{
			this.mRunning = false;
		}
	}

	public virtual void Reset()
	{
		XLua.DelegateBridge @delegate = HUDAnimBase.__Hotfix0_Reset;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
	}

	public virtual void OnUpdate()
	{
		XLua.DelegateBridge @delegate = HUDAnimBase.__Hotfix0_OnUpdate;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
	}

	public virtual void ForceOffsetPos(Vector3 pos)
	{
		XLua.DelegateBridge @delegate = HUDAnimBase.__Hotfix0_ForceOffsetPos;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp489(this, pos);
		}
	}

	/// <summary>
	/// Projects the followed transform through Camera.main, with depth in z; returns zero when
	/// there is no main camera or no followed transform.
	/// </summary>
	public Vector3 WorldToSceenPos()
	{
		XLua.DelegateBridge @delegate = HUDAnimBase.__Hotfix0_WorldToSceenPos;
		if (@delegate != null)
		{
			return @delegate.__Gen_Delegate_Imp259(this);
		}
		if (Camera.main != null && this.mWorldPos != null)
		{
			return Camera.main.WorldToScreenPoint(this.mWorldPos.position);
		}
		return Vector3.zero;
	}

	/// <summary>
	/// Maps a screen point onto the plane of HUDManager's number root using that root canvas's
	/// world camera.
	/// </summary>
	public Vector3 ScreenToWorldPos(Vector2 screenPos)
	{
		XLua.DelegateBridge @delegate = HUDAnimBase.__Hotfix0_ScreenToWorldPos;
		if (@delegate != null)
		{
			return @delegate.__Gen_Delegate_Imp807(this, screenPos);
		}
		Vector3 result;
		RectTransformUtility.ScreenPointToWorldPointInRectangle(HUDManager.Instance.GetHUDNumRoot(), screenPos, HUDManager.Instance.RootImageNumCanvas().worldCamera, out result);
		return result;
	}

	/// <summary>
	/// Followed world point goes to screen via the main camera, then to a world point on the number
	/// root. The Vector3 is passed as a Vector2, so its depth is dropped.
	/// </summary>
	public Vector3 GetWorldPos()
	{
		XLua.DelegateBridge @delegate = HUDAnimBase.__Hotfix0_GetWorldPos;
		if (@delegate != null)
		{
			return @delegate.__Gen_Delegate_Imp259(this);
		}
		Vector3 result = this.WorldToSceenPos();
		return this.ScreenToWorldPos(result);
	}

	protected RectTransform mRect;

	protected Transform mWorldPos;

	protected CanvasGroup mCanvasGroup;

	/// <summary>
	/// Elapsed time, reset by Start and UnInit.
	/// </summary>
	protected float mTempTime;

	protected float mAdder;

	private bool mRunning;

	/// <summary>
	/// Declared Vector3 but initialised from Vector2.zero; UnInit resets it.
	/// </summary>
	public Vector3 screenoffset = Vector2.zero;

	public Vector3 userOffset = Vector3.zero;

	/// <summary>
	/// Delay kept across Start; only UnInit zeroes it.
	/// </summary>
	private float mDelay;

	protected HUDAnimType mType;

	protected float mDurationTime;

	protected HUDImageNumber mOwner;

	private static XLua.DelegateBridge _c__Hotfix0_ctor;

	private static XLua.DelegateBridge __Hotfix0_Init;

	private static XLua.DelegateBridge __Hotfix0_get_Type;

	private static XLua.DelegateBridge __Hotfix0_UnInit;

	private static XLua.DelegateBridge __Hotfix0_Start;

	private static XLua.DelegateBridge __Hotfix0_set_Delay;

	private static XLua.DelegateBridge __Hotfix0_get_Delay;

	private static XLua.DelegateBridge __Hotfix0_get_Running;

	private static XLua.DelegateBridge __Hotfix0_Stop;

	private static XLua.DelegateBridge __Hotfix0_Reset;

	private static XLua.DelegateBridge __Hotfix0_OnUpdate;

	private static XLua.DelegateBridge __Hotfix0_ForceOffsetPos;

	private static XLua.DelegateBridge __Hotfix0_WorldToSceenPos;

	private static XLua.DelegateBridge __Hotfix0_ScreenToWorldPos;

	private static XLua.DelegateBridge __Hotfix0_GetWorldPos;
}
