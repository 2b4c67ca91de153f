/*
 * Positions a UI RectTransform under the HUD root so it tracks a world-space owner, and shows or
 * hides it by distance from the player role. Awake caches the root rect and two distance limits
 * from HUDManager. Init or Store parents the element to that root and points the root canvas at
 * the UICamera; an InitHUD overload then binds the owner and its IUnitObject. Each LateUpdate
 * projects the owner's head position, or its position plus offset, into the root's local space.
 * Every fifth frame it decides visibility, which it reports to HUDManager through AddHud and
 * RemoveHud. Every member first checks its static XLua DelegateBridge and, when one is installed,
 * forwards the call there instead of running the C# body.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[XLua.LuaCallCSharp(XLua.GenFlag.No), XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class HUD : MonoBehaviour
{
	/// <summary>
	/// Runs only the constructor bridge when one is installed; the field initialisers below run
	/// before this body either way.
	/// </summary>
	public HUD()
	{
		XLua.DelegateBridge @delegate = HUD._c__Hotfix0_ctor;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
	}

	/// <summary>
	/// Read-only view of the owner bound by InitHUD and cleared by Release or OnDestroy.
	/// </summary>
	public Transform Owner
	{
		get
		{
			XLua.DelegateBridge @delegate = HUD.__Hotfix0_get_Owner;
			return (@delegate == null) ? this.mOwner : @delegate.__Gen_Delegate_Imp451(this);
		}
	}

	/// <summary>
	/// Reads the HUD root and both distance limits from HUDManager.Instance, so any inspector
	/// values of cameraDistance and funcIconDistance are replaced here; HUDManager must exist
	/// before this component wakes.
	/// </summary>
	protected virtual void Awake()
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_Awake;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
		else
		{
			this.mTransform = base.transform.GetComponent<RectTransform>();
			this.parentRect = HUDManager.Instance.mHUDRoot;
			this.cameraDistance = HUDManager.Instance.CameraDistance;
			this.funcIconDistance = HUDManager.Instance.FuncIconDistance;
		}
	}

	/// <summary>
	/// Works only while the element has no parent, so later InitHUD calls on an already parented
	/// element neither re-parent it nor register the SendMiniEmoji listener a second time.
	/// </summary>
	protected virtual void Init()
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_Init;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
		else if (this.mTransform.parent == null)
		{
			// SetParent keeps the world pose by default, so local position, scale and rotation are
			// reset afterwards; LateUpdate then drives anchoredPosition.
			this.mTransform.SetParent(this.parentRect);
			this.mTransform.transform.localPosition = Vector3.zero;
			this.mTransform.transform.localScale = Vector3.one;
			this.mTransform.transform.localRotation = Quaternion.identity;
			this.mCanvasIns = this.parentRect.GetComponent<Canvas>();
			// The canvas's worldCamera is the camera LateUpdate uses to map screen points into the
			// root; an active object named UICamera must exist, since GameObject.Find returns null
			// otherwise.
			this.mCanvasIns.worldCamera = GameObject.Find("UICamera").GetComponent<Camera>();
			// Subscribes ShowEmoji to the client-wide SendMiniEmoji event; OnDestroy unsubscribes
			// with a delegate built from the same instance and method.
			ClientEventManager.Instance.AddEventListener("SendMiniEmoji", new ObjectDelegate(this.ShowEmoji));
		}
	}

	/// <summary>
	/// Detaches from the root and drops cached references before unsubscribing from SendMiniEmoji.
	/// </summary>
	protected virtual void OnDestroy()
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_OnDestroy;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
		else
		{
			this.mTransform.SetParent(null);
			this.mOwner = null;
			this.mTransform = null;
			this.mCanvasIns = null;
			this.parentRect = null;
			ClientEventManager.Instance.RemoveEventListener("SendMiniEmoji", new ObjectDelegate(this.ShowEmoji));
		}
	}

	/// <summary>
	/// Same re-parenting and camera setup as Init but without subscribing to SendMiniEmoji; it
	/// likewise does nothing once the element has a parent.
	/// </summary>
	public void Store()
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_Store;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
		else if (this.mTransform.parent == null)
		{
			this.mTransform.SetParent(this.parentRect);
			this.mTransform.transform.localPosition = Vector3.zero;
			this.mTransform.transform.localScale = Vector3.one;
			this.mTransform.transform.localRotation = Quaternion.identity;
			this.mCanvasIns = this.parentRect.GetComponent<Canvas>();
			this.mCanvasIns.worldCamera = GameObject.Find("UICamera").GetComponent<Camera>();
		}
	}

	public HUDManager.HUDType Type
	{
		get
		{
			XLua.DelegateBridge @delegate = HUD.__Hotfix0_get_Type;
			return (@delegate == null) ? this.hudType : @delegate.__Gen_Delegate_Imp799(this);
		}
		set
		{
			XLua.DelegateBridge @delegate = HUD.__Hotfix0_set_Type;
			if (@delegate != null)
			{
				@delegate.__Gen_Delegate_Imp800(this, value);
			}
			else
			{
				this.hudType = value;
			}
		}
	}

	/// <summary>
	/// Visibility is expressed as membership in HUDManager: true adds this HUD, false removes it.
	/// LateUpdate calls this on every fifth-frame check, whether or not the state changed.
	/// </summary>
	public virtual void ShowChildrenStatus(bool val)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_ShowChildrenStatus;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp51(this, val);
		}
		else if (val)
		{
			HUDManager.Instance.AddHud(this);
		}
		else
		{
			HUDManager.Instance.RemoveHud(this);
		}
	}

	/// <summary>
	/// Has no C# body beyond the bridge check; LateUpdate calls it only when hasFuncIcon is set.
	/// </summary>
	public virtual void ShowFuncIconStatus(bool val)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_ShowFuncIconStatus;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp51(this, val);
		}
	}

	public virtual void ShowNpcState(int arg)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_ShowNpcState;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp57(this, arg);
		}
	}

	public virtual void ChangeNameColor(int colorType = 0)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_ChangeNameColor;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp57(this, colorType);
		}
	}

	public virtual void ChangeNameColorByProperty()
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_ChangeNameColorByProperty;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
	}

	public RectTransform RTransform()
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_RTransform;
		return (@delegate == null) ? this.mTransform : @delegate.__Gen_Delegate_Imp639(this);
	}

	public virtual void UpdateShield(int shield)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_UpdateShield;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp57(this, shield);
		}
	}

	/// <summary>
	/// Runs Init, then binds owner and type, and looks up IUnitObject on the owner for every type
	/// except ITEM, so the owner must be non-null for non-item types.
	/// </summary>
	public virtual void InitHUD(Transform owner, string name, int hp, int maxHp, HUDManager.HUDType type)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_InitHUD;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp801(this, owner, name, hp, maxHp, type);
		}
		else
		{
			this.Init();
			this.mOwner = owner;
			this.hudType = type;
			if (this.hudType != HUDManager.HUDType.ITEM)
			{
				this.ownerUnit = owner.GetComponent<IUnitObject>();
			}
		}
	}

	/// <summary>
	/// Same binding steps as the hp overload.
	/// </summary>
	public virtual void InitHUD(Transform owner, string name, int quality, HUDManager.HUDType type)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix1_InitHUD;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp802(this, owner, name, quality, type);
		}
		else
		{
			this.Init();
			this.mOwner = owner;
			this.hudType = type;
			if (this.hudType != HUDManager.HUDType.ITEM)
			{
				this.ownerUnit = owner.GetComponent<IUnitObject>();
			}
		}
	}

	/// <summary>
	/// Same binding steps as the hp overload.
	/// </summary>
	public virtual void InitHUD(Transform owner, string guildName, long title, string name, HUDManager.HUDType type)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix2_InitHUD;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp803(this, owner, guildName, title, name, type);
		}
		else
		{
			this.Init();
			this.mOwner = owner;
			this.hudType = type;
			if (this.hudType != HUDManager.HUDType.ITEM)
			{
				this.ownerUnit = owner.GetComponent<IUnitObject>();
			}
		}
	}

	/// <summary>
	/// Unbinds owner and unit but keeps the element parented and its type set. With mOwner null,
	/// LateUpdate stops positioning it, and the next fifth-frame check hides it and removes it from
	/// HUDManager.
	/// </summary>
	public virtual void Release()
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_Release;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
		else
		{
			this.mOwner = null;
			this.ownerUnit = null;
			this.mName = null;
			this.mEmoticonShow = false;
			this.mSpeakShow = false;
		}
	}

	public virtual void UpdateHp(int hpRatio)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_UpdateHp;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp57(this, hpRatio);
		}
	}

	public virtual void UpdateMp(int mp, int maxMp)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_UpdateMp;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp518(this, mp, maxMp);
		}
	}

	public virtual void UpdateInfomation()
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_UpdateInfomation;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
	}

	public virtual void UpdateHud(Transform owner, string name, string taskFlag)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_UpdateHud;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp570(this, owner, name, taskFlag);
		}
	}

	public virtual void UpdateHudName(Transform owner, string name)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_UpdateHudName;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp59(this, owner, name);
		}
	}

	public virtual void UpdateHudTaskFlag(Transform owner, string taskFlag)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_UpdateHudTaskFlag;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp59(this, owner, taskFlag);
		}
	}

	public virtual void IsLeader(bool val, int _mask)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_IsLeader;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp749(this, val, _mask);
		}
	}

	public virtual void ShowEmoji(object arg)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_ShowEmoji;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp55(this, arg);
		}
	}

	public virtual void ChangeProperty(int val)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_ChangeProperty;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp57(this, val);
		}
	}

	public virtual void ChangeGuild(string guildName, int job)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_ChangeGuild;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp447(this, guildName, job);
		}
	}

	/// <summary>
	/// Without a bridge, only hudType is replaced.
	/// </summary>
	public virtual void ChangeTeam(HUDManager.HUDType type, bool flag = true)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_ChangeTeam;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp804(this, type, flag);
		}
		else
		{
			this.hudType = type;
		}
	}

	/// <summary>
	/// Returns 0 with no owner, the camera-to-owner distance when CameraManager has a camera
	/// transform, and otherwise the distance from the world origin; e.g. camera at (0,10,0) and
	/// owner at (0,10,5) give 5.
	/// </summary>
	public float GetLength()
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_GetLength;
		if (@delegate != null)
		{
			return @delegate.__Gen_Delegate_Imp460(this);
		}
		if (this.mOwner == null)
		{
			return 0f;
		}
		if (CameraManager.Instance != null && CameraManager.Instance.mCurrentCamerTransform != null && this.mOwner != null)
		{
			return Vector3.Distance(CameraManager.Instance.mCurrentCamerTransform.position, this.mOwner.position);
		}
		return Vector3.Distance(Vector3.zero, this.mOwner.position);
	}

	public virtual void UpdateGuild()
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_UpdateGuild;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
	}

	public virtual void ChangeTitle()
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_ChangeTitle;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
	}

	protected virtual void ActiveNameOnce()
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_ActiveNameOnce;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
	}

	public virtual void SetBloodBarVisible(bool val)
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_SetBloodBarVisible;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp51(this, val);
		}
	}

	protected virtual void LateUpdate()
	{
		XLua.DelegateBridge @delegate = HUD.__Hotfix0_LateUpdate;
		if (@delegate != null)
		{
			@delegate.__Gen_Delegate_Imp10(this);
		}
		else
		{
			// When set, both per-frame positioning and the visibility checks are skipped, so the
			// element keeps its last position and shown state.
			if (this.usePropertyShow)
			{
				return;
			}
			if (this.mOwner != null)
			{
				// A cached unit follows its head position. A non-item without a cached unit
				// retries GetComponent and uses the unit only once its DataObject exists.
				// UpdateGuild therefore runs only on the frame the unit is found with data; after
				// that the first branch is taken.
				if (this.hudType != HUDManager.HUDType.ITEM && this.ownerUnit != null)
				{
					this.targetPos = this.ownerUnit.GetHeadPosition();
				}
				else if (this.hudType != HUDManager.HUDType.ITEM)
				{
					if (this.ownerUnit == null)
					{
						this.ownerUnit = this.mOwner.GetComponent<IUnitObject>();
					}
					if (this.ownerUnit != null && this.ownerUnit.DataObject != null)
					{
						this.UpdateGuild();
						this.targetPos = this.ownerUnit.GetHeadPosition();
					}
				}
				else
				{
					this.targetPos = Vector3.zero;
				}
				// A zero target, from items or from a zero head position, falls back to pivot plus
				// offset: owner at (2,0,3) gives (2,1.85,3). When the unit lookup yields nothing,
				// targetPos keeps the previous frame's value before this test.
				if (this.targetPos == Vector3.zero)
				{
					this.targetPos = this.mOwner.position + this.offset;
				}
				if (CameraManager.Instance.mCurrentCamera != null && this.mCanvasIns != null)
				{
					// Game camera maps the world point to screen coordinates, and the root
					// canvas's UI camera maps that into parentRect's local space, written to
					// currPos.
					RectTransformUtility.ScreenPointToLocalPointInRectangle(this.parentRect, CameraManager.Instance.mCurrentCamera.WorldToScreenPoint(this.targetPos), this.mCanvasIns.worldCamera, out this.currPos);
					this.mTransform.anchoredPosition = this.currPos;
				}
			}
			// Visibility is re-evaluated on one frame in five (frameCount 0, 5, 10, …). The owner
			// must be in camera view and within cameraDistance of the player role; with 30, an
			// owner 25 units away shows and one 35 units away hides.
			if (Time.frameCount % 5 == 0)
			{
				if (CameraManager.Instance != null && this.mOwner != null && CameraManager.Instance.IsInCameraView(this.mOwner.position))
				{
					if (UnitObjectManager.Instance.mRoleObject != null)
					{
						if (Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, this.mOwner.position) <= this.cameraDistance)
						{
							// Fires only on a hidden-to-shown change; since mShow starts true, it
							// does not fire on the first check unless an earlier check hid the
							// element.
							if (!this.mShow)
							{
								this.ActiveNameOnce();
							}
							this.mShow = true;
							this.ShowChildrenStatus(this.mShow);
						}
						else
						{
							this.mShow = false;
							this.ShowChildrenStatus(this.mShow);
						}
						// The icon range is checked apart from the children's range, so with
						// funcIconDistance 50 and cameraDistance 30 an owner 40 units away shows
						// its icon with children hidden.
						if (this.hasFuncIcon)
						{
							if (Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, this.mOwner.position) <= this.funcIconDistance)
							{
								this.mIconShow = true;
								this.ShowFuncIconStatus(this.mIconShow);
							}
							else
							{
								this.mIconShow = false;
								this.ShowFuncIconStatus(this.mIconShow);
							}
						}
					}
					else
					{
						// No player role exists yet, so everything is hidden.
						this.mShow = false;
						this.mIconShow = false;
						this.ShowChildrenStatus(false);
						if (this.hasFuncIcon)
						{
							this.ShowFuncIconStatus(false);
						}
					}
				}
				else
				{
					this.mShow = false;
					this.mIconShow = false;
					this.ShowChildrenStatus(false);
					if (this.hasFuncIcon)
					{
						this.ShowFuncIconStatus(false);
					}
				}
			}
		}
	}

	protected Transform mOwner;

	protected RectTransform mTransform;

	/// <summary>
	/// Last visibility decided by LateUpdate; starting true suppresses ActiveNameOnce on the first
	/// show.
	/// </summary>
	protected bool mShow = true;

	protected bool mIconShow = true;

	/// <summary>
	/// World-space offset added to the owner position when no head position is available; 1.85
	/// units up by default.
	/// </summary>
	public Vector3 offset = new Vector3(0f, 1.85f, 0f);

	/// <summary>
	/// Range from the player role beyond which the children are hidden; Awake replaces this default
	/// with HUDManager's value.
	/// </summary>
	public float cameraDistance = 30f;

	/// <summary>
	/// Range for the function icon, likewise replaced in Awake from HUDManager.
	/// </summary>
	public float funcIconDistance = 50f;

	/// <summary>
	/// Canvas on parentRect; its worldCamera maps screen points in LateUpdate.
	/// </summary>
	protected Canvas mCanvasIns;

	/// <summary>
	/// World point tracked last frame; zero means no head position was found.
	/// </summary>
	protected Vector3 targetPos = Vector3.zero;

	protected RectTransform parentRect;

	/// <summary>
	/// Local position inside parentRect computed each frame and applied as anchoredPosition.
	/// </summary>
	protected Vector2 currPos;

	/// <summary>
	/// Unit component of the owner; never looked up for ITEM HUDs.
	/// </summary>
	protected IUnitObject ownerUnit;

	/// <summary>
	/// Enables the function-icon range check in LateUpdate; nothing in this class sets it.
	/// </summary>
	protected bool hasFuncIcon;

	protected bool usePropertyShow;

	protected string mName;

	protected string mConnectedStr;

	protected bool mSpeakShow;

	protected bool mEmoticonShow;

	/// <summary>
	/// Decides whether an IUnitObject is looked up; ITEM HUDs track the owner pivot plus offset.
	/// </summary>
	protected HUDManager.HUDType hudType;

	/// <summary>
	/// One static bridge per member, three for the InitHUD overloads; a non-null entry replaces
	/// that member's C# body for every instance.
	/// </summary>
	private static XLua.DelegateBridge _c__Hotfix0_ctor;

	private static XLua.DelegateBridge __Hotfix0_get_Owner;

	private static XLua.DelegateBridge __Hotfix0_Awake;

	private static XLua.DelegateBridge __Hotfix0_Init;

	private static XLua.DelegateBridge __Hotfix0_OnDestroy;

	private static XLua.DelegateBridge __Hotfix0_Store;

	private static XLua.DelegateBridge __Hotfix0_get_Type;

	private static XLua.DelegateBridge __Hotfix0_set_Type;

	private static XLua.DelegateBridge __Hotfix0_ShowChildrenStatus;

	private static XLua.DelegateBridge __Hotfix0_ShowFuncIconStatus;

	private static XLua.DelegateBridge __Hotfix0_ShowNpcState;

	private static XLua.DelegateBridge __Hotfix0_ChangeNameColor;

	private static XLua.DelegateBridge __Hotfix0_ChangeNameColorByProperty;

	private static XLua.DelegateBridge __Hotfix0_RTransform;

	private static XLua.DelegateBridge __Hotfix0_UpdateShield;

	private static XLua.DelegateBridge __Hotfix0_InitHUD;

	private static XLua.DelegateBridge __Hotfix1_InitHUD;

	private static XLua.DelegateBridge __Hotfix2_InitHUD;

	private static XLua.DelegateBridge __Hotfix0_Release;

	private static XLua.DelegateBridge __Hotfix0_UpdateHp;

	private static XLua.DelegateBridge __Hotfix0_UpdateMp;

	private static XLua.DelegateBridge __Hotfix0_UpdateInfomation;

	private static XLua.DelegateBridge __Hotfix0_UpdateHud;

	private static XLua.DelegateBridge __Hotfix0_UpdateHudName;

	private static XLua.DelegateBridge __Hotfix0_UpdateHudTaskFlag;

	private static XLua.DelegateBridge __Hotfix0_IsLeader;

	private static XLua.DelegateBridge __Hotfix0_ShowEmoji;

	private static XLua.DelegateBridge __Hotfix0_ChangeProperty;

	private static XLua.DelegateBridge __Hotfix0_ChangeGuild;

	private static XLua.DelegateBridge __Hotfix0_ChangeTeam;

	private static XLua.DelegateBridge __Hotfix0_GetLength;

	private static XLua.DelegateBridge __Hotfix0_UpdateGuild;

	private static XLua.DelegateBridge __Hotfix0_ChangeTitle;

	private static XLua.DelegateBridge __Hotfix0_ActiveNameOnce;

	private static XLua.DelegateBridge __Hotfix0_SetBloodBarVisible;

	private static XLua.DelegateBridge __Hotfix0_LateUpdate;
}
