/*
 * Receives Animator events and direct calls for a character model, and uses them to play sounds,
 * switch animator states, spawn pooled effects and fade in a material's _Alpha. Effects created
 * through EffectManager callbacks are collected in two static lists. DestroyEffect and
 * DestroyLongEffect hand those objects back to PoolManager, and OnDisable calls both. Most
 * handlers return at once when mIsCG is true. Update advances the fade that OnPartnerWYEffect
 * starts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class AnimatorRecieverComponent : MonoBehaviour
{
	/// <summary>
	/// Static, so it is shared by every instance: DestroyEffect on any component pools the effects
	/// spawned by all of them.
	/// </summary>
	public static List<GameObject> mEffectList = new List<GameObject>();
	public static List<GameObject> mLongEffectList = new List<GameObject>();
	public VoidDelegate mStartCallBack;
	public VoidDelegate mEndCallBack;
	public Animator mAnimator;
	public GameObject mLongEffect;
	public int mBindPoint;
	public bool mIsCG;

	/// <summary>
	/// Maps "min_max" roll-range keys to sound ids, and is rebuilt on each
	/// OnIVewAnimatorRandomSound call.
	/// </summary>
	private Dictionary<string, int> randomSoundDic = new Dictionary<string, int>();

	private SkinnedMeshRenderer mSmr;
	private Material mWeiyi_mat;
	private bool mWeiyi_Playing;
	/// <summary>
	/// Added once per frame, so a fade starting from 0 reaches its 0.25 cap after 25 frames.
	/// </summary>
	private float mWeiyi_Speed = 0.01f;
	private float mWeiyi_Alpha;

	private void Awake()
	{
		// Falls back to a child Animator, and mAnimator may stay null, which PlayAction and
		// ForcePlayAction check for.
		mAnimator = GetComponent<Animator>();
		if (mAnimator == null)
		{
			mAnimator = GetComponentInChildren<Animator>();
			if (mAnimator == null)
			{
				return;
			}
		}
	}

	private void OnDisable()
	{
		// Returns spawned effects to the pool when the object is disabled; while mIsCG is true
		// both destroy calls do nothing.
		DestroyEffect();
		DestroyLongEffect();
	}

	public void OnIdleEvent()
	{
		
	}

	public void OnIdleEventIndex()
	{
	}

	public void OnNormalIdleEvent()
	{
		
	}

	// 角色随机音效
	public void OnIVewAnimatorRandomSound(string param)
	{
		// param holds ';'-separated entries of "min,max,soundId", and each entry needs at least
		// three comma fields; for a duplicate range the first sound id is kept.
		randomSoundDic.Clear();
		if (string.IsNullOrEmpty(param))
		{
			return;
		}
		var paramArray = param.Split(';');
		for (int i = 0; i < paramArray.Length; i++)
		{
			var childArray = paramArray[i].Split(',');
			var key = GameTools.StringBuilder(childArray[0], "_", childArray[1]);
			var value = GameTools.IntParse(childArray[2]);
			if (!randomSoundDic.ContainsKey(key))
			{
				randomSoundDic.Add(key, value);
			}
		}

		//随机数
		int nIndex = UnityEngine.Random.Range(0, 100);
		// The roll in 0..99 plays the sound of a range with min inclusive and max exclusive that
		// contains it, e.g. "0,30,101;30,100,102" with roll 45 plays 102; if no range matches,
		// nothing plays.
		foreach (KeyValuePair<string, int> data in randomSoundDic)
		{
			var strKey = data.Key;
			var strKeyArr = strKey.Split('_');
			int nMin = GameTools.IntParse(strKeyArr[0]);
			int nMax = GameTools.IntParse(strKeyArr[1]);
			if (nIndex >= nMin && nIndex < nMax)
			{
				GameSoundManager.Instance.PlayAudio(data.Value, null);
				break;
			}
		}
	}

	// 角色随机反应
	public void OnAnimatorRandomSound(string param)
	{

	}

	//主动技能作用期间
	public void OnTrapStartEvent()
	{
		if (mStartCallBack != null)
		{
			mStartCallBack();
		}
	}

	//行为限制结束
	public void OnTrapEndEvent()
	{
		if (mEndCallBack != null)
		{
			mEndCallBack();
		}
	}

	//角色出生音效
	public void OnPartnerBornSound(int sound)
	{
		if (mIsCG)
		{
			return;
		}
		// While CheckInfoPanel is shown, the sound plays only when CheckInfoPartnerViewPanel is
		// also shown; otherwise it always plays.
		if (GUIManager.Instance.InShow("CheckInfoPanel"))
		{
			if (GUIManager.Instance.InShow("CheckInfoPartnerViewPanel"))
			{
				GameSoundManager.Instance.PlayAudio(sound, null);
			}
		}
		else
		{
			GameSoundManager.Instance.PlayAudio(sound, null);
		}
	}

	//角色后置音效
	public void OnAnimatorSound(int sound)
	{
		if (mIsCG)
		{
			return;
		}
		GameSoundManager.Instance.PlayAudio(sound, null);
	}

	//角色动作绑定音效
	public void OnAnimatorSound3D(int sound)
	{
		if (mIsCG)
		{
			return;
		}
		// Plays the sound at the model's world position rather than with a null position.
		GameSoundManager.Instance.PlayAudio(sound, this.gameObject.transform.position);
	}

	//镜头播放完成事件
	void CutsceneFinished(System.Object obj)
	{

	}

	//是否为某个动作
	public bool IsAnimName(string actionName)
	{
		if (mAnimator == null)
		{
			// This lazy lookup checks only this object, not its children as Awake does.
			mAnimator = GetComponent<Animator>();
		}
		// Only base layer 0 is checked.
		var animatorinfo = mAnimator.GetCurrentAnimatorStateInfo(0);
		var reault = animatorinfo.IsName(actionName);
		return reault;
	}

	//强制播放动作
	public void ForcePlayAction(string actionName)
	{
		if (mIsCG)
		{
			return;
		}
		if (mAnimator == null)
		{
			return;
		}
		if (string.IsNullOrEmpty(actionName))
		{
			return;
		}
		// A forced action only interrupts the Idle state, and any other current state keeps
		// playing.
		if (!IsAnimName("Idle"))
		{
			return;
		}
		// Clears the short effects of the previous action before switching state.
		DestroyEffect();
		mAnimator.Play(actionName);
	}

	//播放动作
	public void PlayAction(string actionName)
	{
		if (mIsCG)
		{
			return;
		}
		if (mAnimator == null)
		{
			return;
		}
		if (string.IsNullOrEmpty(actionName))
		{
			return;
		}
		DestroyEffect();
		mAnimator.Play(actionName);
	}

	//播放动作作用特效
	public void PlayEffectById(int effectId)
	{
		if (mIsCG)
		{
			return;
		}
		// The callback records the instance in the shared list and moves every transform in its
		// hierarchy onto the ModelView layer; the fourth argument is false here and true in the
		// long-effect variants.
		EffectManager.Instance.PlayEffect(this.transform.position, effectId, this.transform, false, (GameObject go) =>
		{
			mEffectList.Add(go);
			var trans = go.GetComponentsInChildren<Transform>();
			foreach (var t in trans)
			{
				t.gameObject.layer = LayerMask.NameToLayer("ModelView");
			}
		});
	}

	//播放动作作用特效
	public void PlayEffect(string effectStr)
	{
		if (mIsCG)
		{
			return;
		}
		DestroyEffect();
		// effectStr is a comma-separated id list, e.g. "12,15" spawns two effects after the old
		// ones are pooled.
		var arr = effectStr.Split(',');
		for (var i = 0; i < arr.Length; ++i)
		{
			var effectId = GameTools.IntParse(arr[i]);
			PlayEffectById(effectId);
		}
	}

	//播放动作作用特效
	public void PlayEffectById2(int effectId)
	{
		if (mIsCG)
		{
			return;
		}
		EffectManager.Instance.PlayEffect(this.transform.position, effectId, this.transform, false, (GameObject go) =>
		{
			mEffectList.Add(go);
			var trans = go.GetComponentsInChildren<Transform>();
			foreach (var t in trans)
			{
				// Uses the Effect layer, and this layer is the only difference from
				// PlayEffectById.
				t.gameObject.layer = LayerMask.NameToLayer("Effect");
			}
		});
	}

	//播放动作作用特效
	public void PlayEffect2(string effectStr)
	{
		if (mIsCG)
		{
			return;
		}
		DestroyEffect();
		var arr = effectStr.Split(',');
		for (var i = 0; i < arr.Length; ++i)
		{
			var effectId = GameTools.IntParse(arr[i]);
			PlayEffectById2(effectId);
		}
	}

	//按照设备效果质量播放动作特效
	public void PlayDeviceEffectById(int effectId)
	{
		if (mIsCG)
		{
			return;
		}
		// Same as PlayEffectById but goes through PlayEffectDeviceQuality.
		EffectManager.Instance.PlayEffectDeviceQuality(this.transform.position, effectId, this.transform, false,
				(GameObject go) =>
				{
					mEffectList.Add(go);
					var trans = go.GetComponentsInChildren<Transform>();
					foreach (var t in trans)
					{
						t.gameObject.layer = LayerMask.NameToLayer("ModelView");
					}
				});
	}

	//按照设备效果质量播放动作特效
	public void PlayDeviceEffect(string effectStr)
	{
		if (mIsCG)
		{
			return;
		}
		DestroyEffect();
		var arr = effectStr.Split(',');
		for (var i = 0; i < arr.Length; ++i)
		{
			var effectId = GameTools.IntParse(arr[i]);
			PlayDeviceEffectById(effectId);
		}
	}

	//销毁动作特效(在OnDisable销毁)
	public void DestroyEffect()
	{
		if (mIsCG)
		{
			return;
		}
		// Each object is pooled once, and the list is then cleared so a later call cannot pool it
		// again.
		for (int i = 0; i < mEffectList.Count; i++)
		{
			PoolManager.Instance.AddPool(mEffectList[i]);
		}
		mEffectList.Clear();
	}

	//播放动作作用长特效
	public void PlayLongEffectById(int effectId)
	{
		if (mIsCG)
		{
			return;
		}
		EffectManager.Instance.PlayEffect(this.transform.position, effectId, this.transform, true, (GameObject go) =>
		{
			mLongEffectList.Add(go);
			var trans = go.GetComponentsInChildren<Transform>();
			foreach (var t in trans)
			{
				t.gameObject.layer = LayerMask.NameToLayer("ModelView");
			}
		});
	}

	//播放动作作用长特效
	public void PlayLongEffect(string effectStr)
	{
		if (mIsCG)
		{
			return;
		}
		// While any long effect from any instance is still listed, a new request is ignored.
		if (mLongEffectList.Count > 0)
		{
			return;
		}
		DestroyLongEffect();
		var arr = effectStr.Split(',');
		for (var i = 0; i < arr.Length; ++i)
		{
			var effectId = GameTools.IntParse(arr[i]);
			PlayLongEffectById(effectId);
		}
	}

	//按照设备效果质量播放动作长特效
	public void PlayDeviceLongEffectById(int effectId)
	{
		if (mIsCG)
		{
			return;
		}
		EffectManager.Instance.PlayEffectDeviceQuality(this.transform.position, effectId, this.transform, true,
				(GameObject go) =>
				{
					mLongEffectList.Add(go);
					var trans = go.GetComponentsInChildren<Transform>();
					foreach (var t in trans)
					{
						t.gameObject.layer = LayerMask.NameToLayer("ModelView");
					}
				});
	}

	//按照设备效果质量播放动作长特效
	public void PlayDeviceLongEffect(string effectStr)
	{
		if (mIsCG)
		{
			return;
		}
		// Unlike PlayLongEffect, this replaces any existing long effects instead of being blocked
		// by them.
		DestroyLongEffect();
		var arr = effectStr.Split(',');
		for (var i = 0; i < arr.Length; ++i)
		{
			var effectId = GameTools.IntParse(arr[i]);
			PlayDeviceLongEffectById(effectId);
		}
	}

	//销毁动作长特效(在OnDisable销毁)
	public void DestroyLongEffect()
	{
		if (mIsCG)
		{
			return;
		}
		for (int i = 0; i < mLongEffectList.Count; i++)
		{
			PoolManager.Instance.AddPool(mLongEffectList[i]);
		}
		mLongEffectList.Clear();
	}

	//角色外衣特效
	public void OnPartnerWYEffect()
	{
		if (mIsCG)
		{
			return;
		}
		// Restarts the fade by writing alpha 0 before playback resumes, so it starts from
		// transparent.
		mWeiyi_Playing = false;
		mWeiyi_Alpha = 0;
		if (mWeiyi_mat != null)
		{
			mWeiyi_mat.SetFloat("_Alpha", mWeiyi_Alpha);
		}
		// The lookup runs only once because mSmr is cached; if no shader name contains "Waiyi",
		// mWeiyi_mat stays null and Update never fades.
		if (mSmr == null)
		{
			mSmr = GetComponentInChildren<SkinnedMeshRenderer>();
			var mats = mSmr.materials;
			for (int i = 0; i < mats.Length; i++)
			{
				if (mats[i].shader.name.Contains("Waiyi"))
				{
					mWeiyi_mat = mats[i];
					break;
				}
			}
		}
		mWeiyi_Playing = true;
	}

	private void Update()
	{
		if (mIsCG)
		{
			return;
		}
		if (mWeiyi_Playing && mWeiyi_mat != null)
		{
			// Ramps alpha up each frame, then clamps it at 0.25 and stops playback.
			mWeiyi_Alpha += mWeiyi_Speed;
			if (mWeiyi_Alpha >= 0.25f)
			{
				mWeiyi_Alpha = 0.25f;
				mWeiyi_Playing = false;
			}
			mWeiyi_mat.SetFloat("_Alpha", mWeiyi_Alpha);
		}
	}

	//角色箭头校正事件
	public void OnArrowJZEvent(string actionName)
	{

	}

	//角色隐藏武器显示事件
	public void OnHideWeaponEvent()
	{

	}

	//角色模型隐藏结束
	public void OnAnimatorModelInvisiableEndEvent()
	{

	}
}
