/*
 * Drives the local player's role from keyboard axes and an on-screen joystick each time OnUpdate
 * is called, and reports moves and stops to the server through GameCommand. OnUpdate caches the
 * role from UnitObjectManager and passes its position to SceneObjectManager. It then either runs
 * InputUpdate or spends one call of any suppression window opened by SetUnControl or SetUnRotate,
 * and last updates a global shader vector for interactive grass. InputUpdate fills mOffset, stops
 * the role when there is no input, and otherwise turns the role in place, takes the directional
 * attack-run path (GetQuadrantAction, ArrowMove) or calls NormalMove. RayCastUnit is a separate
 * entry point that picks an NPC or player under the mouse and raises client events, and Instance
 * stays null until Awake has run.
 */
using System;
using System.Collections.Generic;
using BrilaNo.Interface;
using SysUtils;
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class RoleControlManager : MonoBehaviour
{
	/// <summary>
	/// Holds whichever component ran Awake most recently.
	/// </summary>
	public static RoleControlManager Instance
	{
		get
		{
			return _Instance;
		}
	}

	public Vector3 mRolePrePos
	{
		get;
		set;
	}
	public float mMoveSpeed
	{
		get;
		set;
	}
	public float mAtkBackSpeed
	{
		get;
		set;
	}
	public float mBackMoveSpeed
	{
		get;
		set;
	}

	RoleObject mRole;

	Vector4 mOffset;
	Vector4 mSkillOffset = Vector4.zero;
	Vector3 mNextTargetPos;
	float mTempX;
	float mTempZ;
	/// <summary>
	/// Set true by InputUpdate on frames that get past all movement checks, and cleared by
	/// NormalStop and ArrowStop.
	/// </summary>
	public bool mIsMoving;
	public bool mLockMove;
	public bool mIsSelectCopy;

	/// <summary>
	/// True once the window from SetUnControl has elapsed; both counters start at 0, so this is
	/// true until SetUnControl is called with a positive count.
	/// </summary>
	public bool ClientControl
	{
		get
		{
			return mUnControlIndex >= mUnControlCount;
		}
	}
	/// <summary>
	/// Same test as ClientControl, applied to the rotation window from SetUnRotate.
	/// </summary>
	public bool ClientUnRodate
	{
		get
		{
			return mUnRotateIndex >= mUnRotateCount;
		}
	}

	/// <summary>
	/// Only the control counters are reset here; the rotate counters rely on their default of zero.
	/// </summary>
	private void Awake()
	{
		_Instance = this;
		mUnControlIndex = 0;
		mUnControlCount = 0;
	}

	/// <summary>
	/// 点击按下时是否在摇杆范围
	/// </summary>
	public bool mJoystickPress
	{
		get;
		set;
	}
	public bool mDirectionRevert
	{
		get;
		set;
	}
	/// <summary>
	/// Set true on frames that reach movement handling, and set false by the stop paths.
	/// </summary>
	public bool mIsPress
	{
		get;
		private set;
	}
	/// <summary>
	/// Can only be set from outside; a true value swallows the next frame that has directional
	/// input, and InputUpdate then clears it.
	/// </summary>
	public bool mPrepareSkill
	{
		private get;
		set;
	}
	/// <summary>
	/// While true, InputUpdate ignores input and only waits for the role to become movable again.
	/// </summary>
	public bool mPassiveMove
	{
		get;
		set;
	}
	/// <summary>
	/// When true, OnUpdate returns at once, so input, the SceneObjectManager update and the grass
	/// shader vector all stop advancing.
	/// </summary>
	public bool LockMove
	{
		get
		{
			return mLockMove;
		}
		set
		{
			mLockMove = value;
		}
	}

	/// <summary>
	/// OnUpdate is not a Unity message name, so this runs only when other code calls it.
	/// </summary>
	public void OnUpdate()
	{
		if (LockMove)
			return;
		if (UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
			return;
		// The role and its MoveSpeed are read once; later changes to the MoveSpeed property are
		// not re-read here, though mMoveSpeed can be set from outside.
		if (mRole == null)
		{
			mRole = UnitObjectManager.Instance.mRoleObject;
			mMoveSpeed = mRole.DataObject.QueryPropFloat("MoveSpeed");
		}
		if (mRole.Transform == null)
			return;

		SceneObjectManager.Instance.OnUpdate(mRole.Transform.position);

		// Input runs only when both windows have elapsed; otherwise each pending window advances
		// by one call. Example: after SetUnControl(2) the next two calls skip input and the third
		// reads it again.
		if (mUnRotateIndex >= mUnRotateCount && mUnControlIndex >= mUnControlCount)
		{
			InputUpdate();
		}
		else
		{
			if (mUnRotateIndex < mUnRotateCount)
				mUnRotateIndex++;
			if (mUnControlIndex < mUnControlCount)
				mUnControlIndex++;
		}
		Update_InteractiveGrass();
	}

	// 射线检测
	List<ObjID> mRayNpc = new List<ObjID>();
	/// <summary>
	/// Scratch lists reused by RayCastUnit and cleared on each pass: mRayNpc keeps at most one NPC,
	/// mRayPlayer collects players and statues, and mRayTotal lists the NPC first and then the
	/// players.
	/// </summary>
	List<ObjID> mRayPlayer = new List<ObjID>();
	List<ObjID> mRayTotal = new List<ObjID>();

	/// <summary>
	/// Suppression windows: Index counts the calls already spent, Count is the window length, and a
	/// window is active while Index &lt; Count.
	/// </summary>
	int mUnControlIndex;
	int mUnControlCount;
	int mUnRotateIndex;
	int mUnRotateCount;

	/// <summary>
	/// Counts consecutive stop frames in NormalStop; it is reset to 0 on every movement frame.
	/// </summary>
	int indexWSAD = 0;
	int maxWSAD = 5;

	/// <summary>
	/// Lets BreakAutoPath go out only on the first movement frame after a stretch with no input.
	/// </summary>
	bool mBreakAutoFindDispatched = false;

	/// <summary>
	/// Skipped in the two small-battle scene modes. RaycastAll gathers every hit up to 100 units
	/// from the main camera through the mouse position, and the hits are then filtered by tag.
	/// </summary>
	public void RayCastUnit()
	{
		if (Camera.main == null)
			return;
		if (SwitchSceneManager.sCurrentMode == SceneMode.SmallBattPre || SwitchSceneManager.sCurrentMode == SceneMode.SmallBattReal)
			return;

		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit[] hits = Physics.RaycastAll(ray, 100f);
		int hitCount = hits.Length;
		if (hitCount < 1)
			return;

		mRayNpc.Clear();
		mRayPlayer.Clear();
		mRayTotal.Clear();

		for (int index = 0; index < hitCount; index++)
		{
			GameObject hitObject = hits[index].collider.gameObject;
			// Unit components sit on the collider's parent, so hits without a parent are ignored;
			// hits on layer 20 are skipped as well.
			if (hitObject == null || hitObject.transform.parent == null)
				continue;
			Transform parent = hitObject.transform.parent;
			if (hitObject.layer == 20)
				continue;

			if (hitObject.CompareTag("NPC"))
			{
				NpcObject npc = parent.GetComponent<NpcObject>();
				if (npc == null)
					continue;
				IGameSceneObj npcData = npc.DataObject;
				if (npcData == null)
					continue;
				string script = npc.Script;
				// Only the first listed NPC is kept and copies are excluded; quest-flow NPCs count
				// only when FlowIsReach is true.
				if (script == "FunctionNpc" || script == "TsunadeTrialNpc" || script == "GeneralNpc" || script == "PatrolNpc" || script == "FoodNpc" || script == "QuestionNpc" || script == "MagicPracticeCollectNpc" || script == "HoldingWeddingNpc" || script == "SmokeNpc" || script == "EventNpc" || script == "Mounts" || script == "WorldWarCannon" || script == "WorldWarMounts" || script == "StatueNpc" || script == "WorldWarBattleNpc" || script == "ShadowNpc")
				{
					if (mRayNpc.Count == 0 && !npc.IsCopy)
						mRayNpc.Add(npc.Ident);
				}
				else if (npc.Script == "QuestFlowNpc" && mRayNpc.Count == 0 && npc.FlowIsReach)
				{
					mRayNpc.Add(npc.Ident);
				}
			}
			else if (hitObject.CompareTag("Player") && mRayPlayer.Count < 2)
			{
				// Player hits are ignored once two entries are collected. A Player-tagged hit
				// whose parent carries an NpcObject with script StatueNpc is also recorded here,
				// so statues end up in the player list.
				PlayerObject player = parent.GetComponent<PlayerObject>();
				if (player != null)
					mRayPlayer.Add(player.Ident);

				NpcObject statue = parent.GetComponent<NpcObject>();
				if (statue == null)
					continue;
				IGameSceneObj statueData = statue.DataObject;
				if (statueData == null)
					continue;
				string statueScript = statue.Script;
				if (statueScript == "StatueNpc")
					mRayPlayer.Add(statue.Ident);
			}
		}

		mRayTotal.AddRange(mRayNpc);
		mRayTotal.AddRange(mRayPlayer);

		// With several candidates the first entry wins, and because the NPC was added first it
		// outranks players. Input is suppressed for two calls only when an NPC click is sent. If
		// no NPC was hit, the first player gets ShowOtherPlayerInfo without the statue check.
		if (mRayTotal.Count > 1)
		{
			ObjID ident = mRayTotal[0];
			IUnitObject unit = UnitObjectManager.Instance.FindUnitObjectByIdent(ident);
			if (unit is NpcObject && !GUIManager.Instance.HasView("TalkDialogPanel"))
			{
				if (unit is GatherNpcObject)
					ClientEventManager.Instance.DispatchEvent("ClickFoodNpc", unit);
				else
					ClientEventManager.Instance.DispatchEvent("ClickNpc", unit);
				SetUnControl(2);
			}
			else if (unit is PlayerObject)
			{
				ClientEventManager.Instance.DispatchEvent("ShowOtherPlayerInfo", ident);
			}
		}
		else if (mRayTotal.Count == 1 && mRayNpc.Count == 1)
		{
			ObjID ident = mRayNpc[0];
			IUnitObject unit = UnitObjectManager.Instance.FindUnitObjectByIdent(ident);
			if (unit is NpcObject && !GUIManager.Instance.HasView("TalkDialogPanel"))
			{
				if (unit is GatherNpcObject)
					ClientEventManager.Instance.DispatchEvent("ClickFoodNpc", unit);
				else
					ClientEventManager.Instance.DispatchEvent("ClickNpc", unit);
			}
			// Input is suppressed for two calls even when the dialog panel is open and no event
			// was sent.
			SetUnControl(2);
		}
		else if (mRayTotal.Count == 1 && mRayPlayer.Count == 1)
		{
			// A statue raises WorldWarClickStatue with its NpcName; any other unit, including one
			// that is not found (its script stays null), shows player info.
			ObjID ident = mRayPlayer[0];
			IUnitObject unit = UnitObjectManager.Instance.FindUnitObjectByIdent(ident);
			string script = null;
			if (unit != null)
				script = unit.Script;
			if (script == "StatueNpc")
			{
				string npcName = unit.DataObject.QueryPropString("NpcName");
				ClientEventManager.Instance.DispatchEvent("WorldWarClickStatue", npcName);
			}
			else
			{
				ClientEventManager.Instance.DispatchEvent("ShowOtherPlayerInfo", ident);
			}
		}
	}

	/// <summary>
	/// A new window replaces the current one only if it is at least as long as what remains.
	/// Example: count 5 with index 1 leaves 4, so SetUnControl(2) is ignored and SetUnControl(4)
	/// restarts at index 0 with count 4. A carrier also has its target rotation pinned to its
	/// current rotation.
	/// </summary>
	public void SetUnControl(int frame = 0)
	{
		if (mUnControlCount - mUnControlIndex > frame)
			return;
		mUnControlIndex = 0;
		mUnControlCount = frame;
		if (mRole.mIsCarrier)
			mRole.targetRotation = mRole.Rotation;
	}

	/// <summary>
	/// Uses the same replacement rule as SetUnControl, applied to the rotation window.
	/// </summary>
	public void SetUnRotate(int frame = 0)
	{
		if (mUnRotateCount - mUnRotateIndex > frame)
			return;
		mUnRotateIndex = 0;
		mUnRotateCount = frame;
	}


	public void StopRoleControl()
	{
	}

	/// <summary>
	/// Scratch vectors for GetLeftOrRightRotation.
	/// </summary>
	Vector2 mRoleVec2 = Vector2.zero;
	Vector2 mJoyVecR2 = Vector2.zero;

	// ------------------------------------------
	// Horizontal / Vertical 相当于 Vertical 相当于 x轴 / z轴
	void InputUpdate()
	{
		// Each guard that fails skips the whole frame without stopping the role: a cutscene
		// playing, a skill component that refuses control, or BuffType_11 present.
		if (StoryPlayManager.Instance.PlayCGing)
			return;
		if (mRole.SkillComponent == null || !mRole.SkillComponent.SkillControlState())
			return;
		if (mRole.BuffComponent == null || mRole.BuffComponent.HasBuff(BuffType.BuffType_11) != -1L)
			return;
		// Under BuffType_12, movement is blocked when the run speed ratio falls below 0.4; e.g.
		// RunSpeed 5 with RunSpeedAdd -3.5 gives 1.5 / 5 = 0.3, so input is ignored.
		if (mRole.BuffComponent == null || mRole.BuffComponent.HasBuff(BuffType.BuffType_12) != -1L)
		{
			float runSpeed = mRole.DataObject.QueryPropFloat("RunSpeed");
			float runSpeedAdd = mRole.DataObject.QueryPropFloat("RunSpeedAdd");
			float speedRate = (runSpeed + runSpeedAdd) / runSpeed;
			if (speedRate < 0.4f)
				return;
		}

		// Passive movement holds input off until CantMove clears. At that point a dead role is
		// stopped and forced into the hit-ground action, and the flag resets; the frame is spent
		// either way.
		if (mPassiveMove)
		{
			bool cantMove = mRole.CantMove();
			if (!cantMove)
			{
				if (mRole.IsDead)
				{
					mRole.Stop();
					mRole.AnimatorComponent.ForcePlayAction(ActionDefine.GetHitGroundLay, true, false, 0);
				}
				mPassiveMove = false;
			}
			return;
		}

		if (mRole.CantRotate())
			return;
		if (mRole.DataObject.QueryPropInt("Dead") == 1)
			return;
		if (mRole.AnimatorComponent.isDash)
			return;
		if (mRole.AnimatorComponent.isBorn)
			return;
		if (mRole.mIsArrow && mRole.AutoFightComponent.AutoFight && mRole.AnimatorComponent.isAttack)
			return;

		// mOffset holds keyboard axes in x and y and joystick axes in z and w. The joystick pair
		// is zeroed unless the main joystick is pressed, and it keeps its last values when
		// ETCInput exists but has no main joystick.
		mOffset.x = Input.GetAxisRaw("Horizontal");
		mOffset.y = Input.GetAxisRaw("Vertical");
		if (ETCInput.instance != null)
		{
			if (ETCInput.instance.mMainJoystick != null)
			{
				if (ETCInput.instance.mMainJoystick.JoystickPress)
				{
					mOffset.z = ETCInput.instance.GetAxis("HorizontalJoystick");
					mOffset.w = ETCInput.instance.GetAxis("VerticalJoystick");
				}
				else
				{
					mOffset.z = 0f;
					mOffset.w = 0f;
				}
			}
		}
		else
		{
			mOffset.z = 0f;
			mOffset.w = 0f;
		}

		// No input on any axis means stop; clearing the dispatch flag lets the next movement raise
		// BreakAutoPath again.
		if (Mathf.Approximately(mOffset.x, 0f) && Mathf.Approximately(mOffset.y, 0f) && Mathf.Approximately(mOffset.z, 0f) && Mathf.Approximately(mOffset.w, 0f))
		{
			if (mRole.mIsArrow && !mRole.ChangeResource)
				ArrowStop();
			else
				NormalStop();
			mBreakAutoFindDispatched = false;
			return;
		}

		if (mPrepareSkill)
		{
			mPrepareSkill = false;
			return;
		}
		if (mRole.AnimatorComponent.isInTransition)
			return;

		// These resets happen before StopSocialcontact, so a frame that only interrupts sitting,
		// gathering or a similar action still counts as movement for these flags.
		mAtkStopSended = false;
		mIsMoving = true;
		mIsSelectCopy = false;
		indexWSAD = 0;
		if (StopSocialcontact())
			return;

		mIsPress = true;
		CameraManager.Instance.InAutoMode = false;
		if (!mBreakAutoFindDispatched)
		{
			mBreakAutoFindDispatched = true;
			ClientEventManager.Instance.DispatchEvent("BreakAutoPath", null);
		}
		if (mRole.IsFindingPath)
			mRole.StopAutoMove(false, true);
		mRole.IsGathering = false;
		mRole.IsTransfer = false;
		mRole.IsAnimatorMoving = false;

		// In joystick-press mode the role turns in place by mRotateAngle per call and does not
		// move. The keyboard pair is used when its two components differ, else the joystick pair
		// when its components differ; equal components in both pairs turn nothing.
		if (mJoystickPress)
		{
			if (mOffset.x != mOffset.y)
				JoyStickAutoRotate(mOffset.x, mOffset.y);
			else if (mOffset.z != mOffset.w)
				JoyStickAutoRotate(mOffset.z, mOffset.w);
			return;
		}

		// Arrow mode (mIsArrow without ChangeResource) picks between a directional attack-run, a
		// switch back to FightRun, or NormalMove, based on attack press, skill state and
		// animation.
		if (mRole.mIsArrow && !mRole.ChangeResource)
		{
			if (mRole.MoveComponent.mIsFly && !CameraManager.Instance.InRestCamera)
				RotateXZImmediately();

			if (mRole.mAtkPress && !mRole.FSMComponent.InState("FSMSTATE_SKILL"))
			{
				// Keyboard input takes precedence over the joystick. degree is atan2 of the input
				// plus 180, with the input negated when mDirectionRevert is set; e.g. input (1, 0)
				// gives 180 and (0, 1) gives 270.
				string action = string.Empty;
				float degree = 0f;
				if (!Mathf.Approximately(mOffset.x, 0f) || !Mathf.Approximately(mOffset.y, 0f))
				{
					action = GetQuadrantAction(mOffset.x, mOffset.y);
					if (mDirectionRevert)
						degree = Mathf.Rad2Deg * Mathf.Atan2(-mOffset.y, -mOffset.x) + 180f;
					else
						degree = Mathf.Rad2Deg * Mathf.Atan2(mOffset.y, mOffset.x) + 180f;
				}
				else if (!Mathf.Approximately(mOffset.z, 0f) || !Mathf.Approximately(mOffset.w, 0f))
				{
					action = GetQuadrantAction(mOffset.z, mOffset.w);
					if (mDirectionRevert)
						degree = Mathf.Rad2Deg * Mathf.Atan2(-mOffset.w, -mOffset.z) + 180f;
					else
						degree = Mathf.Rad2Deg * Mathf.Atan2(mOffset.w, mOffset.z) + 180f;
				}
				mRole.AnimatorComponent.ForcePlayAction(action, false, false, 0);
				ArrowMove(degree, action);
				if (mRole.mLockTarget != null)
					mRole.Turn2Target(mRole.mLockTarget);
			}
			else if (!mRole.mAtkPress && !mRole.FSMComponent.InState("FSMSTATE_SKILL"))
			{
				// Releasing attack while still in a run-attack animation plays Empty and then
				// FightRun, and the role is not moved this frame.
				if (mRole.AnimatorComponent.isRunAttack)
				{
					mRole.AnimatorComponent.ForcePlayAction("Empty", true, false, 1);
					mRole.AnimatorComponent.ForcePlayAction("FightRun", false, false, 0);
				}
				else
				{
					NormalMove();
				}
			}
			else if (mRole.FSMComponent.InState("FSMSTATE_SKILL") && mRole.AnimatorComponent.isSkillWind)
			{
				NormalMove();
			}
			else if (mRole.AnimatorComponent.isCarryIdle || mRole.AnimatorComponent.isCarryWalk || mRole.AnimatorComponent.isLiftIdle || mRole.AnimatorComponent.isLiftWalk || mRole.AnimatorComponent.isBackSkill)
			{
				NormalMove();
			}
		}
		else
		{
			NormalMove();
		}
	}

	/// <summary>
	/// A flying role keeps its state untouched; a pathfinding role only has its press and moving
	/// flags cleared.
	/// </summary>
	void NormalStop()
	{
		if (mRole.MoveComponent.mIsFly)
			return;
		mIsPress = false;
		mIsMoving = false;
		if (mRole.IsFindingPath)
			return;

		// Stops when running by hand, when auto-fighting without a lock target, or when walking
		// with a carried or lifted object. The server stop is sent once per IsMoving change, and
		// mRole.Stop runs on every fifth qualifying call because indexWSAD wraps at maxWSAD.
		if (mRole.AnimatorComponent.isRun && !mRole.AutoFightComponent.AutoFight
			|| (mRole.AutoFightComponent.AutoFight && mRole.mLockTarget == null
			|| (mRole.AnimatorComponent.isCarryWalk || mRole.AnimatorComponent.isLiftWalk)))
		{
			mRole.StopAutoMove(false, true);
			if (mRole.IsMoving)
			{
				mRole.IsMoving = false;
				SendStop2Server();
			}
			indexWSAD++;
			if (indexWSAD >= maxWSAD)
			{
				indexWSAD = 0;
				mRole.Stop();
			}
		}
	}

	/// <summary>
	/// Works like NormalStop but is skipped when auto-fighting with a lock target. The stop message
	/// depends on the animation: a carry stop for carry or lift walk, a run-attack stop, or a plain
	/// stop for a run. Carry and run-attack stops go out once until the next movement frame clears
	/// mAtkStopSended.
	/// </summary>
	void ArrowStop()
	{
		if (mRole.MoveComponent.mIsFly)
			return;
		mIsPress = false;
		mIsMoving = false;
		if (mRole.IsFindingPath)
			return;
		if (mRole.AutoFightComponent.AutoFight && mRole.mLockTarget != null)
			return;

		if (mRole.AnimatorComponent.isRun || mRole.AnimatorComponent.isRunAttack || mRole.AnimatorComponent.isCarryWalk || mRole.AnimatorComponent.isLiftWalk)
		{
			if (mRole.AnimatorComponent.isCarryWalk || mRole.AnimatorComponent.isLiftWalk)
				SendArrowCarryStop2Server();
			else if (mRole.AnimatorComponent.isRunAttack)
				SendRunAtkStop2Server();
			else if (mRole.AnimatorComponent.isRun)
				SendStop2Server();

			mRole.Stop();
			// A plain stop can follow the animation-specific one when IsMoving is still set, so
			// two messages may be sent.
			if (mRole.IsMoving)
			{
				mRole.IsMoving = false;
				SendStop2Server();
			}
		}
	}

	/// <summary>
	/// Turns the screen-space angle into a world direction by rotating the camera's left vector
	/// about Y by -degree: degree 180 gives the camera's right, and 270 gives its horizontal
	/// forward. The target is one unit along that direction.
	/// </summary>
	void ArrowMove(float degree, string action)
	{
		mAtkBackSpeed = mRole.DataObject.QueryPropFloat("WalkSpeed") + mRole.DataObject.QueryPropFloat("WalkSpeedAdd");
		Quaternion rotation = Quaternion.Euler(0f, -degree, 0f);
		Vector3 cameraLeft = Vector3.zero;
		if (CameraManager.Instance.mCurrentCamerTransform != null)
			cameraLeft = -CameraManager.Instance.mCurrentCamerTransform.right;
		Vector3 direction = (rotation * cameraLeft).normalized;
		mNextTargetPos = mRole.Transform.position + direction;

		// When GetBossCameraCanMove is false the target collapses to the current position, so the
		// role does not advance; TryMove may shorten the step.
		if (CameraManager.Instance.GetBossCameraCanMove())
		{
			bool blocked = false;
			mNextTargetPos = mRole.MoveComponent.TryMove(mNextTargetPos, out blocked, false, false, true);
		}
		else
		{
			mNextTargetPos = mRole.Position;
		}

		mTempX = mNextTargetPos.x - mRole.Position.x;
		mTempZ = mNextTargetPos.z - mRole.Position.z;
		float sqrDistance = mTempX * mTempX + mTempZ * mTempZ;

		// The backward actions AtkRun_4 to AtkRun_6 move locally at walk speed (mAtkBackSpeed),
		// while their server message uses mBackMoveSpeed.
		if (action == "AtkRun_4" || action == "AtkRun_5" || action == "AtkRun_6")
			mRole.Move(mNextTargetPos, mAtkBackSpeed, true, false);
		else
			mRole.Move(mNextTargetPos, mMoveSpeed, true, false);

		// Only steps longer than about 0.45 units (0.2 squared) are reported to the server, and
		// none are reported while flying.
		if (sqrDistance > 0.2f)
		{
			if (!mRole.MoveComponent.mIsFly)
				SendPosition2Server(mNextTargetPos, action);
		}
		else
		{
			mRole.IsMoving = true;
		}
	}

	/// <summary>
	/// Rotation comes first. During a cast, attack, skill wind-up or jump landing the role snaps to
	/// the input; in idle or locomotion states it only gets a target rotation to lerp toward.
	/// Carriers skip this step and turn in GetCarrierNextPos instead.
	/// </summary>
	void NormalMove()
	{
		if (mRole.AnimatorComponent.isCS || mRole.AnimatorComponent.isAttack || mRole.AnimatorComponent.isSkillWind || mRole.AnimatorComponent.isJumpEnd)
		{
			if (!CameraManager.Instance.InRestCamera)
				RotateXZImmediately();
		}
		else if (mRole.AnimatorComponent.isIdle || mRole.AnimatorComponent.isFightIdle || mRole.AnimatorComponent.isRun || mRole.AnimatorComponent.isBackSkill || mRole.AnimatorComponent.isCarryIdle || mRole.AnimatorComponent.isCarryWalk || mRole.AnimatorComponent.isJump || mRole.AnimatorComponent.isLiftState)
		{
			if (!mRole.mIsCarrier)
			{
				if (!Mathf.Approximately(mOffset.x, 0f) || !Mathf.Approximately(mOffset.y, 0f))
				{
					if (!CameraManager.Instance.InRestCamera)
						RotateXZLerpXY(mOffset.x, mOffset.y);
				}
				else if (!Mathf.Approximately(mOffset.z, 0f) || !Mathf.Approximately(mOffset.w, 0f))
				{
					if (!CameraManager.Instance.InRestCamera)
						RotateXZLerpZW(mOffset.z, mOffset.w);
				}
			}
		}

		// Translation comes next, one unit ahead along the current forward (forward or backward
		// for a carrier), so the role walks where it already faces while the lerp turns it.
		if (mRole.AnimatorComponent.isIdle || mRole.AnimatorComponent.isFightIdle || mRole.AnimatorComponent.isRun || mRole.AnimatorComponent.isCS || mRole.AnimatorComponent.isBackSkill || mRole.AnimatorComponent.isSkillWind || mRole.AnimatorComponent.isCarryIdle || mRole.AnimatorComponent.isCarryWalk || mRole.AnimatorComponent.isJumpEnd || mRole.AnimatorComponent.isLiftState || mRole.mIsCarrier)
		{
			if (mRole.mIsCarrier)
				mNextTargetPos = mRole.Transform.position + GetCarrierNextPos();
			else
				mNextTargetPos = mRole.Transform.position + mRole.Transform.forward;

			if (CameraManager.Instance.GetBossCameraCanMove())
			{
				bool blocked = false;
				mNextTargetPos = mRole.MoveComponent.TryMove(mNextTargetPos, out blocked, false, false, true);
			}
			else
			{
				mNextTargetPos = mRole.Position;
			}

			mTempX = mNextTargetPos.x - mRole.Position.x;
			mTempZ = mNextTargetPos.z - mRole.Position.z;
			float sqrDistance = mTempX * mTempX + mTempZ * mTempZ;
			mRole.Move(mNextTargetPos, mMoveSpeed, true, false);

			// 0.3 squared is roughly 0.55 units; below that no run animation starts. The action
			// chosen depends on the scene and on lift or carry state, unless a locomotion action
			// is already playing.
			if (sqrDistance > 0.3f)
			{
				mRole.IsMoving = true;
				if (!mRole.AnimatorComponent.isRun && !mRole.AnimatorComponent.isSkillWind && !mRole.AnimatorComponent.isCarryWalk && !mRole.AnimatorComponent.isCarryIdle && !mRole.AnimatorComponent.isLiftState)
				{
					if (GameSceneManager.Instance.IsFightScene)
						mRole.AnimatorComponent.ForcePlayAction("FightRun", false, false, 0);
					else if (mRole.isLiftState)
						mRole.AnimatorComponent.ForcePlayAction("LiftWalk", false, false, 0);
					else if (mRole.isMoveBox)
						mRole.AnimatorComponent.ForcePlayAction("CarryWalk", false, false, 0);
					else
						mRole.AnimatorComponent.ForcePlayAction(mRole.MoveAni, false, false, 0);
				}
			}
		}
	}

	/// <summary>
	/// worldInput is the input rotated by the role's rotation, so its angle to forward equals the
	/// input's angle to straight ahead. Example: input (0, -1) gives 180 degrees, so the carrier
	/// stops turning and reverses; input (1, 0) gives 90 with dot 0, so it keeps going forward
	/// while turning at mRotateLerp.
	/// </summary>
	Vector3 GetCarrierNextPos()
	{
		Vector3 input = Vector3.zero;
		if (!Mathf.Approximately(mOffset.x, 0f) || !Mathf.Approximately(mOffset.y, 0f))
		{
			input.x = mOffset.x;
			input.z = mOffset.y;
		}
		else if (!Mathf.Approximately(mOffset.z, 0f) || !Mathf.Approximately(mOffset.w, 0f))
		{
			input.x = mOffset.z;
			input.z = mOffset.w;
		}

		Vector3 worldInput = mRole.Transform.rotation * input;
		Vector3 moveDir = Vector3.zero;
		float dot = Vector3.Dot(worldInput, mRole.Transform.forward);
		if (dot >= 0f)
			moveDir = mRole.Transform.forward;
		else
			moveDir = -mRole.Transform.forward;

		float angle = Vector3.Angle(worldInput, mRole.Transform.forward);
		// Beyond 150 degrees turning is frozen, with rotate speed zeroed and targetRotation
		// pinned, so a backward push reverses straight instead of spinning.
		if (angle < 150f)
		{
			mRole.mCarrierRotateSpeed = mRole.mRotateLerp;
			if (!Mathf.Approximately(mOffset.x, 0f) || !Mathf.Approximately(mOffset.y, 0f))
				RotateXZLerpXY(mOffset.x, mOffset.y);
			else if (!Mathf.Approximately(mOffset.z, 0f) || !Mathf.Approximately(mOffset.w, 0f))
				RotateXZLerpZW(mOffset.z, mOffset.w);
		}
		else
		{
			mRole.mCarrierRotateSpeed = 0f;
			mRole.targetRotation = mRole.Rotation;
		}
		return moveDir;
	}

	/// <summary>
	/// Reads input into its own mSkillOffset, so it can be called outside InputUpdate without
	/// touching mOffset; unlike RotateXZImmediately it ignores mDirectionRevert and does not notify
	/// the joystick UI.
	/// </summary>
	public void SkillRotateXZImmediately()
	{
		mSkillOffset.x = Input.GetAxisRaw("Horizontal");
		mSkillOffset.y = Input.GetAxisRaw("Vertical");
		if (ETCInput.instance != null)
		{
			if (ETCInput.instance.mMainJoystick != null)
			{
				if (ETCInput.instance.mMainJoystick.JoystickPress)
				{
					mSkillOffset.z = ETCInput.instance.GetAxis("HorizontalJoystick");
					mSkillOffset.w = ETCInput.instance.GetAxis("VerticalJoystick");
				}
				else
				{
					mSkillOffset.z = 0f;
					mSkillOffset.w = 0f;
				}
			}
		}
		else
		{
			mSkillOffset.z = 0f;
			mSkillOffset.w = 0f;
		}

		if (!Mathf.Approximately(mSkillOffset.x, 0f) || !Mathf.Approximately(mSkillOffset.y, 0f))
			mRole.RotationXZ(mSkillOffset.x, mSkillOffset.y);
		else if (!Mathf.Approximately(mSkillOffset.z, 0f) || !Mathf.Approximately(mSkillOffset.w, 0f))
			mRole.RotationXZ(mSkillOffset.z, mSkillOffset.w);
	}

	/// <summary>
	/// Snaps the role to the input direction, keyboard first. Joystick input also sends
	/// UIMoveJoyStick with the negated atan2(z, w) angle in degrees, e.g. -90 for a pure right
	/// push.
	/// </summary>
	void RotateXZImmediately()
	{
		if (!Mathf.Approximately(mOffset.x, 0f) || !Mathf.Approximately(mOffset.y, 0f))
		{
			if (mDirectionRevert)
				mRole.RotationXZ(-mOffset.x, -mOffset.y);
			else
				mRole.RotationXZ(mOffset.x, mOffset.y);
		}
		else if (!Mathf.Approximately(mOffset.z, 0f) || !Mathf.Approximately(mOffset.w, 0f))
		{
			float angle = Mathf.Atan2(mOffset.z, mOffset.w) * Mathf.Rad2Deg;
			ClientEventManager.Instance.DispatchEvent("UIMoveJoyStick", -angle);
			if (mDirectionRevert)
				mRole.RotationXZ(-mOffset.z, -mOffset.w);
			else
				mRole.RotationXZ(mOffset.z, mOffset.w);
		}
	}

	/// <summary>
	/// Sets only the target rotation and leaves the turn to the role's interpolation; the UI angle
	/// is computed before any reversal.
	/// </summary>
	void RotateXZLerpZW(float z, float w)
	{
		float angle = Mathf.Atan2(z, w) * Mathf.Rad2Deg;
		ClientEventManager.Instance.DispatchEvent("UIMoveJoyStick", -angle);
		if (mDirectionRevert)
			mRole.targetRotation = GetRotation(-z, -w);
		else
			mRole.targetRotation = GetRotation(z, w);
	}

	void RotateXZLerpXY(float x, float y)
	{
		if (mDirectionRevert)
			mRole.targetRotation = GetRotation(-x, -y);
		else
			mRole.targetRotation = GetRotation(x, y);
	}

	/// <summary>
	/// Yaw is atan2(x, z) in degrees plus a base yaw: the camera's for normal roles, so input is
	/// camera-relative, or the role's own for carriers. Example: input (1, 0) with camera yaw 30
	/// gives yaw 120. Without a camera the result is identity.
	/// </summary>
	Quaternion GetRotation(float x, float z)
	{
		if (CameraManager.Instance.mCurrentCamera == null)
			return Quaternion.identity;
		float angle = Mathf.Atan2(x, z) * Mathf.Rad2Deg;
		float baseYaw = 0f;
		if (mRole.mIsCarrier)
			baseYaw = mRole.transform.eulerAngles.y;
		else
			baseYaw = CameraManager.Instance.mCurrentCamera.transform.eulerAngles.y;
		return Quaternion.Euler(Vector3.up * (angle + baseYaw));
	}

	/// <summary>
	/// Checked in a fixed order, with at most one interruption per call; true tells InputUpdate to
	/// drop this frame's movement.
	/// </summary>
	public bool StopSocialcontact()
	{
		if (mRole != null && mRole.AnimatorComponent != null)
		{
			if (mRole.AnimatorComponent.isACT)
			{
				SendStopChuangong();
				return true;
			}
			if (mRole.AnimatorComponent.isGather)
			{
				ClientEventManager.Instance.DispatchEvent("BreakBigWorldgather", null);
				return true;
			}
			if (mRole.AnimatorComponent.isSitDown)
			{
				ClientEventManager.Instance.DispatchEvent("BreakSitState", null);
				return true;
			}
			if (mRole.AnimatorComponent.isSealIng)
			{
				ClientEventManager.Instance.DispatchEvent("Break_BattleSeal", null);
				return true;
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Degrees turned per call by JoyStickAutoRotate and the step size returned by
	/// GetLeftOrRightRotation.
	/// </summary>
	int mRotateAngle = 2;
	/// <summary>
	/// Set after a run-attack or carry stop is sent, and cleared on each movement frame.
	/// </summary>
	bool mAtkStopSended;
	// 自动向目标转向
	void JoyStickAutoRotate(float x, float y)
	{
		// Builds the same camera-relative direction as ArrowMove and converts it into the role's
		// local space. The role turns mRotateAngle degrees left when that direction lies to its
		// left (negative local x), otherwise right, and keeps turning on every call while input is
		// held.
		if (CameraManager.Instance.mCurrentCamerTransform == null)
			return;
		float degree = 57.295776f * Mathf.Atan2(y, x) + 180f;
		Quaternion rotation = Quaternion.Euler(0f, -degree, 0f);
		Vector3 cameraLeft = Vector3.zero;
		if (CameraManager.Instance.mCurrentCamerTransform != null)
			cameraLeft = -CameraManager.Instance.mCurrentCamerTransform.right;
		Vector3 direction = (rotation * cameraLeft).normalized;
		Vector3 local = mRole.Transform.worldToLocalMatrix * (Vector4)direction;
		x = local.x;
		y = local.z;
		if (x < 0f)
			mRole.Transform.Rotate(Vector3.up, -mRotateAngle);
		else
			mRole.Transform.Rotate(Vector3.up, mRotateAngle);
	}
	// 获取左右转
	int GetLeftOrRightRotation(float x, float y, float x1, float y1)
	{
		// Compares the quadrant of (x, y) with that of (x1, y1) and returns a signed mRotateAngle
		// step, or 0. Adjacent quadrants give a fixed sign and the same quadrant compares
		// components. Vector2.Angle never exceeds 180, so opposite quadrants always give
		// +mRotateAngle.
		mJoyVecR2.x = x;
		mJoyVecR2.y = y;
		mRoleVec2.x = x1;
		mRoleVec2.y = y1;
		int joyQuadrant = GetQuadrantZW(x, y);
		int roleQuadrant = GetQuadrantZW(x1, y1);

		if (roleQuadrant == 1)
		{
			if (joyQuadrant == 2)
				return -mRotateAngle;
			if (joyQuadrant == 4)
				return mRotateAngle;
			if (joyQuadrant == 3)
				return Vector2.Angle(mRoleVec2, mJoyVecR2) <= 180f ? mRotateAngle : -mRotateAngle;
			if (joyQuadrant == 1)
				return y1 < y ? -mRotateAngle : mRotateAngle;
		}
		else if (roleQuadrant == 2)
		{
			if (joyQuadrant == 3)
				return -mRotateAngle;
			if (joyQuadrant == 1)
				return mRotateAngle;
			if (joyQuadrant == 4)
				return Vector2.Angle(mRoleVec2, mJoyVecR2) <= 180f ? mRotateAngle : -mRotateAngle;
			if (joyQuadrant == 2)
				return y1 < y ? mRotateAngle : -mRotateAngle;
		}
		else if (roleQuadrant == 3)
		{
			if (joyQuadrant == 4)
				return -mRotateAngle;
			if (joyQuadrant == 2)
				return mRotateAngle;
			if (joyQuadrant == 1)
				return Vector2.Angle(mRoleVec2, mJoyVecR2) <= 180f ? mRotateAngle : -mRotateAngle;
			if (joyQuadrant == 3)
				return Mathf.Abs(y1) < Mathf.Abs(y) ? -mRotateAngle : mRotateAngle;
		}
		else if (roleQuadrant == 4)
		{
			if (joyQuadrant == 1)
				return -mRotateAngle;
			if (joyQuadrant == 3)
				return mRotateAngle;
			if (joyQuadrant == 2)
				return Vector2.Angle(mRoleVec2, mJoyVecR2) <= 180f ? mRotateAngle : -mRotateAngle;
			if (joyQuadrant == 4)
				return Mathf.Abs(x) < Mathf.Abs(x1) ? mRotateAngle : -mRotateAngle;
		}
		return 0;
	}

	/// <summary>
	/// Axis points take the first matching test: the origin and both positive axes give 1, the
	/// negative y-axis 4 and the negative x-axis 3, so 2 is returned only for x &lt; 0 &lt; y.
	/// </summary>
	int GetQuadrantZW(float x, float y)
	{
		if (x >= 0f && y >= 0f)
			return 1;
		if (x >= 0f && y <= 0f)
			return 4;
		if (x <= 0f && y <= 0f)
			return 3;
		if (x <= 0f && y >= 0f)
			return 2;
		return 1;
	}

	/// <summary>
	/// Converts input to the role's local frame (x right, y forward) and picks one of eight
	/// 45-degree sectors. Unreversed, AtkRun_1 is forward and the numbers go clockwise up to
	/// AtkRun_8 forward-left; mDirectionRevert swaps each action with its opposite (1-5, 2-6, 3-7,
	/// 4-8).
	/// </summary>
	string GetQuadrantAction(float x, float y)
	{
		if (CameraManager.Instance.mCurrentCamerTransform == null)
			return string.Empty;
		float degree = 57.295776f * Mathf.Atan2(y, x) + 180f;
		Quaternion rotation = Quaternion.Euler(0f, -degree, 0f);
		Vector3 cameraLeft = Vector3.zero;
		if (CameraManager.Instance.mCurrentCamerTransform != null)
			cameraLeft = -CameraManager.Instance.mCurrentCamerTransform.right;
		Vector3 direction = (rotation * cameraLeft).normalized;
		Vector3 local = mRole.Transform.worldToLocalMatrix * (Vector4)direction;
		x = local.x;
		y = local.z;

		if (Mathf.Approximately(x, 0f) && Mathf.Approximately(y, 0f))
			return "AtkRun_1";
		if (Mathf.Approximately(y, 0f))
		{
			if (x < 0f)
				return mDirectionRevert ? "AtkRun_3" : "AtkRun_7";
			return mDirectionRevert ? "AtkRun_7" : "AtkRun_3";
		}
		if (Mathf.Approximately(x, 0f))
		{
			if (y < 0f)
				return mDirectionRevert ? "AtkRun_1" : "AtkRun_5";
			return mDirectionRevert ? "AtkRun_5" : "AtkRun_1";
		}

		// 0.414 and 2.415 approximate tan 22.5 and tan 67.5 degrees measured from the forward
		// axis; e.g. local (1, 1) gives ratio 1 and so AtkRun_2.
		float ratio = x / y;
		if (x > 0f && y > 0f)
		{
			if (ratio <= 0.414f)
				return mDirectionRevert ? "AtkRun_5" : "AtkRun_1";
			if (ratio > 0.414f && ratio < 2.415f)
				return mDirectionRevert ? "AtkRun_6" : "AtkRun_2";
			if (ratio >= 2.415f)
				return mDirectionRevert ? "AtkRun_7" : "AtkRun_3";
		}
		else if (x < 0f && y > 0f)
		{
			if (ratio >= -0.414f)
				return mDirectionRevert ? "AtkRun_5" : "AtkRun_1";
			if (ratio < -0.414f && ratio > -2.415f)
				return mDirectionRevert ? "AtkRun_4" : "AtkRun_8";
			if (ratio <= -2.415f)
				return mDirectionRevert ? "AtkRun_3" : "AtkRun_7";
		}
		else if (x < 0f && y < 0f)
		{
			if (ratio <= 0.414f)
				return mDirectionRevert ? "AtkRun_1" : "AtkRun_5";
			if (ratio > 0.414f && ratio < 2.415f)
				return mDirectionRevert ? "AtkRun_2" : "AtkRun_6";
			if (ratio >= 2.415f)
				return mDirectionRevert ? "AtkRun_3" : "AtkRun_7";
		}
		else if (x > 0f && y < 0f)
		{
			if (ratio >= -0.414f)
				return mDirectionRevert ? "AtkRun_1" : "AtkRun_5";
			if (ratio < -0.414f && ratio > -2.415f)
				return mDirectionRevert ? "AtkRun_8" : "AtkRun_4";
			if (ratio <= -2.415f)
				return mDirectionRevert ? "AtkRun_7" : "AtkRun_3";
		}
		return "AtkRun_1";
	}

	void StateUpdate()
	{
	}

	/// <summary>
	/// Reports a move from the current position; carry state uses a different move mode, and both
	/// cases pass Mathf.PI as the last argument.
	/// </summary>
	public void SendPosition2Server(Vector3 target)
	{
		if (mRole == null)
			return;
		Vector3 position = mRole.Position;
		if (mRole.isCarryState)
			GameCommand.RequestRoleCustomMove(11265, position.x, position.y, position.z, target.x, target.y, target.z, mMoveSpeed, Mathf.PI);
		else
			GameCommand.RequestRoleCustomMove(1, position.x, position.y, position.z, target.x, target.y, target.z, mMoveSpeed, Mathf.PI);
	}

	/// <summary>
	/// Takes the start point from the caller; only carriers pass on the caller's rotateSpeed, and
	/// every other role sends Mathf.PI.
	/// </summary>
	public void SendPosition2Server(Vector3 curr, Vector3 target, float rotateSpeed = 0f)
	{
		if (mRole == null)
			return;
		if (mRole.isCarryState)
			GameCommand.RequestRoleCustomMove(11265, curr.x, curr.y, curr.z, target.x, target.y, target.z, mMoveSpeed, Mathf.PI);
		else if (mRole.mIsCarrier)
			GameCommand.RequestRoleCustomMove(1, curr.x, curr.y, curr.z, target.x, target.y, target.z, mMoveSpeed, rotateSpeed);
		else
			GameCommand.RequestRoleCustomMove(1, curr.x, curr.y, curr.z, target.x, target.y, target.z, mMoveSpeed, Mathf.PI);
	}

	/// <summary>
	/// Each directional action has its own move mode, and unknown names fall back to the AtkRun_1
	/// mode; the backward actions 4 to 6 report mBackMoveSpeed.
	/// </summary>
	public void SendPosition2Server(Vector3 target, string atkaction)
	{
		float speed = mMoveSpeed;
		int moveMode = 8961;
		switch (atkaction)
		{
			case "AtkRun_1":
				moveMode = 8961;
				break;
			case "AtkRun_2":
				moveMode = 9217;
				break;
			case "AtkRun_3":
				moveMode = 9473;
				break;
			case "AtkRun_4":
				speed = mBackMoveSpeed;
				moveMode = 9729;
				break;
			case "AtkRun_5":
				speed = mBackMoveSpeed;
				moveMode = 9985;
				break;
			case "AtkRun_6":
				speed = mBackMoveSpeed;
				moveMode = 10241;
				break;
			case "AtkRun_7":
				moveMode = 10497;
				break;
			case "AtkRun_8":
				moveMode = 10753;
				break;
		}
		Vector3 position = mRole.Position;
		GameCommand.RequestRoleCustomMove(moveMode, position.x, position.y, position.z, target.x, target.y, target.z, speed, Mathf.PI);
	}

	public void SendStopChuangong()
	{
		GameCommand.RequestStopChuangong();
	}

	/// <summary>
	/// Orientation is sent in radians: carriers report their actual rotation, other roles the
	/// target rotation they are turning toward. Nothing is sent while flying.
	/// </summary>
	public void SendStop2Server()
	{
		float orient = 0f;
		if (mRole.mIsCarrier)
			orient = mRole.Rotation.eulerAngles.y * Mathf.Deg2Rad;
		else
			orient = mRole.targetRotation.eulerAngles.y * Mathf.Deg2Rad;
		if (!UnitObjectManager.Instance.mRoleObject.MoveComponent.mIsFly)
			GameCommand.RequstRoleCustomStop(mRole.Position, orient);
	}

	/// <summary>
	/// Sent at most once between movement frames; SendArrowCarryStop2Server shares the same
	/// mAtkStopSended flag.
	/// </summary>
	void SendRunAtkStop2Server()
	{
		if (mAtkStopSended)
			return;
		float orient = mRole.targetRotation.eulerAngles.y * Mathf.Deg2Rad;
		GameCommand.RequstRoleRunAtkStop(mRole.Position, orient);
		mAtkStopSended = true;
	}

	void SendArrowCarryStop2Server()
	{
		if (mAtkStopSended)
			return;
		float orient = mRole.targetRotation.eulerAngles.y * Mathf.Deg2Rad;
		GameCommand.RequstRoleCarryStop(mRole.Position, orient);
		mAtkStopSended = true;
	}

	/// <summary>
	/// Uses the values from the latest InputUpdate: x holds the keyboard horizontal axis and z the
	/// joystick horizontal axis.
	/// </summary>
	public Vector3 GetJoyStickForward()
	{
		return new Vector3(mOffset.x, 0f, mOffset.z);
	}
	// 交互草
	float influence_interactiveGrass = 0.0f;
	/// <summary>
	/// Cached shader property id, where -1 means it has not been looked up yet.
	/// </summary>
	int playerWPosPropId_interactiveGrass = -1;

	/// <summary>
	/// Skipped when the cel-shading tree LOD is culled. The influence rises 0.5 per second while
	/// moving and falls 0.1 per second when still, clamped to 0 to 0.5: from 0 it is full after one
	/// second of movement and fades out in five seconds.
	/// </summary>
	void Update_InteractiveGrass()
	{
		if (QualityCulling.ShaderLOD.IsCelShadingTreeCulled())
			return;
		if (mRole == null)
			return;
		if (playerWPosPropId_interactiveGrass == -1)
			playerWPosPropId_interactiveGrass = Shader.PropertyToID("_PlayerWPos_InteractiveGrass");

		Vector3 position = mRole.Transform.position;
		int sign = mRole.IsMoving ? 1 : -1;
		float step = mRole.IsMoving ? Time.deltaTime * 0.5f : Time.deltaTime * 0.1f;
		influence_interactiveGrass += sign * step;
		influence_interactiveGrass = Mathf.Clamp(influence_interactiveGrass, 0f, 0.5f);
		// One global vector carries the role position in xyz and the influence in w for the grass
		// shaders.
		Shader.SetGlobalVector(playerWPosPropId_interactiveGrass, new Vector4(position.x, position.y, position.z, influence_interactiveGrass));
	}


	/// <summary>
	/// Backing field for Instance, assigned only in Awake.
	/// </summary>
	static RoleControlManager _Instance = null;
}
