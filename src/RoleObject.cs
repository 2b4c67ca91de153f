/*
 * Drives the locally controlled role: it sets up the role's components, HUD, look-at point and
 * air-walk collider, binds handlers to server property changes, and turns those changes into
 * client events, camera actions and animation states. Each frame OnUpdate refreshes the minimap
 * tile strings, runs target locking after a short warm-up, expires the recent-attacker list and
 * keeps any skill aiming indicator turned with the camera. Target locking uses per-model numbers
 * loaded by SetLockData and filters candidates by distance, horizontal angle and a vertical angle
 * limit. It publishes the chosen target through MainPanel_LockTarget events and
 * GameCommand.Select. The skill indicator runs as SetSkillRangeStickStart, then
 * UpdateSkillRangeState while the stick moves, then SetSkillRangeStickOver, with
 * SetSkillRangeCancel and CancelSkillRangeCancel switching its tint.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SysUtils;
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class RoleObject : IUnitObject
{
	/// <summary>
	/// Lock sector radius, the first field of the model's lock config; the sector queries use it
	/// together with mLockAngle.
	/// </summary>
	private float mLockRad { get; set; }

	/// <summary>
	/// Lock sector angle, the second config field, passed with mLockRad to the sector queries.
	/// </summary>
	private float mLockAngle { get; set; }

	/// <summary>
	/// Circle radius, the third config field. In manual play a locked target that leaves it is
	/// unlocked, and auto-fight searches within it.
	/// </summary>
	private float mRangeRad { get; set; }

	/// <summary>
	/// True when the fourth config field is 1; the rectangle size and disable-lock frame count are
	/// read only when this is false.
	/// </summary>
	private bool mRangeType { get; set; }

	/// <summary>
	/// Rectangle width and height, config fields five and six, passed to GetNearestEnemyInRect when
	/// retargeting by hand.
	/// </summary>
	private float mRectWidth { get; set; }

	private float mRectHeight { get; set; }

	private int mLockFrame { get; set; }

	/// <summary>
	/// Frames to wait before a manual retarget. mDisableLockIndex counts up to it in
	/// UpdateLockEnemyRemote and starts equal to it.
	/// </summary>
	private int mDisableLockFrame { get; set; }

	public int mDisableLockIndex { get; set; }

	/// <summary>
	/// Current lock target; null means no lock. LockTargetClear resets it and also broadcasts
	/// ObjID.zero.
	/// </summary>
	public IUnitObject mLockTarget { get; set; }

	/// <summary>
	/// Ident last sent with GameCommand.Select. It is reset to ObjID.zero only once when the lock
	/// is lost, so the clearing select goes out a single time.
	/// </summary>
	public ObjID mLockTargetIdent { get; set; }

	public float mLockCurrentWill { get; set; }

	public float mLockMaxWill { get; set; }

	public float mLockWillRate { get; set; }

	public bool mLockShowWill { get; set; }

	/// <summary>
	/// Rotation lerp factors from SetRotateLerpData; they become 0.3 and 0.1 when the config value
	/// is missing or zero.
	/// </summary>
	public float mRotateLerp { get; set; }

	public float mRotateLiftLerp { get; set; }

	public int LogicState { get; set; }

	public float mAtkUpTime { get; set; }

	public float mCarrierRotateSpeed = 1f;

	public bool mAtkPress { get; set; }

	public bool mShowTarget { get; set; }

	public bool IsInCollision;

	/// <summary>
	/// Skill ids filled from the comma list in BindModelSkill, in the order attack, roll, stunt,
	/// dash, roll-back, two anger skills, artifact.
	/// </summary>
	public long mAttackId { get; set; }

	public long mRollId { get; set; }

	public long mRollBackId { get; set; }

	public long mStuntId { get; set; }

	public long mAngerId1 { get; set; }

	public long mAngerId2 { get; set; }

	public long mArtifactId { get; set; }

	public EventNpcObject mCarryNpcObj { get; set; }

	public GameObject mCarryObj { get; set; }

	public bool mIsConvoyLordState { get; set; }

	public int mGroupID { get; set; }

	public Transform mCarryBone;

	public long mDashId { get; set; }

	private bool mFirstLevelChange = true;

	/// <summary>
	/// Idents of units that hit the role recently, stored without duplicates. The list is emptied
	/// after mMaxHurtTime seconds without a new hit, and kept empty during auto-fight.
	/// </summary>
	private List<ObjID> mHurtList;

	private float mLastHurtTime;

	/// <summary>
	/// Seconds without a hit before OnUpdate clears the hurt list.
	/// </summary>
	private float mMaxHurtTime = 5f;

	/// <summary>
	/// Skill aiming indicator instance; it and the child parts below are found by name in
	/// OnSkillRangeComplete and stay null until that asynchronous load finishes.
	/// </summary>
	private GameObject mSkillRange;

	private Transform mSkillRangeArrow;

	private Transform mSkillRangeCicle;

	private Transform mSkillRangeCircular;

	private Transform mInRange;

	private Transform mOutRange;

	private Transform spine2Bone;

	/// <summary>
	/// Look-at anchor child placed at mDefaultLookAtPos; both ChangeLookAt overloads fall back to
	/// it.
	/// </summary>
	private Transform mLookAt;

	private ObjID mLookIdent = ObjID.zero;

	public Vector3 mDefaultLookAtPos = new Vector3(0f, 1.2f, 0f);

	private bool mInDoor;

	private long mCaptainID;

	public long mRoleLeaderID;

	public int mQteType;

	public int mQteRunState;

	public bool CheckSkillVisble { get; set; }

	public GameObject CircleShadow;

	/// <summary>
	/// Scene types parsed lazily from LeaveSceneTip on the first prompt check.
	/// </summary>
	private List<SceneMode> mPromptSceneMode;

	public bool IsPrompted;

	/// <summary>
	/// Component on the air-walk collider instance, set by LoadModelComplete.
	/// </summary>
	private AirWalkRoleCollision mCollision;

	public bool mIsFlowQuestNpc { get; set; }

	public int mFlowQuestNpcScene { get; set; }

	public IUnitObject mFlowQuestNpc { get; set; }

	public Vector3 mFlowQuestNpcPos { get; set; }

	private Transform mCollider;

	/// <summary>
	/// Counts frames before remote locking starts. Once it passes mUpdateLockMax it stops
	/// increasing, so locking runs on every later frame.
	/// </summary>
	private int mUpdateLockIndex;

	private int mUpdateLockMax = 5;

	/// <summary>
	/// Scratch vectors for the horizontal angle comparisons in GetAngleNestEnemyInRange.
	/// </summary>
	private Vector2 temp1 = Vector2.zero;

	private Vector2 temp2 = Vector2.zero;

	/// <summary>
	/// Vertical angle limit in degrees. Candidates whose GetLockDegree falls outside ±35 are
	/// skipped, and a locked target beyond it is dropped.
	/// </summary>
	private float mDegree = 35f;

	/// <summary>
	/// Indicator state captured by SetSkillRangeStickStart: type 1 circle, 2 arrow, 3 sector, plus
	/// the range, custom and small-range values in config units.
	/// </summary>
	private int mSkillRangeType;

	private float mSkillRangeValue;

	private float mSkillRangeCustomValue;

	private float mSmallRangeValue;

	/// <summary>
	/// True between SetSkillRangeStickStart and SetSkillRangeStickOver; while set, OnUpdate rotates
	/// the indicator each frame.
	/// </summary>
	private bool mIsShowSkillRange;

	public bool mIsInCollision
	{
		get
		{
			return this.IsInCollision;
		}
		set
		{
			this.IsInCollision = value;
		}
	}

	/// <summary>
	/// Returns mAngerId1 when the SkillGenre property is 1, and mAngerId2 for any other value.
	/// </summary>
	public long GetAngerId()
	{
		int num = base.DataObject.QueryPropInt("SkillGenre");
		long result = 0L;
		if (num == 1)
		{
			result = this.mAngerId1;
		}
		else
		{
			result = this.mAngerId2;
		}
		return result;
	}

	/// <summary>
	/// Builds the scene list from the comma-separated LeaveSceneTip entry, casting each integer to
	/// SceneMode.
	/// </summary>
	private void ParseSceneMode()
	{
		mPromptSceneMode = new List<SceneMode>();
		string gameData = GameData.GetGameData("LeaveSceneTip");
		List<int> list = StringParseUntil.ParseStr2IntList(gameData, ',');
		int i = 0;
		int count = list.Count;
		while (i < count)
		{
			mPromptSceneMode.Add((SceneMode)list[i]);
			i++;
		}
	}

	/// <summary>
	/// True only when a scene is loaded, mFollowGuid is nonzero and the scene's SceneType is in the
	/// LeaveSceneTip list. ManulSwitchScenePrompt is the same check without the follow condition.
	/// </summary>
	public bool NeedShowPrompt()
	{
		if (mPromptSceneMode == null)
		{
			ParseSceneMode();
		}
		BrilaNo.Interface.IGameScene currentScene = NetManager.Instance.GameClient.GetCurrentScene();
		if (currentScene == null || mFollowGuid == 0L)
		{
			return false;
		}
		int num = currentScene.QueryPropInt("SceneType");
		SceneMode item = (SceneMode)num;
		return mPromptSceneMode.Contains(item);
	}

	public bool ManulSwitchScenePrompt()
	{
		if (mPromptSceneMode == null)
		{
			ParseSceneMode();
		}
		BrilaNo.Interface.IGameScene currentScene = NetManager.Instance.GameClient.GetCurrentScene();
		if (currentScene == null)
		{
			return false;
		}
		int num = currentScene.QueryPropInt("SceneType");
		SceneMode item = (SceneMode)num;
		return mPromptSceneMode.Contains(item);
	}

	public bool InDoor
	{
		get
		{
			return mInDoor;
		}
		set
		{
			mInDoor = value;
		}
	}

	public ObjID LookIdent
	{
		get
		{
			return mLookIdent;
		}
		set
		{
			mLookIdent = value;
		}
	}

	public long CaptainID
	{
		get
		{
			return mCaptainID;
		}
		private set
		{
			mCaptainID = value;
		}
	}

	public List<ObjID> HurtList
	{
		get
		{
			return this.mHurtList;
		}
	}

	/// <summary>
	/// Under auto-fight the list is emptied and nothing is added. Otherwise the ident is added once
	/// and the expiry timer restarts, so the list lasts five seconds past the last hit.
	/// </summary>
	public void AddHurtList(ObjID ident)
	{
		if (base.AutoFightComponent != null && base.AutoFightComponent.AutoFight)
		{
			if (mHurtList != null)
			{
				mHurtList.Clear();
			}
			return;
		}
		if (mHurtList == null)
		{
			mHurtList = new List<ObjID>();
		}
		if (!mHurtList.Contains(ident))
		{
			mHurtList.Add(ident);
		}
		mLastHurtTime = 0f;
	}

	/// <summary>
	/// Loads the collider prefab only when none exists yet; LoadModelComplete receives the asset.
	/// </summary>
	private void CreateAirWallCollider()
	{
		if (!(mCollider != null))
		{
			IResManager.Instance.LoadAssetSync(ResourcesDefine.mCollisionSpherePath, LoadModelComplete, null, ".prefab", true);
		}
	}

	/// <summary>
	/// Instantiates the loaded prefab, attaches AirWalkRoleCollision, and parents it under the role
	/// when a transform exists. It then resets its local transform so it sits on the role's origin.
	/// A null asset leaves the collider unset.
	/// </summary>
	private void LoadModelComplete(UnityEngine.Object o, object obj)
	{
		if (!(o == null))
		{
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(o as GameObject);
			mCollider = gameObject.transform;
			mCollision = gameObject.AddComponent<AirWalkRoleCollision>();
			if (Transform != null)
			{
				mCollider.transform.SetParent(Transform);
			}
			GameTools.ResetTransform(mCollider.transform);
		}
	}

	/// <summary>
	/// Toggles the collider object. Before the load finishes, mCollision is null and the call does
	/// nothing.
	/// </summary>
	public void EnableAirWalkRoleCollision(bool value)
	{
		if (mCollision != null && mCollision.gameObject != null)
		{
			mCollision.gameObject.SetActive(value);
		}
	}

	public bool isRunOrFightRun
	{
		get
		{
			if (base.AnimatorComponent != null)
			{
				return base.AnimatorComponent.isRunOrFightRun;
			}
			return false;
		}
	}

	/// <summary>
	/// Marks the object as the role, starts the collider load and puts it on the Player layer
	/// before base.CreateObject runs, then registers the property handlers. Several properties
	/// share one handler; for example Ang, MaxAng and MaxAngAdd all raise SkillAnger_Change. After
	/// that come the look-at anchor, the buff base, and the per-model lock, rotation, parabola,
	/// attack-up and skill data, all keyed by ModelId.
	/// </summary>
	public override void CreateObject()
	{
		base.IsRole = true;
		base.IsPlayer = false;
		base.IsNpc = false;
		base.IsTrajactoryNpcObject = false;
		CreateAirWallCollider();
		base.gameObject.layer = LayerMask.NameToLayer("Player");
		base.CreateObject();
		GUIManager.Instance.ResumeEvent();
		base.mCollisionSize = 1;
		RegistPropChange("Level", OnLevelChange, true);
		RegistPropChange("Level", OnRoleLevelChange, true);
		RegistPropChange("Level", OnAppTrack_LevelUp, false);
		RegistPropChange("HpRatio", OnHpChange, true);
		RegistPropChange("MoveSpeed", OnMoveSpeedChange, true);
		RegistPropChange("Gathering", OnGatheringChange, true);
		RegistPropChange("LogicState", OnLogicState, true);
		RegistPropChange("ChuangongStatus", OnChuangongChange, true);
		RegistPropChange("ActionState", OnSocialActionChange, true);
		RegistPropChange("SkillStar", OnSkillStarChange, true);
		RegistPropChange("Ang", OnAngerChange, false);
		RegistPropChange("MaxAng", OnAngerChange, false);
		RegistPropChange("MaxAngAdd", OnAngerChange, true);
		RegistPropChange("TeamFollowRGUID", OnFollowHeader, true);
		RegistPropChange("FightState", OnFightStateChange, true);
		RegistPropChange("BeAttackState", OnBeAttackStateChange, true);
		RegistPropChange("MaxCharge", OnChargeChange, false);
		RegistPropChange("Charge", OnChargeChange, false);
		RegistPropChange("MaxChargeAdd", OnChargeChange, true);
		RegistPropChange("GroupID", OnGroupIDChange, true);
		// Reuses an existing LookAtPoint child or creates one; either way it is parented and reset
		// to the default offset.
		mLookAt = Transform.Find("LookAtPoint");
		if (mLookAt == null)
		{
			mLookAt = new GameObject("LookAtPoint").transform;
		}
		mHurtList = new List<ObjID>();
		base.LookAtPoint = mLookAt;
		mLookAt.SetParent(Transform);
		mLookAt.localPosition = mDefaultLookAtPos;
		mLookAt.localRotation = Quaternion.identity;
		(this as IUnitObject).AddBuffBase();
		if (mIsArrow)
		{
			(this as IUnitObject).AddArrowAIMIKBase();
		}
		// These readers take ModelId, so the model id must already be set at this point.
		SetLockData(ModelId);
		SetRotateLerpData(ModelId);
		(this as IUnitObject).SetParabolaDistanceData(ModelId);
		SetAtkUpTimeData(ModelId);
		mShowTarget = true;
		CameraManager.Instance.InitCameraPosition();
		BindModelSkill(ModelId);
		mCarryBone = Transform.Find("Bip001 Spine2");
		CheckColorGray();
		// With shadows enabled in quality settings, every skinned mesh under the model is set to
		// cast shadows.
		if (QualitySettings.shadows != ShadowQuality.Disable)
		{
			SkinnedMeshRenderer[] componentsInChildren = base.ModelObject.GetComponentsInChildren<SkinnedMeshRenderer>();
			foreach (SkinnedMeshRenderer skinnedMeshRenderer in componentsInChildren)
			{
				skinnedMeshRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
			}
		}
	}

	/// <summary>
	/// Turns off the gray screen effect only when Dead is 0 and HasBuff reports -1 for BuffType_4;
	/// otherwise the effect is left as it is.
	/// </summary>
	private void CheckColorGray()
	{
		int num = base.DataObject.QueryPropInt("Dead");
		if (num == 0 && base.BuffComponent.HasBuff(BuffType.BuffType_4) == -1)
		{
			CameraManager.Instance.CloseColorGray();
		}
	}

	private void OnAngerChange(string propName)
	{
		ClientEventManager.Instance.DispatchEvent("SkillAnger_Change", null);
	}

	/// <summary>
	/// Stores the followed captain's RGuid and immediately checks whether to speed up to keep pace.
	/// </summary>
	private void OnFollowHeader(string propName)
	{
		CaptainID = base.DataObject.QueryPropInt64("TeamFollowRGUID");
		CheckFollowSpeed();
	}

	private void OnSkillStarChange(string propName)
	{
		ClientEventManager.Instance.DispatchEvent("SkillEnergy_Change", null);
	}

	/// <summary>
	/// LogicState 1 switches the camera to attack mode unless a boss camera is active. Any other
	/// value resets the camera to normal, but only outside auto-fight.
	/// </summary>
	private void OnLogicState(string strPropName)
	{
		LogicState = base.DataObject.QueryPropInt("LogicState");
		if (base.DataObject != null && LogicState == 1)
		{
			if (CameraManager.Instance.CameraAct != CameraAction.CameraAction_Boss)
			{
				CameraManager.Instance.CameraAct = CameraAction.CameraAction_Attack;
			}
		}
		else if (!AutoFight)
		{
			ResetCameraActionToNormal(null);
		}
	}

	/// <summary>
	/// Runs only when LogicState is 0. When the previous action was Task, the camera passes through
	/// None and back to Task; otherwise it goes to None.
	/// </summary>
	private void ResetCameraActionToNormal(object[] args)
	{
		if (base.DataObject != null && base.DataObject.QueryPropInt("LogicState") == 0 && CameraManager.Instance != null)
		{
			if (CameraManager.Instance.LastAction == CameraAction.CameraAction_Task)
			{
				CameraManager.Instance.CameraAct = CameraAction.CameraAction_None;
				CameraManager.Instance.CameraAct = CameraAction.CameraAction_Task;
			}
			else
			{
				CameraManager.Instance.CameraAct = CameraAction.CameraAction_None;
			}
		}
	}

	public void ChangeLookAt(bool bonePoint)
	{
		if (bonePoint)
		{
			spine2Bone = GameDefine.GetModelPoint(base.ModelObject.transform, GameDefine.ModelPoint.ModelPoint_Bip001_Spine2);
			// The bone lookup only falls back to mLookAt when the bone is missing. A found bone is
			// stored and applied.
			if (spine2Bone == null)
			{
				LookAtPoint = mLookAt;
			}
			else
			{
				LookAtPoint = spine2Bone;
			}
		}
		else
		{
			LookAtPoint = mLookAt;
		}
	}

	/// <summary>
	/// A null target restores the default anchor.
	/// </summary>
	public void ChangeLookAt(Transform target)
	{
		if (target == null)
		{
			LookAtPoint = mLookAt;
		}
		else
		{
			LookAtPoint = target;
		}
	}

	public void SetLookAtPostion(Vector3 pos)
	{
		if (!(mLookAt == null))
		{
			mLookAt.transform.localPosition = pos;
		}
	}

	/// <summary>
	/// Picks a GameData key by model id and splits its value on commas; only a list of at least
	/// eight entries is parsed, in the order of the skill id fields. An unknown id leaves the
	/// string empty, which splits into one element, so the ids keep their previous values.
	/// </summary>
	public void BindModelSkill(string modelId)
	{
		string str = string.Empty;
		string[] array = null;
		switch (modelId)
		{
		case "10110013":
			str = GameData.GetGameData("NarutoBasicSkill");
			break;
		case "10110015":
			str = GameData.GetGameData("SasukeBasicSkill");
			break;
		case "10010002":
			str = GameData.GetGameData("ArrowBasicSkill");
			break;
		case "10020002":
			str = GameData.GetGameData("LolitaBasicSkill");
			break;
		case "10020003":
			str = GameData.GetGameData("LolitaBasicSkill");
			break;
		case "10010001":
			str = GameData.GetGameData("YoungGaGaBasicSkill");
			break;
		case "10020001":
			str = GameData.GetGameData("LadyBasicSkill");
			break;
		case "10010009":
			str = GameData.GetGameData("StartNarutoBasicSkill");
			break;
		case "10810023":
			str = GameData.GetGameData("StartNaruto2BasicSkill");
			break;
		}
		array = str.Split(',');
		if (array.Length >= 8)
		{
			mAttackId = GameTools.LongParse(array[0]);
			mRollId = GameTools.LongParse(array[1]);
			mStuntId = GameTools.LongParse(array[2]);
			mDashId = GameTools.LongParse(array[3]);
			mRollBackId = GameTools.LongParse(array[4]);
			mAngerId1 = GameTools.LongParse(array[5]);
			mAngerId2 = GameTools.LongParse(array[6]);
			mArtifactId = GameTools.LongParse(array[7]);
		}
	}

	/// <summary>
	/// Adds the skill and fight bases first because RoleHide is applied to FightComponent right
	/// after. The attachment base is skipped while TransfigurationModel is positive. The viewport
	/// manager is cleared and re-initialised, the HUD is built, props are bound, and the indicator
	/// and shadow prefabs load asynchronously.
	/// </summary>
	public override void InstantiateComplete(GameObject go)
	{
		base.InstantiateComplete(go);
		(this as IUnitObject).AddSkillBase();
		(this as IUnitObject).AddFightBase();
		if (base.DataObject.QueryPropInt("RoleHide") > 0)
		{
			if (base.FightComponent != null)
			{
				base.FightComponent.SetInvisible(true);
			}
		}
		else if (base.FightComponent != null)
		{
			base.FightComponent.SetInvisible(false);
		}
		long transfigurationModel = base.DataObject.QueryPropInt64("TransfigurationModel");
		if (transfigurationModel <= 0)
		{
			(this as IUnitObject).AddAttachmentBase();
		}
		(this as IUnitObject).AddMoveBase();
		(this as IUnitObject).AddWeaponBase();
		(this as IUnitObject).AddLiveBase();
		(this as IUnitObject).AddAudioListener();
		(this as IUnitObject).AddAutoFightBase();
		(this as IUnitObject).AddFSMBase();
		ViewPortManager.Instance.Clear();
		ViewPortManager.Instance.Init();
		// HpRatio is passed as a percentage, hence the fixed maximum of 100.
		int hpRatio = base.DataObject.QueryPropInt("HpRatio");
		int hpMax = 100;
		Name = base.DataObject.QueryPropString("Name");
		if (hpMax > 0)
		{
			(this as IUnitObject).AddHud(Name, hpRatio, hpMax);
		}
		BindPropManager.BindProp(this, "MoveSpeed", OnMoveSpeedChange, true);
		BindPropManager.BindProp(this, "Hp", OnRoleInfoChange, true);
		BindPropManager.BindProp(this, "MaxHp", OnRoleInfoChange, true);
		BindPropManager.BindProp(this, "MaxHpAdd", OnRoleInfoChange, true);
		BindPropManager.BindProp(this, "Mp", OnRoleMpChanged, true);
		BindPropManager.BindProp(this, "MaxMp", OnRoleMpChanged, true);
		BindPropManager.BindProp(this, "MaxMpAdd", OnRoleMpChanged, true);
		BindPropManager.BindProp(this, "Level", OnRoleInfoChange, true);
		BindPropManager.BindProp(this, "FightingCapacity", OnRoleInfoChange, true);
		BindPropManager.BindProp(this, "MaxFightingCapacity", OnRoleInfoChange, true);
		BindPropManager.BindProp(this, "CantUseSkill", OnRoleCantUseSkillChange, true);
		BindPropManager.BindProp(this, "CantUseSkillAdd", OnRoleCantUseSkillChangeAdd, true);
		BindPropManager.BindProp(this, "RoleHide", OnRoleHideChange, true);
		BindPropManager.BindProp(this, "PKModel", OnPKModelChange, true);
		IResManager.Instance.LoadAsset(ResourcesDefine.mCharacterSkillRangePath, OnSkillRangeComplete, null, ".prefab", true);
		IResManager.Instance.LoadAsset(ResourcesDefine.mCharacterLowConfCircleShadowPath, OnCircleShadowComplete, null, ".prefab", true);
	}

	/// <summary>
	/// Ignores a load that completes after the role was destroyed. The indicator sits 0.5 above the
	/// role origin and stays hidden until SetSkillRangeStickStart.
	/// </summary>
	private void OnSkillRangeComplete(UnityEngine.Object o, object obj)
	{
		if (!base.IsDestroyed && !(o == null))
		{
			mSkillRange = UnityEngine.Object.Instantiate(o) as GameObject;
			mSkillRange.transform.SetParent(base.Transform);
			mSkillRangeArrow = mSkillRange.transform.Find("SimpleArrow");
			mSkillRangeCicle = mSkillRange.transform.Find("SimpleCircle");
			mSkillRangeCircular = mSkillRange.transform.Find("SimpleCircular");
			mInRange = mSkillRange.transform.Find("InRange");
			mOutRange = mSkillRange.transform.Find("OutRange");
			mSkillRange.transform.localPosition = new Vector3(0f, 0.5f, 0f);
			mSkillRange.transform.localRotation = Quaternion.identity;
			mSkillRange.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Places the blob shadow at the navmesh ground height under the role, lifted by 0.01 and
	/// tilted -90 degrees about X, then reapplies the quality settings.
	/// </summary>
	private void OnCircleShadowComplete(UnityEngine.Object o, object obj)
	{
		if (!base.IsDestroyed && !(o == null))
		{
			CircleShadow = (UnityEngine.Object.Instantiate(o) as GameObject);
			CircleShadow.transform.SetParent(base.Transform);
			float groundHeight = NavMeshDataManager.Instance.GetGroundHeight(base.Transform.position, 0.5f);
			Transform transform = CircleShadow.transform;
			float x = base.Transform.position.x;
			float y = groundHeight + 0.01f;
			Vector3 position = base.Transform.position;
			transform.position = new Vector3(x, y, position.z);
			CircleShadow.transform.localRotation = Quaternion.Euler(-90f, 0f, 0f);
			QualityManager.Instance.SettingDetails();
		}
	}

	/// <summary>
	/// Keeps the shadow on the ground and shrinks and fades it with height. Example: 2 units above
	/// ground gives shrink 0.2, scale 2.8 and alpha 171-60=111, capped to 105 (about 0.41). At 5
	/// units, shrink is 0.5, scale 2.5 and alpha 21. The cap holds alpha at 105 until the height
	/// passes 2.2 units.
	/// </summary>
	public override void UpdateShadowCircleScale()
	{
		if (CircleShadow != null)
		{
			float groundHeight = NavMeshDataManager.Instance.GetGroundHeight(base.Transform.position, 0.5f);
			Transform transform = CircleShadow.transform;
			float x = base.Transform.position.x;
			float y = groundHeight + 0.01f;
			Vector3 position = base.Transform.position;
			transform.position = new Vector3(x, y, position.z);
			float heightAboveGround = base.Transform.position.y - groundHeight;
			float shrink = heightAboveGround / 10f;
			CircleShadow.transform.localScale = new Vector3(3f - shrink, 3f - shrink, 1f);
			float alpha = 171f - 300f * shrink;
			alpha = ((!(alpha > 105f)) ? alpha : 105f);
			CircleShadow.GetComponent<MeshRenderer>().material.SetColor("_Color", new Color(0f, 0f, 0f, alpha / 255f));
		}
	}

	/// <summary>
	/// Changing PK mode drops the lock and turns auto-fight off; the HUD then shows PK state for
	/// mode 1.
	/// </summary>
	private void OnPKModelChange(BrilaNo.Interface.IGameSceneObj sceneObj)
	{
		LockTargetClear();
		if (base.AutoFightComponent != null)
		{
			base.AutoFightComponent.AutoFight = false;
		}
		int num = base.DataObject.QueryPropInt("PKModel");
		if (base.HudComponent is HUDRole && base.HudComponent != null)
		{
			(base.HudComponent as HUDRole).ShowPK(num == 1);
		}
	}

	private void OnFightStateChange(string propName)
	{
		SetWillInfo(base.DataObject.QueryPropInt("WillRecoverTime"));
	}

	private void OnGroupIDChange(string propName)
	{
		if (base.DataObject != null)
		{
			mGroupID = base.DataObject.QueryPropInt("GroupID");
		}
	}

	/// <summary>
	/// Sends Role_SkillCharge with [cooldown type of the roll skill, current charge, recharge
	/// time]. Max charge is MaxCharge plus MaxChargeAdd, and at or above it the time is 0. Example:
	/// Charge 3, MaxCharge 2, MaxChargeAdd 1 sends time 0.
	/// </summary>
	public void OnChargeChange(string propName)
	{
		long coolDownTypeBySkillId = SkillData.GetCoolDownTypeBySkillId(mRollId);
		int charge = base.DataObject.QueryPropInt("Charge");
		int maxCharge = base.DataObject.QueryPropInt("MaxCharge") + base.DataObject.QueryPropInt("MaxChargeAdd");
		long chargeTime = GameData.SkillChargeTime();
		ArrayList arrayList = new ArrayList();
		arrayList.Add(coolDownTypeBySkillId);
		arrayList.Add(charge);
		if (charge >= maxCharge)
		{
			chargeTime = 0L;
		}
		arrayList.Add(chargeTime);
		ClientEventManager.Instance.DispatchEvent("Role_SkillCharge", arrayList);
	}

	/// <summary>
	/// A BeAttackState above 1 sends Role_BeHurt true; 0 or 1 sends false.
	/// </summary>
	private void OnBeAttackStateChange(string propName)
	{
		int num = base.DataObject.QueryPropInt("BeAttackState");
		if (num > 1)
		{
			ClientEventManager.Instance.DispatchEvent("Role_BeHurt", true);
		}
		else
		{
			ClientEventManager.Instance.DispatchEvent("Role_BeHurt", false);
		}
	}

	private void OnRoleHideChange(BrilaNo.Interface.IGameSceneObj sceneObj)
	{
		if (base.DataObject != null)
		{
			bool invisible = base.DataObject.QueryPropInt("RoleHide") > 0;
			if (base.FightComponent != null)
			{
				base.FightComponent.SetInvisible(invisible);
			}
		}
	}

	private void OnRoleCantUseSkillChange(BrilaNo.Interface.IGameSceneObj sceneObj)
	{
		ClientEventManager.Instance.DispatchEvent("RoleUseSkillChange", null);
	}

	private void OnRoleCantUseSkillChangeAdd(BrilaNo.Interface.IGameSceneObj sceneObj)
	{
		ClientEventManager.Instance.DispatchEvent("RoleUseSkillChange", null);
	}

	/// <summary>
	/// Updates the HUD mana, narrowing the 64-bit values to int, then raises the general role info
	/// event.
	/// </summary>
	private void OnRoleMpChanged(BrilaNo.Interface.IGameSceneObj sceneObj)
	{
		if (base.DataObject != null)
		{
			if (base.HudComponent != null)
			{
				base.HudComponent.UpdateMp((int)base.DataObject.QueryPropInt64("Mp"), (int)base.DataObject.QueryPropInt64("MaxMp"));
			}
			OnRoleInfoChange(sceneObj);
		}
	}

	private void OnRoleInfoChange(BrilaNo.Interface.IGameSceneObj sceneObj)
	{
		ClientEventManager.Instance.DispatchEvent("MainPanel_RoleInfoMsg", Ident);
	}

	/// <summary>
	/// Copies MoveSpeed into RoleControlManager, which keeps its own speed value.
	/// </summary>
	private void OnMoveSpeedChange(BrilaNo.Interface.IGameSceneObj sceneObj)
	{
		if (base.DataObject != null)
		{
			RoleControlManager.Instance.mMoveSpeed = base.DataObject.QueryPropFloat("MoveSpeed");
		}
	}

	/// <summary>
	/// Nothing happens while dead or without an animator. When moving, outside a skill wind-up and
	/// from an idle-like, run or carrier state, the walk animation is chosen by lift, box carry,
	/// QTE type 4 and then team follow. When stopping, the arrow model without ChangeResource only
	/// leaves run-type states.
	/// </summary>
	protected override void MoveState(bool move)
	{
		if (!IsDead)
		{
			if (base.AnimatorComponent != null)
			{
				long num = base.DataObject.QueryPropInt64("TeamFollowRGUID");
				if (move && !base.AnimatorComponent.isSkillWind)
				{
					if (base.AnimatorComponent.isIdle || base.AnimatorComponent.isFightIdle || base.AnimatorComponent.isRun || base.AnimatorComponent.isCS || base.AnimatorComponent.isBackSkill || base.AnimatorComponent.isCarryIdle || base.AnimatorComponent.isJumpEnd || base.AnimatorComponent.isLiftIdle || mIsCarrier)
					{
						if (base.AnimatorComponent.isLiftState)
						{
							base.AnimatorComponent.PlayLiftWalk();
						}
						else if (isMoveBox && (base.AnimatorComponent.isCarryIdle || base.AnimatorComponent.isCarryWalk))
						{
							base.AnimatorComponent.CarryWalk();
						}
						else if (mQteType == 4)
						{
							if (mQteRunState == 0)
							{
								AnimatorStateInfo animatorStateInfo = base.AnimatorComponent.GetAnimatorStateInfo();
								if (!animatorStateInfo.IsName("QTEWalk"))
								{
									base.AnimatorComponent.PlayQteWalk(false);
								}
							}
							else if (mQteRunState == -1)
							{
								AnimatorStateInfo animatorStateInfo2 = base.AnimatorComponent.GetAnimatorStateInfo();
								if (!animatorStateInfo2.IsName("QTELeftWalk"))
								{
									base.AnimatorComponent.PlayQteLeftWalk(false);
								}
							}
							else if (mQteRunState == 1)
							{
								AnimatorStateInfo animatorStateInfo3 = base.AnimatorComponent.GetAnimatorStateInfo();
								if (!animatorStateInfo3.IsName("QTERightWalk"))
								{
									base.AnimatorComponent.PlayQteRightWalk(false);
								}
							}
						}
						else if (num == 0)
						{
							base.AnimatorComponent.PlayRun();
						}
						else
						{
							base.AnimatorComponent.PlayerPlayRun();
						}
					}
				}
				else if (mIsArrow && !ChangeResource)
				{
					if (base.AnimatorComponent.isRun || base.AnimatorComponent.isCarryWalk || base.AnimatorComponent.isLiftWalk)
					{
						if (num == 0)
						{
							base.AnimatorComponent.MoveStateIdle();
							return;
						}
						base.AnimatorComponent.PlayerPlayIdle();
					}
					else if (base.AnimatorComponent.isRunAttack)
					{
						base.AnimatorComponent.RunAtk2Idle();
					}
				}
				else
				{
					if (num == 0)
					{
						base.AnimatorComponent.MoveStateIdle();
						return;
					}
					base.AnimatorComponent.PlayerPlayIdle();
				}
			}
		}
	}

	/// <summary>
	/// Reads RotateLerp_ and RotateLiftLerp_ with the model id appended; a missing or zero value
	/// falls back to 0.3 and 0.1.
	/// </summary>
	public void SetRotateLerpData(string modelId)
	{
		string gameData = GameData.GetGameData("RotateLerp_" + modelId);
		mRotateLerp = GameTools.FloatParse(gameData);
		if (Mathf.Approximately(mRotateLerp, 0f))
		{
			mRotateLerp = 0.3f;
		}
		string gameData2 = GameData.GetGameData("RotateLiftLerp_" + modelId);
		mRotateLiftLerp = GameTools.FloatParse(gameData2);
		if (Mathf.Approximately(mRotateLiftLerp, 0f))
		{
			mRotateLiftLerp = 0.1f;
		}
	}

	/// <summary>
	/// Keeps the previous mAtkUpTime when the entry is missing.
	/// </summary>
	public void SetAtkUpTimeData(string modelId)
	{
		string gameData = GameData.GetGameData("AtkUpTime_" + modelId);
		if (!string.IsNullOrEmpty(gameData))
		{
			mAtkUpTime = GameTools.FloatParse(gameData);
		}
	}

	/// <summary>
	/// Reads the lock config stored under the model id: lock radius, lock angle, range radius and a
	/// range type flag. When the flag is not 1, rectangle width, height and disable-lock frames
	/// follow. The entry needs at least four fields, or seven when the flag is not 1. LockFrame is
	/// read only when the model entry exists.
	/// </summary>
	public void SetLockData(string modelId)
	{
		string gameData = GameData.GetGameData(modelId);
		if (!string.IsNullOrEmpty(gameData))
		{
			string[] array = gameData.Split(',');
			if (array != null)
			{
				mLockRad = GameTools.FloatParse(array[0]);
				mLockAngle = GameTools.FloatParse(array[1]);
				mRangeRad = GameTools.FloatParse(array[2]);
				mRangeType = ((GameTools.IntParse(array[3]) == 1) ? true : false);
				if (!mRangeType)
				{
					mRectWidth = (float)GameTools.IntParse(array[4]);
					mRectHeight = (float)GameTools.IntParse(array[5]);
					mDisableLockFrame = GameTools.IntParse(array[6]);
					// Starting the counter at its limit lets the first manual retarget happen
					// without waiting.
					mDisableLockIndex = mDisableLockFrame;
				}
			}
			else
			{
				LogManager.Instance.LogError("大佬们，global没配置锁敌数据啊");
			}
			mLockFrame = GameTools.IntParse(GameData.GetGameData("LockFrame"));
		}
	}

	/// <summary>
	/// Per-frame order is base update, tile strings, locking, hurt list expiry, then indicator
	/// rotation. The first six frames only count up; from then on UpdateLockEnemyRemote runs every
	/// frame.
	/// </summary>
	public override void OnUpdate()
	{
		base.OnUpdate();
		UpdateTile();
		if (mUpdateLockIndex > mUpdateLockMax)
		{
			UpdateLockEnemyRemote();
		}
		else
		{
			mUpdateLockIndex++;
		}
		// The hurt list expires after five seconds unless AddHurtList resets the timer.
		mLastHurtTime += Time.deltaTime;
		if (mLastHurtTime > mMaxHurtTime && mHurtList != null)
		{
			mHurtList.Clear();
			mLastHurtTime = 0f;
		}
		UpdateSkillRange();
	}

	/// <summary>
	/// Every 15th frame stores the X and Z position, truncated to int, as strings; for example,
	/// position (12.7, 0, -3.4) gives 12 and -3.
	/// </summary>
	private void UpdateTile()
	{
		if (Time.frameCount % 15 == 0 && Transform != null)
		{
			mMiniPositionX = GameTools.Int2String((int)Position.x);
			mMiniPositionZ = GameTools.Int2String((int)Position.z);
		}
	}

	/// <summary>
	/// Runs only outside auto-fight and with no lock target. It looks up each recent attacker,
	/// skips missing or dead ones, and tracks the nearest within mRangeRad. Once a candidate exists
	/// it becomes the lock target, the role turns to it unless the stick is pressed, and
	/// MainPanel_LockTarget is raised.
	/// </summary>
	public void CheckHurtTarget()
	{
		if (!base.AutoFightComponent.AutoFight && mLockTarget == null)
		{
			IUnitObject iUnitObject = null;
			int i = 0;
			for (int count = mHurtList.Count; i < count; i++)
			{
				ObjID ident = mHurtList[i];
				IUnitObject iUnitObject2 = UnitObjectManager.Instance.FindUnitObject(ident);
				if (!(iUnitObject2 == null) && !iUnitObject2.IsDead)
				{
					if (!(Vector3.Distance(iUnitObject2.Position, Position) >= mRangeRad))
					{
						if (iUnitObject == null)
						{
							iUnitObject = iUnitObject2;
						}
						else if (Vector3.Distance(iUnitObject2.Position, Position) < Vector3.Distance(iUnitObject.Position, Position))
						{
							iUnitObject = iUnitObject2;
						}
					}
					if (!(iUnitObject != null))
					{
						continue;
					}
					mLockTarget = iUnitObject;
					if (!RoleControlManager.Instance.mIsPress)
					{
						Turn2Target(mLockTarget);
					}
					ClientEventManager.Instance.DispatchEvent("MainPanel_LockTarget", mLockTarget.Ident);
				}
			}
		}
	}

	/// <summary>
	/// Sector-based lock update. A held target is dropped when hidden, dead, invisible, without a
	/// transform or outside the vertical limit; in manual play, a target outside the sector is
	/// replaced by the nearest enemy in the sector. With no target, auto-fight searches the circle
	/// and manual play searches the sector. It ends by selecting the target on the server, or by
	/// clearing the selection once.
	/// </summary>
	private void UpdateLockEnemyMalee()
	{
		if (!(base.AutoFightComponent == null) && !LoadingManager.Instance.IsLoadingLevel)
		{
			if (!mShowTarget || StoryPlayManager.Instance.PlayCGing)
			{
				ShowTargetUI(false);
				LockTargetClear();
			}
			else
			{
				if (mLockTarget != null && mLockTarget.DataObject != null && mLockTarget.DataObject.QueryPropInt("RoleHide") > 0)
				{
					LockTargetClear();
					return;
				}
				if (mLockTarget != null)
				{
					if (mLockTarget.IsDead || !mLockTarget.SelfVisible || mLockTarget.DataObject.QueryPropInt("RoleHide") > 0)
					{
						LockTargetClear();
						return;
					}
					if (mLockTarget.Transform == null)
					{
						LockTargetClear();
						return;
					}
					if (GetLockDegree(mLockTarget) < (0f - mDegree) || GetLockDegree(mLockTarget) > mDegree)
					{
						LockTargetClear();
						return;
					}
					bool inSector = false;
					inSector = GameTools.InSector(Position, Transform.forward, mLockRad, mLockAngle, mLockTarget.Transform);
					if (!inSector && !base.AutoFightComponent.AutoFight)
					{
						LockTargetClear();
						IUnitObject iUnitObject = null;
						iUnitObject = GetNearestEnemyInRange(0);
						if (iUnitObject != null)
						{
							mLockTarget = iUnitObject;
							int npcType = mLockTarget.NpcType;
							string script = mLockTarget.Script;
							bool canBeLocked = false;
							if (mLockTarget is NpcObject && (script == "EventNpc" || script == "WorldWarBattleNpc"))
							{
								NpcItem npcItem = NpcData.GetNpcItem(mLockTarget.ConfigId);
								canBeLocked = npcItem.CanBeLocked;
							}
							// A fixed set of NpcType values, or CanBeLocked from the NPC config
							// for EventNpc and WorldWarBattleNpc scripts, shows the lock UI. Any
							// other target clears the UI and may be unlocked by CheckHideLockUI.
							if (npcType == 2 || npcType == 3 || npcType == 15 || npcType == 6 || npcType == 7 || npcType == 1 || npcType == 14 || npcType == 30 || canBeLocked)
							{
								ClientEventManager.Instance.DispatchEvent("MainPanel_LockTarget", mLockTarget.Ident);
								ClientEventManager.Instance.DispatchEvent("MainPanel_LockTargetUI", mLockTarget.Ident);
							}
							else
							{
								ClientEventManager.Instance.DispatchEvent("MainPanel_LockTarget", ObjID.zero);
								CheckHideLockUI();
							}
							JudgeTargetIsPlayer(mLockTarget);
						}
						else
						{
							CheckHideLockUI();
						}
					}
				}
				else
				{
					IUnitObject iUnitObject2 = null;
					iUnitObject2 = ((base.AutoFightComponent.AutoFight ? GetNearestEnemyInRange(1) : GetNearestEnemyInRange(0)));
					if (iUnitObject2 != null)
					{
						mLockTarget = iUnitObject2;
						int npcType2 = mLockTarget.NpcType;
						string script2 = mLockTarget.Script;
						bool canBeLocked = false;
						if (mLockTarget is NpcObject && (script2 == "EventNpc" || script2 == "WorldWarBattleNpc"))
						{
							NpcItem npcItem2 = NpcData.GetNpcItem(mLockTarget.ConfigId);
							canBeLocked = npcItem2.CanBeLocked;
						}
						if (npcType2 == 2 || npcType2 == 3 || npcType2 == 15 || npcType2 == 6 || npcType2 == 7 || npcType2 == 1 || npcType2 == 14 || npcType2 == 30 || canBeLocked)
						{
							ClientEventManager.Instance.DispatchEvent("MainPanel_LockTarget", mLockTarget.Ident);
							ClientEventManager.Instance.DispatchEvent("MainPanel_LockTargetUI", mLockTarget.Ident);
						}
						else
						{
							ClientEventManager.Instance.DispatchEvent("MainPanel_LockTarget", ObjID.zero);
							CheckHideLockUI();
						}
						JudgeTargetIsPlayer(mLockTarget);
					}
					else
					{
						CheckHideLockUI();
					}
				}
				// mLockTargetIdent makes sure the clearing select is sent once per lost lock, not
				// every frame.
				if (mLockTarget != null && mLockTarget.Transform != null)
				{
					mLockTargetIdent = mLockTarget.Ident;
					ShowTargetUI(true);
					GameCommand.Select(mLockTargetIdent, 0);
				}
				else
				{
					if (mLockTargetIdent != ObjID.zero)
					{
						mLockTargetIdent = ObjID.zero;
						GameCommand.Select(mLockTargetIdent, 0);
					}
					ShowTargetUI(false);
				}
			}
		}
	}

	/// <summary>
	/// Unlocks only when all of these hold: the target is not a NinjaArenaNpc, PK mode is not 1,
	/// UnitObjectManager says it cannot be attacked, and LogicState is not 1. A null target is left
	/// alone.
	/// </summary>
	private void CheckHideLockUI()
	{
		if (!(mLockTarget != null) || !(mLockTarget.Script == "NinjaArenaNpc"))
		{
			int num = PKModel;
			if (num != 1 && !UnitObjectManager.Instance.CheckCanAttack(this, mLockTarget) && base.DataObject.QueryPropInt("LogicState") != 1 && mLockTarget != null)
			{
				LockTargetClear();
			}
		}
	}

	/// <summary>
	/// Teammates clear the lock event. Other targets are announced unless the scene is one of the
	/// two PVP ready scenes.
	/// </summary>
	private void JudgeTargetIsPlayer(IUnitObject target)
	{
		if (UnitObjectManager.Instance.IsTeam(this, target))
		{
			ClientEventManager.Instance.DispatchEvent("MainPanel_LockTarget", ObjID.zero);
			return;
		}
		SceneMode sceneMode = GameSceneManager.Instance.SceneModel();
		if (sceneMode != SceneMode.PVP15ReadyScene && sceneMode != SceneMode.TeamPVPReadyScene)
		{
			ClientEventManager.Instance.DispatchEvent("MainPanel_LockTarget", target.Ident);
		}
	}

	/// <summary>
	/// Lock update run every frame after warm-up. A held target is dropped when hidden, dead,
	/// invisible, without a transform, flagged CantBeLtdLock or beyond the vertical limit. Under
	/// auto-fight, a target outside mRangeRad only goes through CheckHideLockUI. In manual play,
	/// leaving the circle unlocks the target; otherwise, after the disable-lock wait, it is
	/// replaced by the nearest enemy in the rectangle, or failing that the best-angle enemy in the
	/// sector.
	/// </summary>
	private void UpdateLockEnemyRemote()
	{
		if (!(base.AutoFightComponent == null) && !LoadingManager.Instance.IsLoadingLevel)
		{
			if (!mShowTarget || StoryPlayManager.Instance.PlayCGing)
			{
				ShowTargetUI(false);
				LockTargetClear();
			}
			else
			{
				if (mLockTarget != null && mLockTarget.DataObject != null && mLockTarget.DataObject.QueryPropInt("RoleHide") > 0)
				{
					LockTargetClear();
					return;
				}
				if (mLockTarget != null)
				{
					if (mLockTarget.IsDead || !mLockTarget.SelfVisible || mLockTarget.DataObject.QueryPropInt("RoleHide") > 0)
					{
						LockTargetClear();
						return;
					}
					if (mLockTarget.Transform == null)
					{
						LockTargetClear();
						return;
					}
					int num = mLockTarget.DataObject.QueryPropInt("CantBeLtdLock");
					if (num > 0)
					{
						LockTargetClear();
						return;
					}
					if (GetLockDegree(mLockTarget) < (0f - mDegree) || GetLockDegree(mLockTarget) > mDegree)
					{
						LockTargetClear();
						return;
					}
					if (base.AutoFightComponent.AutoFight)
					{
						if (!GameTools.InCircle(new Vector2(Position.x, Position.z), mRangeRad, new Vector2(mLockTarget.Position.x, mLockTarget.Position.z)))
						{
							CheckHideLockUI();
						}
					}
					else
					{
						if (!GameTools.InCircle(new Vector2(Position.x, Position.z), mRangeRad, new Vector2(mLockTarget.Position.x, mLockTarget.Position.z)))
						{
							LockTargetClear();
							return;
						}
						// Keeps the current target, counting frames, until the counter reaches
						// mDisableLockFrame.
						if (mDisableLockIndex < mDisableLockFrame)
						{
							mDisableLockIndex++;
							return;
						}
						IUnitObject iUnitObject = null;
						IUnitObject nearestEnemyInRect = GetNearestEnemyInRect(mRectWidth, mRectHeight);
						iUnitObject = ((!(nearestEnemyInRect != null)) ? GetAngleNestEnemyInRange() : nearestEnemyInRect);
						if (!(iUnitObject == mLockTarget))
						{
							// Switching from a player to no target clears the panel first.
							if (mLockTarget != null && iUnitObject == null && mLockTarget is PlayerObject)
							{
								ClientEventManager.Instance.DispatchEvent("MainPanel_LockTarget", ObjID.zero);
								ClientEventManager.Instance.DispatchEvent("MainPanel_LockTargetUI", ObjID.zero);
							}
							mLockTarget = iUnitObject;
							if (mLockTarget == null)
							{
								LockTargetClear();
							}
							else
							{
								int npcType = mLockTarget.NpcType;
								string script = mLockTarget.Script;
								bool canBeLocked = false;
								if (mLockTarget is NpcObject && (script == "EventNpc" || script == "WorldWarBattleNpc"))
								{
									NpcItem npcItem = NpcData.GetNpcItem(mLockTarget.ConfigId);
									canBeLocked = npcItem.CanBeLocked;
								}
								if (npcType == 2 || npcType == 3 || npcType == 15 || npcType == 6 || npcType == 7 || npcType == 1 || npcType == 14 || npcType == 30 || canBeLocked)
								{
									SetLockTargetUI();
								}
								else if (iUnitObject is PlayerObject)
								{
									JudgeTargetIsPlayer(mLockTarget);
								}
								else
								{
									ClientEventManager.Instance.DispatchEvent("MainPanel_LockTarget", ObjID.zero);
									CheckHideLockUI();
								}
							}
						}
					}
				}
				else
				{
					// With no target, auto-fight takes the nearest enemy in the circle and manual
					// play the smallest-angle enemy in the sector. A hidden candidate is ignored
					// for this frame.
					IUnitObject iUnitObject2 = null;
					iUnitObject2 = ((!base.AutoFightComponent.AutoFight) ? GetAngleNestEnemyInRange() : GetNearestEnemyInRange(1));
					if (iUnitObject2 != null)
					{
						if (iUnitObject2.DataObject != null && iUnitObject2.DataObject.QueryPropInt("RoleHide") > 0)
						{
							return;
						}
						mLockTarget = iUnitObject2;
						int npcType2 = mLockTarget.NpcType;
						string script2 = mLockTarget.Script;
						bool canBeLocked = false;
						// NPCs go through the lockable-type check; any other unit goes through
						// JudgeTargetIsPlayer.
						if (mLockTarget is NpcObject)
						{
							if (script2 == "EventNpc" || script2 == "WorldWarBattleNpc")
							{
								NpcItem npcItem2 = NpcData.GetNpcItem(mLockTarget.ConfigId);
								canBeLocked = npcItem2.CanBeLocked;
							}
							if (npcType2 == 2 || npcType2 == 3 || npcType2 == 15 || npcType2 == 6 || npcType2 == 7 || npcType2 == 1 || npcType2 == 14 || npcType2 == 30 || canBeLocked)
							{
								SetLockTargetUI();
							}
							else
							{
								ClientEventManager.Instance.DispatchEvent("MainPanel_LockTarget", ObjID.zero);
								CheckHideLockUI();
							}
						}
						else
						{
							JudgeTargetIsPlayer(mLockTarget);
						}
					}
					else
					{
						CheckHideLockUI();
					}
				}
				if (mLockTarget != null && mLockTarget.Transform != null)
				{
					mLockTargetIdent = mLockTarget.Ident;
					ShowTargetUI(true);
					GameCommand.Select(mLockTargetIdent, 0);
				}
				else
				{
					if (mLockTargetIdent != ObjID.zero)
					{
						mLockTargetIdent = ObjID.zero;
						GameCommand.Select(mLockTargetIdent, 0);
					}
					ShowTargetUI(false);
				}
			}
		}
	}

	private void SetLockTargetUI()
	{
		if (mLockTarget != null)
		{
			ClientEventManager.Instance.DispatchEvent("MainPanel_LockTarget", mLockTarget.Ident);
			ClientEventManager.Instance.DispatchEvent("MainPanel_LockTargetUI", mLockTarget.Ident);
		}
	}

	/// <summary>
	/// Drops the target and sends ObjID.zero for both lock events so the panel clears.
	/// </summary>
	public void LockTargetClear()
	{
		mLockTarget = null;
		ClientEventManager.Instance.DispatchEvent("MainPanel_LockTarget", ObjID.zero);
		ClientEventManager.Instance.DispatchEvent("MainPanel_LockTargetUI", ObjID.zero);
	}

	private void ShowTargetUI(bool b)
	{
	}

	/// <summary>
	/// Scans the rectangle query in front of the role and returns the nearest unit that has a
	/// transform, is visible and is within the vertical limit, or null. Ties keep the earlier
	/// entry, because only a strictly shorter distance replaces the current pick.
	/// </summary>
	public IUnitObject GetNearestEnemyInRect(float w, float h)
	{
		if (Transform == null)
		{
			return null;
		}
		IUnitObject iUnitObject = null;
		float num = 0f;
		List<IUnitObject> enemysInRect = UnitObjectManager.Instance.GetEnemysInRect(this, Transform.forward, w, h);
		int i = 0;
		for (int count = enemysInRect.Count; i < count; i++)
		{
			if (iUnitObject == null)
			{
				if (enemysInRect[i] == null || enemysInRect[i].Transform == null || !enemysInRect[i].SelfVisible)
				{
					continue;
				}
				if (GetLockDegree(enemysInRect[i]) < (0f - mDegree) || GetLockDegree(enemysInRect[i]) > mDegree)
				{
					continue;
				}
				iUnitObject = enemysInRect[i];
				num = Vector3.Distance(Position, enemysInRect[i].Position);
			}
			else
			{
				if (enemysInRect[i] == null || enemysInRect[i].Transform == null || !enemysInRect[i].SelfVisible)
				{
					continue;
				}
				if (GetLockDegree(enemysInRect[i]) < (0f - mDegree) || GetLockDegree(enemysInRect[i]) > mDegree)
				{
					continue;
				}
				if (enemysInRect[i] == iUnitObject)
				{
					continue;
				}
				if (!(Vector3.Distance(enemysInRect[i].Position, Position) < num))
				{
					continue;
				}
				num = Vector3.Distance(enemysInRect[i].Position, Position);
				iUnitObject = enemysInRect[i];
			}
		}
		return iUnitObject;
	}

	/// <summary>
	/// A sector value of 0 queries the lock sector (mLockRad, mLockAngle); any other value queries
	/// the mRangeRad circle. The candidate filter and nearest-distance choice match
	/// GetNearestEnemyInRect.
	/// </summary>
	private IUnitObject GetNearestEnemyInRange(int sector = 0)
	{
		if (Transform == null)
		{
			return null;
		}
		IUnitObject iUnitObject = null;
		float num = 0f;
		List<IUnitObject> list = (sector != 0) ? UnitObjectManager.Instance.GetEnemysInCircle(this, Position, Transform.forward, mRangeRad, 0f, true) : UnitObjectManager.Instance.GetEnemysInSector(this, Position, Transform.forward, mLockRad, mLockAngle);
		int i = 0;
		for (int count = list.Count; i < count; i++)
		{
			if (iUnitObject == null)
			{
				if (list[i] == null || list[i].Transform == null || !list[i].SelfVisible)
				{
					continue;
				}
				if (GetLockDegree(list[i]) < (0f - mDegree) || GetLockDegree(list[i]) > mDegree)
				{
					continue;
				}
				iUnitObject = list[i];
				num = Vector3.Distance(Position, list[i].Position);
			}
			else
			{
				if (list[i] == null || list[i].Transform == null || !list[i].SelfVisible)
				{
					continue;
				}
				if (GetLockDegree(list[i]) < (0f - mDegree) || GetLockDegree(list[i]) > mDegree)
				{
					continue;
				}
				if (list[i] == iUnitObject)
				{
					continue;
				}
				if (!(Vector3.Distance(list[i].Position, Position) < num))
				{
					continue;
				}
				num = Vector3.Distance(list[i].Position, Position);
				iUnitObject = list[i];
			}
		}
		return iUnitObject;
	}

	/// <summary>
	/// Vertical angle to the enemy in degrees: asin of the height difference over the straight-line
	/// distance, times 57.29578 to convert from radians, positive when the enemy is above. Example:
	/// 1 higher at distance 2 gives asin(0.5)=30, inside the ±35 limit; 1.5 higher at distance 2
	/// gives about 48.6 and is rejected.
	/// </summary>
	private float GetLockDegree(IUnitObject enemy)
	{
		Vector3 position = base.Position;
		float heightDiff = enemy.Position.y - position.y;
		float distance = Vector3.Distance(position, enemy.Position);
		bool above = heightDiff >= 0f;
		float value = Mathf.Abs(heightDiff) / distance;
		float degree = 57.29578f * Mathf.Asin(value);
		return above ? degree : (0f - degree);
	}

	/// <summary>
	/// Prefers a player listed in the role's EnemyRecord table. Otherwise it returns the sector
	/// enemy with the smallest horizontal angle to the role's forward, using only X and Z. Example:
	/// forward (0,1) and an enemy offset of (1,1) gives 45 degrees, so an enemy straight ahead at 0
	/// wins.
	/// </summary>
	private IUnitObject GetAngleNestEnemyInRange()
	{
		if (Transform == null)
		{
			return null;
		}
		IUnitObject iUnitObject = null;
		float num = 0f;
		List<IUnitObject> enemysInSector = UnitObjectManager.Instance.GetEnemysInSector(this, Position, Transform.forward, mLockRad, mLockAngle);
		iUnitObject = CheckIsHaveAdversary(enemysInSector);
		if (iUnitObject != null)
		{
			return iUnitObject;
		}
		int i = 0;
		for (int count = enemysInSector.Count; i < count; i++)
		{
			if (iUnitObject == null)
			{
				if (enemysInSector[i] == null || enemysInSector[i].Transform == null || !enemysInSector[i].SelfVisible)
				{
					continue;
				}
				if (GetLockDegree(enemysInSector[i]) < (0f - mDegree) || GetLockDegree(enemysInSector[i]) > mDegree)
				{
					continue;
				}
				iUnitObject = enemysInSector[i];
				temp1.x = Transform.forward.x;
				temp1.y = Transform.forward.z;
				temp2.x = enemysInSector[i].Position.x - Position.x;
				temp2.y = enemysInSector[i].Position.z - Position.z;
				num = Vector2.Angle(temp1.normalized, temp2.normalized);
			}
			else
			{
				if (enemysInSector[i] == null || enemysInSector[i].Transform == null || !enemysInSector[i].SelfVisible)
				{
					continue;
				}
				if (GetLockDegree(enemysInSector[i]) < (0f - mDegree) || GetLockDegree(enemysInSector[i]) > mDegree)
				{
					continue;
				}
				if (enemysInSector[i] == iUnitObject)
				{
					continue;
				}
				temp1.x = Transform.forward.x;
				temp1.y = Transform.forward.z;
				temp2.x = enemysInSector[i].Position.x - Position.x;
				temp2.y = enemysInSector[i].Position.z - Position.z;
				if (!(Vector2.Angle(temp1.normalized, temp2.normalized) < num))
				{
					continue;
				}
				num = Vector2.Angle(temp1.normalized, temp2.normalized);
				iUnitObject = enemysInSector[i];
			}
		}
		return iUnitObject;
	}

	/// <summary>
	/// Returns the first player in the list that is visible, has a transform, is within the
	/// vertical limit and matches EnemyRecord by name.
	/// </summary>
	private IUnitObject CheckIsHaveAdversary(List<IUnitObject> list)
	{
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i] is PlayerObject && list[i] != null && !(list[i].Transform == null) && list[i].SelfVisible && GetLockDegree(list[i]) >= (0f - mDegree) && GetLockDegree(list[i]) <= mDegree && CheckIsAdversaryByName(list[i]))
			{
				return list[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Reads the EnemyRecord table from UnitObjectManager's role object rather than this instance,
	/// and compares column 1 of each row with the unit's Name. Returns false when the role, its
	/// data or the table is missing.
	/// </summary>
	private bool CheckIsAdversaryByName(IUnitObject obj)
	{
		string tableName = "EnemyRecord";
		if (UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.mRoleObject.DataObject != null)
		{
			BrilaNo.Interface.IGameSceneObj dataObject = UnitObjectManager.Instance.mRoleObject.DataObject;
			if (dataObject.FindRecord(tableName))
			{
				int recordRows = dataObject.GetRecordRows(tableName);
				if (recordRows > 0)
				{
					for (int i = 0; i < recordRows; i++)
					{
						string b = dataObject.QueryRecordString(tableName, i, 1);
						if (b == obj.Name)
						{
							return true;
						}
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Destroys the collider before the base teardown. It then clears the lock and hurt state, the
	/// indicator, guild hostile data, the spine bone, the captain id and the blob shadow.
	/// </summary>
	public override void DestroyObject()
	{
		mCollision = null;
		if (mCollider != null)
		{
			UnityEngine.Object.Destroy(mCollider.gameObject);
		}
		base.DestroyObject();
		mLockTarget = null;
		mHurtList?.Clear();
		mHurtList = null;
		if (mSkillRange != null)
		{
			UnityEngine.Object.Destroy(mSkillRange);
			mSkillRange = null;
		}
		GuildHostileDataManager.ClearData();
		spine2Bone = null;
		mCaptainID = 0L;
		if (CircleShadow != null)
		{
			UnityEngine.Object.Destroy(CircleShadow);
			CircleShadow = null;
		}
	}

	public override void ShowModel(bool show)
	{
		base.ShowModel(show);
	}

	/// <summary>
	/// Takes a cached role HUD; when PlayerTemp is 1, the name comes from text id 107 and HP is
	/// refreshed from HpRatio. The HUD becomes HUDManager.RoleHUD and shows PK state. It shows the
	/// leader mark when the role's RGuid equals the leader id of UnitObjectManager's role object; a
	/// LeaderID of 0 or less means no mark.
	/// </summary>
	public override void AddHud(string name, int hp, int maxHp)
	{
		base.HudComponent = HUDManager.Instance.GetHUD().GetCacheHUD(HUDManager.HUDType.ROLE);
		if (DataObject.QueryPropInt("PlayerTemp") == 1)
		{
			base.HudComponent.InitHUD(base.Transform, TextData.GetText("107"), hp, maxHp, HUDManager.HUDType.ROLE);
			base.HudComponent.UpdateHp(DataObject.QueryPropInt("HpRatio"));
		}
		else
		{
			base.HudComponent.InitHUD(base.Transform, name, hp, maxHp, HUDManager.HUDType.ROLE);
		}
		(base.HudComponent as HUDRole).ShowPK(PKModel == 1);
		HUDManager.Instance.RoleHUD = base.HudComponent;
		HUDManager.Instance.AddHud(base.HudComponent);
		(base.HudComponent as HUDRole).UpdatePKMode();
		long num = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("LeaderID");
		bool b = false;
		if (num > 0)
		{
			b = (RGuid == num);
		}
		base.HudComponent.IsLeader(b, 1);
	}

	protected override void FreeHUD()
	{
		if (base.HudComponent != null)
		{
			HUDManager.Instance.GetHUD().FreeHud(base.HudComponent);
		}
	}

	/// <summary>
	/// Raises TaskChanged on every Level change, the first one included.
	/// </summary>
	public void OnRoleLevelChange(string propName)
	{
		if (mFirstLevelChange)
		{
			mFirstLevelChange = false;
		}
		ClientEventManager.Instance.DispatchEvent("TaskChanged", null);
	}

	/// <summary>
	/// Sends RGuid and Level as strings in a two-element array.
	/// </summary>
	public void OnAppTrack_LevelUp(string propName)
	{
		string[] value = new string[2]
		{
			GameTools.StringBuilder(RGuid),
			GameTools.StringBuilder(Level)
		};
		ClientEventManager.Instance.DispatchEvent("AppTrack_LevelUp", value);
	}

	/// <summary>
	/// Does nothing before the indicator prefab loads. It reads the stick config, resets the tint,
	/// and scales parts from config units by dividing by 10: Range 20 gives an outer scale of 2,
	/// and SmallRange 5 gives an inner scale of 0.5 times 3.86, about 1.93. Type 1 shows the circle
	/// sized by CustomRange, type 2 the arrow (CustomRange wide, Range minus SmallRange long), and
	/// type 3 the sector. It then aims at the lock target or straight ahead.
	/// </summary>
	public void SetSkillRangeStickStart(int id)
	{
		if (!(mSkillRange != null))
		{
			return;
		}
		mSkillRange.SetActive(true);
		SkillStickRangeData skillRangeStickInfo = SkillData.GetSkillRangeStickInfo(id);
		mSkillRangeType = skillRangeStickInfo.Type;
		mSkillRangeValue = skillRangeStickInfo.Range;
		mSkillRangeCustomValue = skillRangeStickInfo.CustomRange;
		mSmallRangeValue = skillRangeStickInfo.SmallRange;
		CancelSkillRangeCancel();
		mOutRange.localScale = new Vector3(mSkillRangeValue / 10f, 1f, mSkillRangeValue / 10f);
		mInRange.localScale = new Vector3(mSmallRangeValue / 10f * 3.86f, 1f, mSmallRangeValue / 10f * 3.86f);
		if (mSkillRangeType == 1)
		{
			mSkillRangeArrow.gameObject.SetActive(false);
			mSkillRangeCicle.gameObject.SetActive(true);
			mSkillRangeCircular.gameObject.SetActive(false);
			mSkillRangeCicle.localScale = new Vector3(mSkillRangeCustomValue / 10f, 1f, mSkillRangeCustomValue / 10f);
		}
		else if (mSkillRangeType == 2)
		{
			mSkillRangeArrow.gameObject.SetActive(true);
			mSkillRangeCicle.gameObject.SetActive(false);
			mSkillRangeCircular.gameObject.SetActive(false);
			mSkillRangeArrow.localScale = new Vector3(mSkillRangeCustomValue / 10f, 1f, (mSkillRangeValue - mSmallRangeValue) / 10f);
		}
		else if (mSkillRangeType == 3)
		{
			mSkillRangeArrow.gameObject.SetActive(false);
			mSkillRangeCicle.gameObject.SetActive(false);
			mSkillRangeCircular.gameObject.SetActive(true);
			mSkillRangeCircular.localScale = new Vector3(mSkillRangeValue / 10f, 1f, (mSkillRangeValue - mSmallRangeValue) / 10f);
			int childCount = mSkillRangeCircular.childCount;
			for (int i = 0; i < childCount; i++)
			{
				Transform child = mSkillRangeCircular.GetChild(i);
				// Only the child at index CustomRange minus 1 stays active; for example,
				// CustomRange 3 shows child 2. The float comparison needs a whole-number value.
				if (i != mSkillRangeCustomValue - 1f)
				{
					child.gameObject.SetActive(false);
				}
				else
				{
					child.gameObject.SetActive(true);
				}
			}
		}
		mIsShowSkillRange = true;
		if (mLockTarget != null)
		{
			Vector3 dir = mLockTarget.Transform.position - Transform.position;
			FirstSetSkillRangeState(dir, Transform.position);
		}
		else
		{
			FirstSetSkillRangeState(Transform.forward, Transform.position);
		}
	}

	private void UpdateSkillRange()
	{
		if (mIsShowSkillRange)
		{
			SetSkillRangeRotation();
		}
	}

	/// <summary>
	/// Zeros the camera pitch and subtracts the role's own local rotation, so the indicator follows
	/// the camera's yaw rather than the role's facing. Needs Camera.main and a loaded indicator.
	/// </summary>
	private void SetSkillRangeRotation()
	{
		Vector3 eulerAngles = Camera.main.transform.localRotation.eulerAngles;
		eulerAngles.x = 0f;
		Vector3 eulerAngles2 = -Transform.localRotation.eulerAngles + eulerAngles;
		mSkillRange.transform.localRotation = Quaternion.Euler(eulerAngles2);
	}

	/// <summary>
	/// Places the indicator for a world direction from aimPos. For the circle: a target within the
	/// small radius (compared at two decimals) puts it at the small radius along dir, one beyond
	/// half of Range clamps it to that radius, and otherwise it stays at aimPos. The arrow and
	/// sector start at the small radius along dir, rotated to face it.
	/// </summary>
	public void FirstSetSkillRangeState(Vector3 dir, Vector3 aimPos)
	{
		SetSkillRangeRotation();
		Vector3 localDir = Transform.InverseTransformVector(dir);
		float smallRadius = mSmallRangeValue * 0.5f;
		float rangeRadius = mSkillRangeValue * 0.5f;
		if (mSkillRangeType == 1)
		{
			if ((float)Math.Round(localDir.magnitude, 2) <= (float)Math.Round(smallRadius, 2))
			{
				mSkillRangeCicle.position = dir.normalized * smallRadius + aimPos;
			}
			else if (localDir.magnitude > mSkillRangeValue * 0.5f)
			{
				mSkillRangeCicle.position = dir.normalized * rangeRadius + aimPos;
			}
			else
			{
				mSkillRangeCicle.position = aimPos;
			}
		}
		else if (mSkillRangeType == 2)
		{
			mSkillRangeCicle.position = dir.normalized * smallRadius + aimPos;
			mSkillRangeArrow.position = dir.normalized * smallRadius + aimPos;
			mSkillRangeArrow.rotation = Quaternion.LookRotation(dir);
		}
		else if (mSkillRangeType == 3)
		{
			mSkillRangeCicle.position = dir.normalized * smallRadius + aimPos;
			mSkillRangeCircular.position = dir.normalized * smallRadius + aimPos;
			mSkillRangeCircular.rotation = Quaternion.LookRotation(dir);
		}
		mSkillRangeCircular.localPosition = SetVector3(mSkillRangeCircular.localPosition.x, 0f, mSkillRangeCircular.localPosition.z);
		mSkillRangeCicle.localPosition = SetVector3(mSkillRangeCicle.localPosition.x, 0f, mSkillRangeCicle.localPosition.z);
		mSkillRangeArrow.localPosition = SetVector3(mSkillRangeArrow.localPosition.x, 0f, mSkillRangeArrow.localPosition.z);
	}

	public Vector3 SetVector3(float x, float y, float z)
	{
		Vector3 zero = Vector3.zero;
		zero.x = mSkillRangeCicle.localPosition.x;
		zero.y = 0f;
		zero.z = mSkillRangeCicle.localPosition.z;
		mSkillRangeCicle.localPosition = zero;
		return zero;
	}

	/// <summary>
	/// Maps the stick vector's X and Y onto local X and Z; smallRadius is half of SmallRange, or 1
	/// when SmallRange is 0. For the circle, offset = stick times Range/2, with a minimum length of
	/// smallRadius. Example with Range 20 and SmallRange 5: stick (0,0.5) gives length 5 and is
	/// kept, while stick (0,0.1) gives 1 and is pushed out to 2.5. The arrow and sector move to
	/// smallRadius along the stick and rotate to face it.
	/// </summary>
	public void UpdateSkillRangeState(Vector3 dir)
	{
		float smallRadius = (mSmallRangeValue == 0f) ? 1f : (mSmallRangeValue * 0.5f);
		Vector3 direction = Vector3.zero;
		direction.x = dir.x;
		direction.y = 0f;
		direction.z = dir.y;
		if (mSkillRangeType == 1)
		{
			Vector3 offset = direction * mSkillRangeValue * 0.5f;
			mSkillRangeCicle.localPosition = ((!(offset.magnitude < smallRadius)) ? offset : (offset.normalized * smallRadius));
		}
		else if (mSkillRangeType == 2)
		{
			mSkillRangeCicle.localPosition = direction.normalized * smallRadius;
			direction.Normalize();
			mSkillRangeArrow.localRotation = Quaternion.LookRotation(direction);
			mSkillRangeArrow.localPosition = direction.normalized * smallRadius;
		}
		else if (mSkillRangeType == 3)
		{
			mSkillRangeCicle.localPosition = direction.normalized * smallRadius;
			mSkillRangeCircular.localPosition = direction.normalized * smallRadius;
			direction.Normalize();
			mSkillRangeCircular.localRotation = Quaternion.LookRotation(direction);
		}
	}

	/// <summary>
	/// Hides the indicator, resets its rotation and returns the circle's world position as the aim
	/// point. Without an indicator it returns the position of UnitObjectManager's role.
	/// </summary>
	public Vector3 SetSkillRangeStickOver()
	{
		Vector3 result = default(Vector3);
		if (mSkillRange != null)
		{
			mIsShowSkillRange = false;
			mSkillRange.SetActive(false);
			result = mSkillRangeCicle.position;
			mSkillRange.transform.localRotation = Quaternion.identity;
		}
		else
		{
			result = UnitObjectManager.Instance.mRoleObject.Position;
		}
		return result;
	}

	/// <summary>
	/// Switches the outer ring, the inner ring and the active shape to the cancel tint. The tint is
	/// set on shared materials, so it applies to every renderer using them until
	/// CancelSkillRangeCancel restores it.
	/// </summary>
	public void SetSkillRangeCancel()
	{
		if (!(mSkillRange != null))
		{
			return;
		}
		Material sharedMaterial = mOutRange.GetComponent<MeshRenderer>().sharedMaterial;
		if (sharedMaterial != null)
		{
			sharedMaterial.SetColor("_TintColor", new Color(0.47058824f, 0.07450981f, 0.07450981f, 0.5019608f));
		}
		Material sharedMaterial2 = mInRange.transform.GetComponent<MeshRenderer>().sharedMaterial;
		if (sharedMaterial2 != null)
		{
			sharedMaterial2.SetColor("_TintColor", new Color(0.47058824f, 0.07450981f, 0.07450981f, 0.5019608f));
		}
		if (mSkillRangeType == 1)
		{
			Material sharedMaterial3 = mSkillRangeCicle.GetComponent<MeshRenderer>().sharedMaterial;
			if (sharedMaterial3 != null)
			{
				sharedMaterial3.SetColor("_TintColor", new Color(0.47058824f, 0.07450981f, 0.07450981f, 0.5019608f));
			}
		}
		else if (mSkillRangeType == 2)
		{
			Material sharedMaterial4 = mSkillRangeArrow.transform.Find("Pic").GetComponent<MeshRenderer>().sharedMaterial;
			if (sharedMaterial4 != null)
			{
				sharedMaterial4.SetColor("_TintColor", new Color(0.47058824f, 0.07450981f, 0.07450981f, 0.5019608f));
			}
		}
		else
		{
			if (mSkillRangeType != 3)
			{
				return;
			}
			for (int i = 0; i < mSkillRangeCircular.childCount; i++)
			{
				Transform child = mSkillRangeCircular.GetChild(i);
				if ((float)i == mSkillRangeCustomValue - 1f)
				{
					Material sharedMaterial5 = child.GetComponent<MeshRenderer>().sharedMaterial;
					if (sharedMaterial5 != null)
					{
						sharedMaterial5.SetColor("_TintColor", new Color(0.47058824f, 0.07450981f, 0.07450981f, 0.5019608f));
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Requests fast run when the followed captain is fast running and more than 3 units away, and
	/// this role is neither fast running nor flying.
	/// </summary>
	public void CheckFollowSpeed()
	{
		if (base.DataObject != null && CaptainID > 0)
		{
			IUnitObject iUnitObject = UnitObjectManager.Instance.FindUnitObjectByRGuid(CaptainID);
			if (iUnitObject != null && iUnitObject.DataObject != null && iUnitObject.mIsFastRun && Vector3.Distance(base.Transform.position, iUnitObject.Transform.position) > 3f && !mIsFastRun && base.MoveComponent != null && !base.MoveComponent.mIsFly)
			{
				GameCommand.SendFastRun();
			}
		}
	}

	/// <summary>
	/// Restores the default tint on the same parts SetSkillRangeCancel changes.
	/// SetSkillRangeStickStart calls it, so each aim begins with the default tint.
	/// </summary>
	public void CancelSkillRangeCancel()
	{
		if (!(mSkillRange != null))
		{
			return;
		}
		Material sharedMaterial = mOutRange.GetComponent<MeshRenderer>().sharedMaterial;
		if (sharedMaterial != null)
		{
			sharedMaterial.SetColor("_TintColor", new Color(0.11764706f, 0.47058824f, 0.6745098f, 0.5019608f));
		}
		Material sharedMaterial2 = mInRange.transform.GetComponent<MeshRenderer>().sharedMaterial;
		if (sharedMaterial2 != null)
		{
			sharedMaterial2.SetColor("_TintColor", new Color(0.11764706f, 0.47058824f, 0.6745098f, 0.5019608f));
		}
		if (mSkillRangeType == 1)
		{
			Material sharedMaterial3 = mSkillRangeCicle.GetComponent<MeshRenderer>().sharedMaterial;
			if (sharedMaterial3 != null)
			{
				sharedMaterial3.SetColor("_TintColor", new Color(0.11764706f, 0.47058824f, 0.6745098f, 0.5019608f));
			}
		}
		else if (mSkillRangeType == 2)
		{
			Material sharedMaterial4 = mSkillRange.transform.Find("SimpleArrow/Pic").GetComponent<MeshRenderer>().sharedMaterial;
			if (sharedMaterial4 != null)
			{
				sharedMaterial4.SetColor("_TintColor", new Color(0.11764706f, 0.47058824f, 0.6745098f, 0.5019608f));
			}
		}
		else
		{
			if (mSkillRangeType != 3)
			{
				return;
			}
			for (int i = 0; i < mSkillRangeCircular.childCount; i++)
			{
				Transform child = mSkillRangeCircular.GetChild(i);
				if ((float)i == mSkillRangeCustomValue - 1f)
				{
					Material sharedMaterial5 = child.GetComponent<MeshRenderer>().sharedMaterial;
					if (sharedMaterial5 != null)
					{
						sharedMaterial5.SetColor("_TintColor", new Color(0.11764706f, 0.47058824f, 0.6745098f, 0.5019608f));
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Returns -1 when there is no weapon component.
	/// </summary>
	public long GetWeaponFmId()
	{
		if (base.WeaponComponent != null)
		{
			return base.WeaponComponent.GetWeaponFmId();
		}
		return -1L;
	}
}
