/*
 * Handles the panel's attack and skill buttons. Press-down handlers read each skill's range type
 * from SkillInfoData or PartnerSkillData. A nonzero type opens an aiming stick through
 * SetStickRange and leaves release to the matching up handler; zero releases at once. The release
 * handlers read the aim point from the role, turn toward it for ranged skills and check role
 * state. They then clear gathering and transfer, pause auto-fight, call TestReleaseSkill or
 * TestReleaseAttack and dispatch "JoyStack_Start". They share mSkillIds, mCanControl,
 * mIsCancelSkill and mOnKeyPress, while MoveDirect separately drives the camera's smart-rotate
 * flags from the stick angle.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

public partial class JoyStickPanel : IView
{
	/// <summary>
	/// Rotates the direction marker to the stick angle in degrees and sets camera smart rotation.
	/// Angles strictly between -30 and 30, or beyond 150 either way, turn it off. Otherwise, unless
	/// mPadMove is set, it turns on, leftward for 30 to 150 and rightward for -150 to -30. For
	/// example, 90 gives SmartRotate and SmartRotateLeft true, -90 gives SmartRotateLeft false, and
	/// 10 turns SmartRotate off.
	/// </summary>
	public void MoveDirect(float angle)
	{
		if (angle < 30f && angle > -30f || angle > 150f || angle < -150f)
		{
			CameraManager.Instance.SmartRotate = false;
		}
		else if (!mPadMove)
		{
			CameraManager.Instance.SmartRotate = true;
			if (angle >= 30f && angle <= 150f)
			{
				CameraManager.Instance.SmartRotateLeft = true;
			}
			else
			{
				CameraManager.Instance.SmartRotateLeft = false;
			}
		}
		mMoveDirect.localRotation = Quaternion.Euler(0f, 0f, angle);
	}

	/// <summary>
	/// Releases the basic attack (mAttackId). The aim point is read and the role turned before the
	/// state checks, so a ranged attack still turns the role even when the checks then refuse the
	/// attack.
	/// </summary>
	private void OnAttack()
	{
		if (!mCanControl)
		{
			return;
		}
		// Hides any aiming range left open by a press-down on a ranged button.
		HideStickRange();
		Vector3 resealePos = Vector3.zero;
		if (GetRole() != null)
		{
			resealePos = GetRole().SetSkillRangeStickOver();
			if (GetSkillRangeType(GetRole().mAttackId) > 0)
			{
				GetRole().Turn2Target(resealePos);
			}
		}
		// Camera animation, missing role or components, or a jump, hurt, skill or dash animation
		// all end the attack silently, without feedback.
		if (CameraManager.Instance.IsCameraAnimation || GetRole() == null || GetRole().AnimatorComponent == null || GetRole().AutoFightComponent == null || GetRole().AnimatorComponent.isJump || GetRole().AnimatorComponent.isJumpEnd || GetRole().AnimatorComponent.isHurt || GetRole().AnimatorComponent.isSkill || GetRole().AnimatorComponent.isDash)
		{
			return;
		}
		// A role carrying an object without lifting it gets an event instead of an attack.
		if (!GetRole().isLiftState && GetRole().isCarryState)
		{
			ClientEventManager.Instance.DispatchEvent("LiftObjDontUseSkillEvent");
		}
		else if (!GetRole().mSitDownState && !GetRole().ChangeModelState && RoleControlManager.Instance.ClientControl && !RoleControlManager.Instance.StopSocialcontact() && !GetRole().CantUseSkill())
		{
			GetRole().IsGathering = false;
			GetRole().IsTransfer = false;
			mOnKeyPress = true;
			GetRole().mAtkPress = true;
			// Resets mAtkUpIndex each time an attack actually starts.
			mAtkUpIndex = 0f;
			PlayAttack(resealePos);
			// The lock index is reset only when RoleControlManager reports no press held.
			if (!RoleControlManager.Instance.mIsPress)
			{
				GetRole().mDisableLockIndex = 0;
			}
			ClientEventManager.Instance.DispatchEvent("JoyStack_Start");
		}
	}

	private void OnDown1()
	{
		CheckReleaseSpecailSkill(0);
	}

	private void OnDown2()
	{
		CheckReleaseSpecailSkill(1);
	}

	private void OnDown3()
	{
		CheckReleaseSpecailSkill(2);
	}

	private void OnDown4()
	{
		CheckReleaseSpecailSkill(3);
	}

	/// <summary>
	/// OnDown1 to OnDown4 map to slots 0 to 3. Only a skill whose mSkillFuncType is
	/// SkillFuncType_Specail2 dispatches "RoleSkill_ButtonUp" with its id; other skills, missing
	/// info, or mCanControl false do nothing. The index must be valid for mSkillIds.
	/// </summary>
	private void CheckReleaseSpecailSkill(int index)
	{
		if (mCanControl)
		{
			long num = mSkillIds[index];
			SkillInfo skillInfo = SkillData.GetSkillInfo(num);
			if (skillInfo != null && skillInfo.mSkillFuncType == SkillFuncType.SkillFuncType_Specail2)
			{
				ClientEventManager.Instance.DispatchEvent("RoleSkill_ButtonUp", num);
			}
		}
	}

	/// <summary>
	/// A carrier role attacks through TestReleaseSkill with button number 0 and the aim point, and
	/// only when the linked object is not already in a carrier attack. A missing linked object or
	/// animator returns before the effect plays. Other roles use TestReleaseAttack, and the attack
	/// effect plays in both paths.
	/// </summary>
	private void PlayAttack(Vector3 resealePos, bool cancelAutopath = true)
	{
		if (GetRole() == null)
		{
			return;
		}
		RoleObject role = GetRole();
		if (role.mIsCarrier)
		{
			LinkNpcManager targetLinkObj = role.GetTargetLinkObj(role.Ident);
			if (targetLinkObj == null || targetLinkObj.self == null || targetLinkObj.self.AnimatorComponent == null)
			{
				return;
			}
			if (!targetLinkObj.self.AnimatorComponent.isCarrierAttack)
			{
				TestReleaseSkill(GetRole().mAttackId, 0, resealePos, cancelAutopath);
			}
		}
		else
		{
			TestReleaseAttack(GetRole().mAttackId, cancelAutopath);
		}
		PlayAttackEffect();
	}

	/// <summary>
	/// Handler for slot 0; OnSkill2 to OnSkill4 repeat it for slots 1 to 3 with their own buttons.
	/// A failed CheckSkillState, a role that CantUseSkill without the skill's ignore-control flag,
	/// or mIsCancelSkill set plays the default UI effect on the button's grandparent instead of
	/// releasing. SetWait(30) holds the auto-fight component while the manual skill plays.
	/// </summary>
	private void OnSkill1()
	{
		if (!mCanControl)
		{
			return;
		}
		HideStickRange();
		Vector3 vec = Vector3.zero;
		if (GetRole() != null)
		{
			vec = GetRole().SetSkillRangeStickOver();
			if (GetSkillRangeType(0) > 0)
			{
				GetRole().Turn2Target(vec);
			}
		}
		if (!CheckSkillState(0))
		{
			PlayDefaultUIEffect(mSkill1.transform.parent.parent);
		}
		else if ((GetSkillIgnoreControl(mSkillIds[0]) || !GetRole().CantUseSkill()) && !mIsCancelSkill)
		{
			mOnKeyPress = true;
			GetRole().IsGathering = false;
			GetRole().IsTransfer = false;
			GetRole().AutoFightComponent.SetWait(30);
			PlaySkill1(vec);
			ClientEventManager.Instance.DispatchEvent("JoyStack_Start");
		}
		else
		{
			PlayDefaultUIEffect(mSkill1.transform.parent.parent);
		}
	}

	/// <summary>
	/// The second argument to TestReleaseSkill is a button number. It is 1 to 4 for the four slots,
	/// 5 for the stunt and 6 for the roll, so slot 0 passes 1.
	/// </summary>
	private void PlaySkill1(Vector3 vec, bool cancelAutoPath = true)
	{
		TestReleaseSkill(mSkillIds[0], 1, vec, cancelAutoPath);
		PlaySkill1Effect();
	}

	private void OnSkill2()
	{
		if (!mCanControl)
		{
			return;
		}
		HideStickRange();
		Vector3 vec = Vector3.zero;
		if (GetRole() != null)
		{
			vec = GetRole().SetSkillRangeStickOver();
			if (GetSkillRangeType(1) > 0)
			{
				GetRole().Turn2Target(vec);
			}
		}
		if (!CheckSkillState(1))
		{
			PlayDefaultUIEffect(mSkill2.transform.parent.parent);
		}
		else if ((GetSkillIgnoreControl(mSkillIds[1]) || !GetRole().CantUseSkill()) && !mIsCancelSkill)
		{
			mOnKeyPress = true;
			GetRole().IsGathering = false;
			GetRole().IsTransfer = false;
			GetRole().AutoFightComponent.SetWait(30);
			PlaySkill2(vec);
			ClientEventManager.Instance.DispatchEvent("JoyStack_Start");
		}
		else
		{
			PlayDefaultUIEffect(mSkill2.transform.parent.parent);
		}
	}

	private void PlaySkill2(Vector3 vec, bool cancelAutoPath = true)
	{
		TestReleaseSkill(mSkillIds[1], 2, vec, cancelAutoPath);
		PlaySkill2Effect();
	}

	private void OnSkill3()
	{
		if (!mCanControl)
		{
			return;
		}
		HideStickRange();
		Vector3 vec = Vector3.zero;
		if (GetRole() != null)
		{
			vec = GetRole().SetSkillRangeStickOver();
			if (GetSkillRangeType(2) > 0)
			{
				GetRole().Turn2Target(vec);
			}
		}
		if (!CheckSkillState(2))
		{
			PlayDefaultUIEffect(mSkill3.transform.parent.parent);
		}
		else if ((GetSkillIgnoreControl(mSkillIds[2]) || !GetRole().CantUseSkill()) && !mIsCancelSkill)
		{
			mOnKeyPress = true;
			GetRole().IsGathering = false;
			GetRole().IsTransfer = false;
			GetRole().AutoFightComponent.SetWait(30);
			PlaySkill3(vec);
			ClientEventManager.Instance.DispatchEvent("JoyStack_Start");
		}
		else
		{
			PlayDefaultUIEffect(mSkill3.transform.parent.parent);
		}
	}

	private void PlaySkill3(Vector3 vec, bool cancelAutoPath = true)
	{
		TestReleaseSkill(mSkillIds[2], 3, vec, cancelAutoPath);
		PlaySkill3Effect();
	}

	/// <summary>
	/// Like OnSkill1 to OnSkill3, this handler checks mCanControl.
	/// </summary>
	private void OnSkill4()
	{
		if (!mCanControl)
		{
			return;
		}
		HideStickRange();
		Vector3 vec = Vector3.zero;
		if (GetRole() != null)
		{
			vec = GetRole().SetSkillRangeStickOver();
			if (GetSkillRangeType(3) > 0)
			{
				GetRole().Turn2Target(vec);
			}
		}
		if (!CheckSkillState(3))
		{
			PlayDefaultUIEffect(mSkill4.transform.parent.parent);
		}
		else if ((GetSkillIgnoreControl(mSkillIds[3]) || !GetRole().CantUseSkill()) && !mIsCancelSkill)
		{
			mOnKeyPress = true;
			GetRole().IsGathering = false;
			GetRole().IsTransfer = false;
			GetRole().AutoFightComponent.SetWait(30);
			PlaySkill4(vec);
			ClientEventManager.Instance.DispatchEvent("JoyStack_Start");
		}
		else
		{
			PlayDefaultUIEffect(mSkill4.transform.parent.parent);
		}
	}

	private void PlaySkill4(Vector3 vec, bool cancelAutoPath = true)
	{
		TestReleaseSkill(mSkillIds[3], 4, vec, cancelAutoPath);
		PlaySkill4Effect();
	}

	/// <summary>
	/// For an arrow role with no resource change that is idle or running, ArrowAttackCommand is set
	/// before ReleaseAttack. With cancelAutopath true, "CancelAutoPath" is dispatched before the
	/// attack is released.
	/// </summary>
	private void TestReleaseAttack(long skillId, bool cancelAutopath = true)
	{
		bool changeResource = GetRole().ChangeResource;
		if (GetRole().mIsArrow && !changeResource && (GetRole().AnimatorComponent.isNormalIdle || GetRole().AnimatorComponent.isRun))
		{
			GetRole().SkillComponent.ArrowAttackCommand = true;
		}
		if (cancelAutopath)
		{
			ClientEventManager.Instance.DispatchEvent("CancelAutoPath");
		}
		GetRole().SkillComponent.ReleaseAttack(skillId);
	}

	/// <summary>
	/// Slot 4 handler, reached from OnSkill5 in the SmallBatt scene modes. It follows the OnSkill1
	/// pattern but uses mSkill5 for the feedback effect.
	/// </summary>
	private void OnLingdangSkill1()
	{
		HideStickRange();
		Vector3 vec = Vector3.zero;
		if (GetRole() != null)
		{
			vec = GetRole().SetSkillRangeStickOver();
			if (GetSkillRangeType(4) > 0)
			{
				GetRole().Turn2Target(vec);
			}
		}
		if (!CheckSkillState(4))
		{
			PlayDefaultUIEffect(mSkill5.transform.parent.parent);
		}
		else if ((GetSkillIgnoreControl(mSkillIds[4]) || !GetRole().CantUseSkill()) && !mIsCancelSkill)
		{
			mOnKeyPress = true;
			GetRole().IsGathering = false;
			GetRole().IsTransfer = false;
			GetRole().AutoFightComponent.SetWait(30);
			PlayLingdangSkill(vec);
			ClientEventManager.Instance.DispatchEvent("JoyStack_Start");
		}
		else
		{
			PlayDefaultUIEffect(mSkill5.transform.parent.parent);
		}
	}

	/// <summary>
	/// Releases mSkillIds[4] with button number 4.
	/// </summary>
	private void PlayLingdangSkill(Vector3 vec, bool cancelAutoPath = true)
	{
		TestReleaseSkill(mSkillIds[4], 4, vec, cancelAutoPath);
		PlayLingdangEffect();
	}

	/// <summary>
	/// The effect loads only while no "UpLoadSkill4Effect" timer exists, so a running timer
	/// suppresses a new load.
	/// </summary>
	private void PlayLingdangEffect()
	{
		if (!TimerManager.Instance.HasTimer("UpLoadSkill4Effect"))
		{
			UIEffectManager.GetUIEffect(mSkill4UIEffect, LoadSkill4EffectComplete, mSkill5.transform.parent.parent, false);
		}
	}

	/// <summary>
	/// In SmallBattPre or SmallBattReal this button acts as the slot 4 skill. Otherwise it releases
	/// the stunt (mStuntId) at the role's current position rather than at an aimed point, and only
	/// for a living, controllable role.
	/// </summary>
	private void OnSkill5()
	{
		if (mode == SceneMode.SmallBattPre || mode == SceneMode.SmallBattReal)
		{
			OnLingdangSkill1();
		}
		else if (!GetRole().IsDead && mCanControl)
		{
			if (!CheckSkillState(4))
			{
				PlayDefaultUIEffect(mSkill5.transform.parent.parent);
				return;
			}
			mOnKeyPress = true;
			GetRole().IsGathering = false;
			GetRole().IsTransfer = false;
			GetRole().AutoFightComponent.SetWait(30);
			Vector3 position = UnitObjectManager.Instance.mRoleObject.Position;
			PlaySkill5(position);
			ClientEventManager.Instance.DispatchEvent("JoyStack_Start");
		}
	}

	private void PlaySkill5(Vector3 vec, bool cancelAutoPath = true)
	{
		TestReleaseSkill(GetRole().mStuntId, 5, vec, cancelAutoPath);
		PlaySkill5Effect();
	}

	/// <summary>
	/// Roll button. It is refused with the default effect when CheckSkillState(5) fails, the role
	/// cannot move, or a roll is already playing. The roll is released at the role's own position.
	/// </summary>
	private void OnSkill6()
	{
		if (!GetRole().IsDead && mCanControl)
		{
			if (!CheckSkillState(5) || GetRole().CantMove() || GetRole().AnimatorComponent.isRoll)
			{
				PlayDefaultUIEffect(mSkill6.transform.parent.parent);
				return;
			}
			mOnKeyPress = true;
			GetRole().IsGathering = false;
			GetRole().IsTransfer = false;
			GetRole().AutoFightComponent.SetWait(30);
			Vector3 position = UnitObjectManager.Instance.mRoleObject.Position;
			PlaySkill6(position);
			ClientEventManager.Instance.DispatchEvent("JoyStack_Start");
		}
	}

	/// <summary>
	/// With a press held in RoleControlManager the forward roll (mRollId) is used; otherwise the
	/// back roll (mRollBackId).
	/// </summary>
	private void PlaySkill6(Vector3 vec, bool cancelAutoPath = true)
	{
		if (RoleControlManager.Instance.mIsPress)
		{
			TestReleaseSkill(GetRole().mRollId, 6, vec, cancelAutoPath);
		}
		else
		{
			TestReleaseSkill(GetRole().mRollBackId, 6, vec, cancelAutoPath);
		}
		PlaySkill6Effect();
	}

	/// <summary>
	/// Reads comma-separated skill ids from the "GetOffTheCar" game data and returns true when
	/// skillId equals any entry; missing data returns false. For data "101,202" and skillId 202 the
	/// loop matches the second entry.
	/// </summary>
	public bool CheckGetOffCarrier(long skillId)
	{
		string gameData = GameData.GetGameData("GetOffTheCar");
		if (gameData == null)
		{
			return false;
		}
		string[] array = gameData.Split(',');
		for (int i = 0; i < array.Length; i++)
		{
			if (skillId == GameTools.LongParse(array[i]))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Slot overload, chosen when called with an int such as GetSkillRangeType(0); an int variable
	/// also selects it rather than the id overload. Missing info or a role in carry state gives 0,
	/// which makes the button release instantly instead of opening a range.
	/// </summary>
	private int GetSkillRangeType(int index)
	{
		SkillInfoDataItem skillInfo = SkillInfoData.GetSkillInfo(mSkillIds[index]);
		if (skillInfo == null || GetRole().isCarryState)
		{
			return 0;
		}
		return skillInfo.skillRangeType;
	}

	/// <summary>
	/// Id overload for mAttackId and mSpecialSkillId; unlike the slot overload it ignores carry
	/// state.
	/// </summary>
	private int GetSkillRangeType(long skillId)
	{
		SkillInfoDataItem skillInfo = SkillInfoData.GetSkillInfo(skillId);
		if (skillInfo == null)
		{
			return 0;
		}
		return skillInfo.skillRangeType;
	}

	/// <summary>
	/// Partner counterpart of the slot overload: missing partner skill or carry state gives 0.
	/// </summary>
	private int GetPartnerRangeType(long skillId)
	{
		PartnerSkill partnerSkill = PartnerSkillData.GetPartnerSkill(skillId);
		if (partnerSkill == null || GetRole().isCarryState)
		{
			return 0;
		}
		return partnerSkill.skillRangeType;
	}

	/// <summary>
	/// Up handlers release only ranged skills, because zero-range skills were already released by
	/// the down handler; this keeps one release per tap.
	/// </summary>
	private void OnUpEventAttack()
	{
		RoleObject role = GetRole();
		if (!(role == null) && GetSkillRangeType(role.mAttackId) > 0)
		{
			OnAttack();
		}
	}

	private void OnUpEventThrowBtn()
	{
		if (GetSkillRangeType(mSpecialSkillId) > 0)
		{
			OnThrow();
		}
	}

	private void OnUpEventSkill1()
	{
		if (GetSkillRangeType(0) > 0)
		{
			OnSkill1();
		}
	}

	private void OnUpEventSkill2()
	{
		if (GetSkillRangeType(1) > 0)
		{
			OnSkill2();
		}
	}

	private void OnUpEventSkill3()
	{
		if (GetSkillRangeType(2) > 0)
		{
			OnSkill3();
		}
	}

	private void OnUpEventSkill4()
	{
		if (GetSkillRangeType(3) > 0)
		{
			OnSkill4();
		}
	}

	private void OnUpEventSkill7()
	{
		if (GetPartnerRangeType(mFormatSkillId1) > 0)
		{
			OnUpSkill7();
		}
	}

	private void OnUpEventSkill8()
	{
		if (GetPartnerRangeType(mFormatSkillId2) > 0)
		{
			OnUpSkill8();
		}
	}

	private void OnUpEventSkill13()
	{
		if (GetSkillRangeType(12) > 0)
		{
			OnSkill13();
		}
	}

	/// <summary>
	/// A ranged attack opens the aiming range at the hit object's local position and waits for the
	/// up event. Otherwise mIsCancelSkill is cleared and the attack fires immediately.
	/// </summary>
	private void OnDownAttack(PointerEventData eventData)
	{
		RoleObject role = GetRole();
		if (!(role == null))
		{
			if (GetSkillRangeType(role.mAttackId) > 0)
			{
				RaycastResult pointerCurrentRaycast = eventData.pointerCurrentRaycast;
				SetStickRange(pointerCurrentRaycast.gameObject.transform.localPosition, 0, STICK_SKILL_TYPE.ATTACK_SKILL);
			}
			else
			{
				mIsCancelSkill = false;
				OnAttack();
			}
		}
	}

	/// <summary>
	/// Calls OnAttack only for zero-range attacks; ranged attacks are left to the aim-and-release
	/// path.
	/// </summary>
	private void OnPressAttack()
	{
		RoleObject role = GetRole();
		if (!(role == null) && GetSkillRangeType(role.mAttackId) <= 0)
		{
			OnAttack();
		}
	}

	private void OnDownThrowBtn(PointerEventData eventData)
	{
		if (GetSkillRangeType(mSpecialSkillId) > 0)
		{
			RaycastResult pointerCurrentRaycast = eventData.pointerCurrentRaycast;
			SetStickRange(pointerCurrentRaycast.gameObject.transform.localPosition, 0, STICK_SKILL_TYPE.SPECIAL_SKILL);
		}
		else
		{
			mIsCancelSkill = false;
			OnThrow();
		}
	}

	/// <summary>
	/// Ranged slot 0 starts stick aiming; otherwise mIsCancelSkill is cleared so OnSkill1 is not
	/// refused by a cancel left from an earlier aim.
	/// </summary>
	private void OnDownSkill1(PointerEventData eventData)
	{
		if (GetSkillRangeType(0) > 0)
		{
			SetStickState(eventData, 0);
			return;
		}
		mIsCancelSkill = false;
		OnSkill1();
	}

	private void OnDownSkill2(PointerEventData eventData)
	{
		if (GetSkillRangeType(1) > 0)
		{
			SetStickState(eventData, 1);
			return;
		}
		mIsCancelSkill = false;
		OnSkill2();
	}

	private void OnDownSkill3(PointerEventData eventData)
	{
		if (GetSkillRangeType(2) > 0)
		{
			SetStickState(eventData, 2);
			return;
		}
		mIsCancelSkill = false;
		OnSkill3();
	}

	private void OnDownSkill4(PointerEventData eventData)
	{
		if (GetSkillRangeType(3) > 0)
		{
			SetStickState(eventData, 3);
			return;
		}
		mIsCancelSkill = false;
		OnSkill4();
	}

	/// <summary>
	/// Forwards the press to mSkillStickJoy so the aiming stick tracks the finger from the first
	/// touch. The range is centered on the hit object's grandparent, the same transform used for
	/// button effects. Nothing happens when mSkillStickJoy is null.
	/// </summary>
	private void SetStickState(PointerEventData eventData, int index)
	{
		if (mSkillStickJoy != null)
		{
			mSkillStickJoy.OnPointerDown(eventData);
			GameObject gameObject = eventData.pointerCurrentRaycast.gameObject;
			SetStickRange(gameObject.transform.parent.parent.localPosition, index, STICK_SKILL_TYPE.NORMAL_SKILL);
		}
	}

	/// <summary>
	/// Partner skills pass 1 or 2 as the index; SetStickRange uses it to choose mFormatSkillId1 or
	/// mFormatSkillId2, not an entry of mSkillIds.
	/// </summary>
	private void OnDownSkill7(PointerEventData eventData)
	{
		if (GetPartnerRangeType(mFormatSkillId1) > 0)
		{
			if (mSkillStickJoy != null)
			{
				mSkillStickJoy.OnPointerDown(eventData);
				GameObject gameObject = eventData.pointerCurrentRaycast.gameObject;
				SetStickRange(gameObject.transform.parent.parent.localPosition, 1, STICK_SKILL_TYPE.PARTNER_SKILL);
			}
			return;
		}
		mIsCancelSkill = false;
		OnUpSkill7();
	}

	private void OnDownSkill8(PointerEventData eventData)
	{
		if (GetPartnerRangeType(mFormatSkillId2) > 0)
		{
			if (mSkillStickJoy != null)
			{
				mSkillStickJoy.OnPointerDown(eventData);
				GameObject gameObject = eventData.pointerCurrentRaycast.gameObject;
				SetStickRange(gameObject.transform.parent.parent.localPosition, 2, STICK_SKILL_TYPE.PARTNER_SKILL);
			}
			return;
		}
		mIsCancelSkill = false;
		OnUpSkill8();
	}

	private void OnDownSkill13(PointerEventData eventData)
	{
		if (GetSkillRangeType(12) > 0)
		{
			if (mSkillStickJoy != null)
			{
				SetStickState(eventData, 12);
			}
			return;
		}
		mIsCancelSkill = false;
		OnSkill13();
	}

	/// <summary>
	/// Clears mIsCancelSkill, then looks up the range type for the given kind of skill and passes
	/// it with pos to SetStickRangeInfomation. Missing skill data leaves the range unset.
	/// </summary>
	private void SetStickRange(Vector3 pos, int index, STICK_SKILL_TYPE skillType)
	{
		mIsCancelSkill = false;
		switch (skillType)
		{
		case STICK_SKILL_TYPE.ATTACK_SKILL:
		{
			SkillInfoDataItem skillInfo3 = SkillInfoData.GetSkillInfo(GetRole().mAttackId);
			if (skillInfo3 == null)
			{
				break;
			}
			SetStickRangeInfomation(skillInfo3.skillRangeType, pos);
			break;
		}
		case STICK_SKILL_TYPE.SPECIAL_SKILL:
		{
			SkillInfoDataItem skillInfo2 = SkillInfoData.GetSkillInfo(mSpecialSkillId);
			if (skillInfo2 == null)
			{
				break;
			}
			SetStickRangeInfomation(skillInfo2.skillRangeType, pos);
			break;
		}
		case STICK_SKILL_TYPE.PARTNER_SKILL:
		{
			PartnerSkill partnerSkill = null;
			// Any partner index other than 1 selects mFormatSkillId2.
			if (index == 1)
			{
				partnerSkill = PartnerSkillData.GetPartnerSkill(mFormatSkillId1);
			}
			else
			{
				partnerSkill = PartnerSkillData.GetPartnerSkill(mFormatSkillId2);
			}
			if (partnerSkill == null)
			{
				break;
			}
			SetStickRangeInfomation(partnerSkill.skillRangeType, pos);
			break;
		}
		case STICK_SKILL_TYPE.NORMAL_SKILL:
		{
			// For normal skills, index is a slot in mSkillIds, for example 12 for the
			// OnDownSkill13 button.
			long mSkillId = mSkillIds[index];
			SkillInfoDataItem skillInfo = SkillInfoData.GetSkillInfo(mSkillId);
			if (skillInfo == null)
			{
				break;
			}
			SetStickRangeInfomation(skillInfo.skillRangeType, pos);
			break;
		}
		}
	}
}
