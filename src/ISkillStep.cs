/*
 * Runs one step of a skill as a pooled object: OnInit reads the skill, step and step-param tables,
 * then each OnUpdate advances a timer that fires the scheduled sounds and camera blur toggles,
 * applies the animator speed ratio, and asks EffectManager to remove the step once the sender's
 * transform is gone. CreateSkillStep maps a step-type name to a subclass and reuses an instance
 * held by EffectManager when one exists, so OnInit must be called before OnUpdate. OnDestroy
 * resets the state and sets IsPooled, and repeated calls after that do nothing. Subclasses use
 * Shake and CheckTarget, which stores the enemies hit in mTargets and the first one in Receiver.
 * Steps with SkillCancel set and a role or player sender listen for "Skill_Cancel" and tear
 * themselves down when the event names their sender.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using SysUtils;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class ISkillStep
{
	/// <summary>
	/// Set false by OnInit and true by OnDestroy; OnDestroy returns early while it is true, so
	/// cleanup runs once per use.
	/// </summary>
	public bool IsPooled { get; set; }

	public long UUID { get; set; }

	public long SkillIndex { get; set; }

	/// <summary>
	/// Filled by CheckTarget with the enemies found in the queried shape and cleared to null in
	/// OnDestroy.
	/// </summary>
	public List<IUnitObject> mTargets { get; set; }

	public IUnitObject Sender { get; set; }

	public IUnitObject Receiver { get; set; }

	/// <summary>
	/// Reset to false in OnDestroy so a reused instance starts clean.
	/// </summary>
	public bool mNextPlayed { get; set; }

	/// <summary>
	/// Copied from the skill info in OnInit; decides whether the "Skill_Cancel" listener is
	/// registered.
	/// </summary>
	public bool SkillCancel { get; private set; }

	/// <summary>
	/// These defaults match what OnDestroy restores for mSkillId and mStep; -1 in mActionSpeedRatio
	/// means no animator speed override. mSkillAudios is created once here and only cleared
	/// afterwards, so it survives pooling.
	/// </summary>
	public ISkillStep()
	{
		this.mSkillId = -1L;
		this.mStep = 1;
		this.mSoundPos = Vector3.zero;
		this.mSkillAudios = new List<SoundCheck>();
		this.mActionSpeedRatio = -1f;
	}

	public virtual void OnInit(IUnitObject sender, long skillId, int step)
	{
		this.IsPooled = false;
		this.Sender = sender;
		this.mTime = 0f;
		this.mSkillId = skillId;
		this.mStep = step;
		this.mSkillInfo = SkillData.GetSkillInfo(this.mSkillId);
		this.SkillCancel = this.mSkillInfo.mSkillCancel;
		// step is 1-based: step 1 reads element 0 of mSkillSteps.
		int skillStepId = this.mSkillInfo.mSkillSteps[this.mStep - 1];
		this.mStepInfo = SkillData.GetSkillStepInfo(skillStepId);
		if (this.mStepInfo == null)
		{
			LogManager.Instance.LogError(new object[]
			{
				"mStepInfo null:",
				skillId
			});
			// Returning here skips the sound, blur, speed ratio and cancel setup below.
			return;
		}
		this.mSoundList = new List<ISkillStepSound>();
		// The sound field is parsed only when it contains a comma. Entries are separated by ';'
		// and each is "time,soundId"; for example "0.2,1001;0.5,1002" queues sound 1001 at 0.2 s
		// and 1002 at 0.5 s. An entry without a second field keeps the default sound id.
		if (!string.IsNullOrEmpty(this.mStepInfo.mSkillSound) && this.mStepInfo.mSkillSound.Contains(","))
		{
			string[] array = this.mStepInfo.mSkillSound.Split(new char[]
			{
				';'
			});
			for (int i = 0; i < array.Length; i++)
			{
				ISkillStepSound iskillStepSound = new ISkillStepSound();
				string[] array2 = array[i].Split(new char[]
				{
					','
				});
				iskillStepSound.time = GameTools.FloatParse(array2[0]);
				if (array2.Length > 1)
				{
					iskillStepSound.mSoundId = GameTools.IntParse(array2[1]);
				}
				this.mSoundList.Add(iskillStepSound);
			}
		}
		// Saved so OnUpdate can still play sounds at the cast position if Sender becomes null.
		this.mSoundPos = sender.Position;
		this.mStepParamInfo = SkillData.GetSkillStepParamInfo(this.mStepInfo.mSkillStepParamId);
		if (this.mStepParamInfo == null)
		{
			LogManager.Instance.LogError(new object[]
			{
				GameTools.StringBuilder(new object[]
				{
					"ParseSkillStepParamsXML data is null. skillId is :",
					skillId,
					" mSkillStepParamId :",
					this.mStepInfo.mSkillStepParamId
				})
			});
		}
		else
		{
			// If the param info is missing, mActionSpeedRatio keeps the value it already had.
			this.mActionSpeedRatio = this.mStepParamInfo.mActionSpeedRatio;
		}
		this.mBlursList = new List<CameraBlurInfo>();
		// BlurTime holds "start,end" pairs separated by ';'. Each pair becomes an on entry and an
		// off entry. For example "0.3,0.8;1.2,1.5" gives on at 0.3, off at 0.8, on at 1.2 and off
		// at 1.5. Empty segments such as a trailing ';' are skipped.
		if (this.mStepParamInfo != null && this.mStepParamInfo.BlurTime != string.Empty)
		{
			string[] array3 = this.mStepParamInfo.BlurTime.Split(new char[]
			{
				';'
			});
			for (int j = 0; j < array3.Length; j++)
			{
				if (array3[j] != string.Empty)
				{
					CameraBlurInfo cameraBlurInfo = new CameraBlurInfo();
					CameraBlurInfo cameraBlurInfo2 = new CameraBlurInfo();
					string[] array4 = array3[j].Split(new char[]
					{
						','
					});
					cameraBlurInfo.mStart = true;
					cameraBlurInfo.mTime = GameTools.FloatParse(array4[0]);
					cameraBlurInfo2.mStart = false;
					cameraBlurInfo2.mTime = GameTools.FloatParse(array4[1]);
					this.mBlursList.Add(cameraBlurInfo);
					this.mBlursList.Add(cameraBlurInfo2);
				}
			}
		}
		// The first entry moves into mCurrentBlur so that PlayBlur compares only one pending time
		// per frame. The list keeps the rest in order.
		if (this.mBlursList.Count >= 1)
		{
			this.mCurrentBlur = this.mBlursList[0];
			this.mBlursList.RemoveAt(0);
		}
		// The listener is removed again in OnDestroy.
		if (this.SkillCancel && (this.Sender is RoleObject || this.Sender is PlayerObject))
		{
			ClientEventManager.Instance.AddEventListener("Skill_Cancel", new ObjectDelegate(this.OnSkillCancel));
		}
	}

	/// <summary>
	/// obj is the ObjID of the unit whose skill was cancelled, and events for other units are
	/// ignored. For a RoleObject sender it sends custom command 201 carrying SkillIndex. It then
	/// returns every loaded step audio to the sound pool before removing the step.
	/// </summary>
	private void OnSkillCancel(object obj)
	{
		ObjID objID = (ObjID)obj;
		if (this.Sender != null && this.Sender.Ident == objID)
		{
			if (this.Sender is RoleObject)
			{
				VarList varList = VarList.GetVarList();
				varList.AddInt64(this.SkillIndex);
				GameCommand.SendCustom(201, new object[]
				{
					varList
				});
			}
			if (this.mSkillAudios.Count > 0)
			{
				for (int i = 0; i < this.mSkillAudios.Count; i++)
				{
					GameSoundManager.Instance.AddPool(this.mSkillAudios[i], true);
				}
				this.mSkillAudios.Clear();
			}
			EffectManager.Instance.RemoveSkillStep(this);
		}
	}

	public virtual void OnStateChange()
	{
	}

	/// <summary>
	/// mTime counts seconds since OnInit. The speed ratio is applied again every frame while it is
	/// not -1. Only the head of mSoundList is checked, so at most one sound starts per frame, and
	/// it needs mTime strictly past its time. Entries must be listed in ascending time: one at 0.5
	/// before one at 0.2 holds the second back until 0.5.
	/// </summary>
	public virtual void OnUpdate()
	{
		this.mTime += Time.deltaTime;
		if (this.mActionSpeedRatio != -1f && this.Sender != null && this.Sender.AnimatorComponent != null)
		{
			this.Sender.AnimatorComponent.SkillAnimatorSpeed = this.mActionSpeedRatio;
		}
		if (this.mSoundList != null && this.mSoundList.Count > 0)
		{
			ISkillStepSound iskillStepSound = this.mSoundList[0];
			if (this.mTime > iskillStepSound.time)
			{
				if (this.Sender != null)
				{
					// Playing on the sender attaches the sound to the unit; LoadAudioComplete
					// records the loaded object.
					GameSoundManager.Instance.PlayAudio(iskillStepSound.mSoundId, this.Sender, false, new GameObjectDelegate(this.LoadAudioComplete));
				}
				else
				{
					GameSoundManager.Instance.PlayAudio(iskillStepSound.mSoundId, this.mSoundPos, false, new GameObjectDelegate(this.LoadAudioComplete));
				}
				this.mSoundList.RemoveAt(0);
			}
		}
		this.PlayBlur();
		// The step removes itself once its sender is gone or no longer has a transform.
		if (this.Sender == null || this.Sender.Transform == null)
		{
			EffectManager.Instance.RemoveSkillStep(this);
		}
	}

	/// <summary>
	/// Collects SoundCheck components so OnSkillCancel can return them to the pool.
	/// </summary>
	private void LoadAudioComplete(GameObject go)
	{
		this.mSkillAudios.Add(go.GetComponent<SoundCheck>());
	}

	/// <summary>
	/// Fires at most one blur toggle per frame, then moves to the next pending entry, so toggles
	/// keep the order they were parsed in.
	/// </summary>
	private void PlayBlur()
	{
		if (this.mCurrentBlur != null && this.mTime >= this.mCurrentBlur.mTime)
		{
			if (this.mCurrentBlur.mStart)
			{
				CameraManager.Instance.CameraBlur(true);
			}
			else
			{
				CameraManager.Instance.CameraBlur(false);
			}
			this.CheckNextBlur();
		}
	}

	/// <summary>
	/// Pops the next pending toggle. A null mCurrentBlur stops PlayBlur from doing anything more.
	/// </summary>
	private void CheckNextBlur()
	{
		if (this.mBlursList.Count > 0)
		{
			this.mCurrentBlur = this.mBlursList[0];
			this.mBlursList.RemoveAt(0);
			return;
		}
		this.mCurrentBlur = null;
	}

	/// <summary>
	/// The IsPooled guard makes a second call a no-op, which matters because both OnSkillCancel and
	/// OnUpdate can trigger removal.
	/// </summary>
	public virtual void OnDestroy()
	{
		if (this.IsPooled)
		{
			return;
		}
		CameraManager.Instance.ResumeFocus();
		if (this.mSkillAudios.Count > 0)
		{
			this.mSkillAudios.Clear();
		}
		// A pending off entry means the blur was switched on and not yet off, so it is switched
		// off here so it does not stay on.
		if (this.mCurrentBlur != null && !this.mCurrentBlur.mStart)
		{
			CameraManager.Instance.CameraBlur(false);
		}
		this.IsPooled = true;
		this.mTargets = null;
		this.mBlursList = null;
		this.mCurrentBlur = null;
		this.Sender = null;
		this.Receiver = null;
		this.mNextPlayed = false;
		this.mSkillInfo = null;
		this.mStepInfo = null;
		this.mStepParamInfo = null;
		this.mTime = 0f;
		this.mSkillId = -1L;
		this.mStep = 1;
		this.mSoundList = null;
		// Removal uses a new delegate. C# delegate equality compares the target and the method, so
		// this matches the one added in OnInit.
		ClientEventManager.Instance.RemoveEventListener("Skill_Cancel", new ObjectDelegate(this.OnSkillCancel));
	}

	protected void Focus()
	{
	}

	protected void PlayAudio()
	{
	}

	/// <summary>
	/// Looks up the shake config by id and passes all its fields to the camera shake. An unknown id
	/// does nothing.
	/// </summary>
	protected void Shake(int shakeId)
	{
		CameraShakeInfo cameraShakeInfo = SkillData.GetCameraShakeInfo(shakeId);
		if (cameraShakeInfo == null)
		{
			return;
		}
		_CameraShake.instance.DoShake(cameraShakeInfo.mNumofShakes, cameraShakeInfo.mShakeAmount, cameraShakeInfo.mRotationAmount, cameraShakeInfo.mDistance, cameraShakeInfo.mSpeed, cameraShakeInfo.mDecay, cameraShakeInfo.mGuiShakeModifier, cameraShakeInfo.mMultiplyByTimeScale, cameraShakeInfo.mPingpong);
	}

	/// <summary>
	/// Chooses a query by hit type. HitShapeParam2 is the radius, or the height for Rect.
	/// HitShapeParam3 is the sector angle or the rect width, and HitShapeParam1 is the inner radius
	/// for CircleTarget. Rect ignores pos. A hit type not listed leaves mTargets as it was. Returns
	/// true and sets Receiver to the first target when at least one is found.
	/// </summary>
	protected bool CheckTarget(Vector3 pos, int rangeId)
	{
		SkillRangeInfo skillRangeInfo = SkillData.GetSkillRangeInfo(rangeId);
		if (skillRangeInfo == null)
		{
			LogManager.Instance.LogError(new object[]
			{
				"skill range null:",
				rangeId
			});
			return false;
		}
		float radius = 0f;
		float degree = 0f;
		if (skillRangeInfo.mHitType == SkillRangeType.SkillRangeType_CircleGround)
		{
			radius = GameTools.FloatParse(skillRangeInfo.HitShapeParam2);
			this.mTargets = UnitObjectManager.Instance.GetEnemysInCircle(this.Sender, pos, this.Sender.Transform.forward, radius, 0f, true);
		}
		else if (skillRangeInfo.mHitType == SkillRangeType.SkillRangeType_Sector)
		{
			radius = GameTools.FloatParse(skillRangeInfo.HitShapeParam2);
			degree = GameTools.FloatParse(skillRangeInfo.HitShapeParam3);
			this.mTargets = UnitObjectManager.Instance.GetEnemysInSector(this.Sender, pos, this.Sender.Transform.forward, radius, degree);
		}
		else if (skillRangeInfo.mHitType == SkillRangeType.SkillRangeType_CircleTarget)
		{
			float innerRadius = GameTools.FloatParse(skillRangeInfo.HitShapeParam1);
			// An inner radius of 0 queries a full circle. Otherwise it queries a ring: Param1 "2"
			// and Param2 "5" select enemies between 2 and 5 units from pos.
			if (innerRadius == 0f)
			{
				radius = GameTools.FloatParse(skillRangeInfo.HitShapeParam2);
				this.mTargets = UnitObjectManager.Instance.GetEnemysInCircle(this.Sender, pos, this.Sender.Transform.forward, radius, 0f, true);
			}
			else
			{
				radius = GameTools.FloatParse(skillRangeInfo.HitShapeParam2);
				this.mTargets = UnitObjectManager.Instance.GetEnemysInRing(this.Sender, pos, this.Sender.Transform.forward, innerRadius, radius, 0f);
			}
		}
		else if (skillRangeInfo.mHitType == SkillRangeType.SkillRangeType_CircleBall)
		{
			radius = GameTools.FloatParse(skillRangeInfo.HitShapeParam2);
			this.mTargets = UnitObjectManager.Instance.GetEnemysInBall(this.Sender, pos, this.Sender.Transform.forward, radius, 0f);
		}
		else if (skillRangeInfo.mHitType == SkillRangeType.SkillRangeType_CircleHit)
		{
			radius = GameTools.FloatParse(skillRangeInfo.HitShapeParam2);
			this.mTargets = UnitObjectManager.Instance.GetEnemysInBall(this.Sender, pos, this.Sender.Transform.forward, radius, 0f);
		}
		else if (skillRangeInfo.mHitType == SkillRangeType.SkillRangeType_Rect)
		{
			float width = GameTools.FloatParse(skillRangeInfo.HitShapeParam3);
			float height = GameTools.FloatParse(skillRangeInfo.HitShapeParam2);
			this.mTargets = UnitObjectManager.Instance.GetEnemysInRect(this.Sender, this.Sender.Transform.forward, width, height);
			LogManager.Instance.LogFight(new object[]
			{
				width,
				"  ",
				height,
				" ",
				this.mTargets.Count
			});
		}
		if (this.mTargets == null || this.mTargets.Count < 1)
		{
			return false;
		}
		this.Receiver = this.mTargets[0];
		return true;
	}

	/// <summary>
	/// Maps a step-type name to its subclass and takes a pooled instance from EffectManager when it
	/// has one, otherwise creating a new one. An unknown name returns null. The caller must still
	/// call OnInit on the result.
	/// </summary>
	public static ISkillStep CreateSkillStep(string sst, string skillId, int step)
	{
		ISkillStep result = null;
		Type type = null;
		switch (sst)
		{
		case "Skill_Parabola":
			type = typeof(Common_Skill_Parabola);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Skill_Parabola();
			}
			break;
		case "Skill_Remote1":
			type = typeof(Common_Skill_Remote1);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Skill_Remote1();
			}
			break;
		case "Skill_Remote2":
			type = typeof(Common_Skill_Remote2);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Skill_Remote2();
			}
			break;
		case "Skill_Remote3":
			type = typeof(Common_Skill_Remote3);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Skill_Remote3();
			}
			break;
		case "Skill_Remote4":
			type = typeof(Common_Skill_Remote4_Step_1);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Skill_Remote4_Step_1();
			}
			break;
		case "Skill_Remote5":
			type = typeof(Common_Skill_Remote5_Step_1);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Skill_Remote5_Step_1();
			}
			break;
		case "Attack_Dash":
			type = typeof(Common_Attak_Dash);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Attak_Dash();
			}
			break;
		case "Skill_AOE1":
			type = typeof(Common_Skill_AOE1);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Skill_AOE1();
			}
			break;
		case "Skill_DynamicAOE":
			type = typeof(Common_Skill_DyanmicAOE);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Skill_DyanmicAOE();
			}
			break;
		case "Skill_MutiAOE":
			type = typeof(Common_Skill_MutiAOE);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Skill_MutiAOE();
			}
			break;
		case "Skill_TargetAOE1":
			type = typeof(Common_Skill_TargetAOE1);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Skill_TargetAOE1();
			}
			break;
		case "Skill_MutiTargetAOE1":
			type = typeof(Common_Skill_MutiTargetAOE1);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Skill_MutiTargetAOE1();
			}
			break;
		case "Skill_MutiDirection":
			type = typeof(Common_Skill_MutiDirection);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Skill_MutiDirection();
			}
			break;
		case "Skill_MutiPositionAOE":
			type = typeof(Common_Skill_MutiPositionAOE);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Skill_MutiPositionAOE();
			}
			break;
		case "Skill_MutiPositionFlyAOE":
			type = typeof(Common_Skill_MutiPositionFlyAOE);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Common_Skill_MutiPositionFlyAOE();
			}
			break;
		case "Mingren_Swordhand":
			type = typeof(Mingren_Swordhand_Step_1);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Mingren_Swordhand_Step_1();
			}
			break;
		case "Mingren_Spiralpill":
			type = typeof(Mingren_Spiralpill_Step_1);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Mingren_Spiralpill_Step_1();
			}
			break;
		case "Mingren_DYSpiralpill":
			type = typeof(Mingren_DYSpiralpill_Step_1);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Mingren_DYSpiralpill_Step_1();
			}
			break;
		case "Mingren_SAvatar":
			type = typeof(Mingren_SAvatar_Step_1);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Mingren_SAvatar_Step_1();
			}
			break;
		case "Mingren_Stunt":
			type = typeof(Mingren_Stunt_Step_1);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new Mingren_Stunt_Step_1();
			}
			break;
		case "RoleSkill_Rotate":
			type = typeof(RoleSkill_BrokenWater_Step_1);
			if (EffectManager.Instance.HasSkillStep(type))
			{
				result = EffectManager.Instance.GetSkillStep(type);
			}
			else
			{
				result = new RoleSkill_BrokenWater_Step_1();
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Skill table row loaded in OnInit and set to null in OnDestroy.
	/// </summary>
	protected SkillInfo mSkillInfo;

	protected SkillStepInfo mStepInfo;

	protected SkillStepParamInfo mStepParamInfo;

	/// <summary>
	/// Elapsed seconds, compared against the sound and blur times.
	/// </summary>
	protected float mTime;

	/// <summary>
	/// -1 while the instance is idle in the pool.
	/// </summary>
	protected long mSkillId;

	/// <summary>
	/// 1-based index of this step within the skill's step list.
	/// </summary>
	protected int mStep;

	/// <summary>
	/// Blur toggles still waiting after mCurrentBlur, in parse order.
	/// </summary>
	private List<CameraBlurInfo> mBlursList;

	private CameraBlurInfo mCurrentBlur;

	/// <summary>
	/// Sounds still waiting to play, with the head checked each frame.
	/// </summary>
	private List<ISkillStepSound> mSoundList;

	private Vector3 mSoundPos;

	/// <summary>
	/// Audio objects loaded for this step, kept for pooling on cancel.
	/// </summary>
	private List<SoundCheck> mSkillAudios;

	/// <summary>
	/// Animator speed for the sender; -1 means it is left unchanged.
	/// </summary>
	private float mActionSpeedRatio;
}
