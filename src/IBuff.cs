/*
 * IBuff is the base buff attached to a unit. CreateBuff looks up the buff config, picks a class by
 * buff type, and calls OnInit, which copies display fields from the config and starts loading the
 * buff's effects. Loaded effects arrive in LoadBuffComplete and are tracked in the BuffGo list.
 * OnUpdate counts down the remaining time, plays the action and sound once the model exists, and
 * pools effects if the unit transfigures. OnDestroy pools everything and sets mBuffId to 0, which
 * tells late load callbacks to pool their result instead of tracking it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[XLua.Hotfix]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class IBuff
{
	//buff,buff效果ID
	public long mUnitId;
	public long mBuffId;
	public BuffType mBuffType;
	
	//赋值栏
	private int lay = 0;
	//持续时间
	private float continueTime = 0;

	/// <summary>
	/// Remaining time in seconds. OnUpdate lowers it by unscaled delta time and clamps it at 0;
	/// GetTimeStr formats it.
	/// </summary>
	private float excuteTime;

	private IUnitObject unitObject;

	/// <summary>
	/// Effect instances loaded for this buff. Once they are pooled the list is set to null, and
	/// after that LoadBuffComplete no longer adds to it.
	/// </summary>
	private List<UnityEngine.GameObject> buffGo;

	private bool showUI;

	private bool head;

	private string icon;

	private string buffName;

	private string buffDesc;

	private bool showTime;

	private bool showByUnitHide;

	private int buffValue;

	/// <summary>
	/// Set when ShowAction forces the buff animation; OnDestroy uses it to decide whether to return
	/// the unit to idle.
	/// </summary>
	private bool playingAction;

	public int Lay
	{
		get
		{
			return this.lay;
		}
		set
		{
			this.lay = value;
		}
	}

	public float ContinueTime
	{
		get
		{
			return this.continueTime;
		}
		set
		{
			this.continueTime = value;
		}
	}

	public float ExcuteTime
	{
		get
		{
			return this.excuteTime;
		}
		set
		{
			this.excuteTime = value;
		}
	}

	public IUnitObject UnitObject
	{
		get
		{
			return this.unitObject;
		}
		set
		{
			this.unitObject = value;
		}
	}

	protected List<UnityEngine.GameObject> BuffGo
	{
		get
		{
			return this.buffGo;
		}
		set
		{
			this.buffGo = value;
		}
	}

	public bool mShowUI
	{
		get
		{
			return this.showUI;
		}
		set
		{
			this.showUI = value;
		}
	}

	public bool mHead
	{
		get
		{
			return this.head;
		}
		set
		{
			this.head = value;
		}
	}

	public string mIcon
	{
		get
		{
			return this.icon;
		}
		set
		{
			this.icon = value;
		}
	}

	public string BuffName
	{
		get
		{
			return this.buffName;
		}
		set
		{
			this.buffName = value;
		}
	}

	public string BuffDesc
	{
		get
		{
			return this.buffDesc;
		}
		set
		{
			this.buffDesc = value;
		}
	}

	public bool ShowTime
	{
		get
		{
			return this.showTime;
		}
		set
		{
			this.showTime = value;
		}
	}

	public bool ShowByUnitHide
	{
		get
		{
			return this.showByUnitHide;
		}
		set
		{
			this.showByUnitHide = value;
		}
	}

	public int BuffValue
	{
		get
		{
			return this.buffValue;
		}
		set
		{
			this.buffValue = value;
		}
	}

	private bool PlayingAction
	{
		get
		{
			return this.playingAction;
		}
		set
		{
			this.playingAction = value;
		}
	}

	//非引用变量ID
	public static string[] BuffProp = new string[]
		{
			"@CritAdd",
			"@AtkAdd",
			"@IntAdd",
			"@MaxHpAdd",
			"@DefAdd",
			"@Crit",
			"@Atk",
			"@Int",
			"@MaxHp",
			"@Def",
			"@CritDamage",
			"@Ang",
		};

	public BuffInfo mBuffInfo = null;

	/// <summary>
	/// Lets CheckActionPlay fire the action and sound only once per buff lifetime; OnDestroy resets
	/// it.
	/// </summary>
	private bool mActionPlayed = false;

	public virtual void OnInit(long unitId, long buffId, IUnitObject owner)
	{
		this.mUnitId = unitId;
		this.mBuffId = buffId;
		this.UnitObject = owner;
		// CreateBuff checks this lookup for null before it calls OnInit.
		this.mBuffInfo = SkillData.GetBuffInfo(this.mBuffId);
		this.mShowUI = this.mBuffInfo.mShowUI;
		this.mIcon = this.mBuffInfo.mIcon;
		this.mBuffType = this.mBuffInfo.mBuffType;
		this.mHead = this.mBuffInfo.mHeadBuff;
		this.BuffName = TextData.GetText(this.mBuffInfo.mName);
		this.BuffDesc = TextData.GetText(this.mBuffInfo.mDesc);
		// Square-bracket tags in the text data become angle-bracket tags, e.g. "[b]" becomes
		// "<b>".
		this.BuffDesc = this.BuffDesc.Replace('[', '<');
		this.BuffDesc = this.BuffDesc.Replace(']', '>');
		this.ShowTime = this.mBuffInfo.mShowTime;
		this.ShowByUnitHide = this.mBuffInfo.mShowByUnitHide;
		// The list must exist before ShowEffect runs, because LoadBuffComplete returns without
		// tracking anything while BuffGo is null.
		this.BuffGo = new List<GameObject>();
		this.ShowEffect();
	}

	/// <summary>
	/// Waits until the unit has a model, since OnInit may run before the model is loaded.
	/// </summary>
	private void CheckActionPlay()
	{
		if (this.UnitObject != null && this.UnitObject.ModelObject != null && !mActionPlayed)
		{
			this.ShowAction();
			this.PlaySound();
			mActionPlayed = true;
		}
	}

	public void Show()
	{
		this.SetValue(this.BuffValue);
	}

	/// <summary>
	/// Formats only once. "Atk +{0}" with 50 becomes "Atk +50", and later calls find no "{0}" and
	/// leave the text unchanged.
	/// </summary>
	public void SetValue(int value)
	{
		if (this.BuffDesc.Contains("{0}"))
		{
			this.BuffDesc = string.Format(this.BuffDesc, value);
		}
	}

	/// <summary>
	/// Moves each tracked effect to layer 20 when show is false and to layer 19 when it is true.
	/// </summary>
	public void Show(bool show)
	{
		int i;
		if (this.BuffGo != null)
		{
			for (i = 0; i < this.BuffGo.Count; i++)
			{
				if (this.BuffGo[i] != null)
				{
					if (show == false)
					{
						GameTools.SetLayer(this.BuffGo[i].transform, 20);
					}
					else
					{
						GameTools.SetLayer(this.BuffGo[i].transform, 19);
					}
				}
			}
		}
	}

	public string GetTimeStr()
	{
		// Rounds up for display. 2.3 s gives FloorToInt 2, plus 1, so it shows 3; a time of 0
		// shows 1.
		string timeStr = GameTools.StringBuilder(TextData.GetText("LeftTime"), GameTools.GetTimeFormatHMS(Mathf.FloorToInt(ExcuteTime) + 1));
		return timeStr;
	}

	private void ShowAction()
	{
		// Plays the configured action only outside fighting states and only once. PlayingAction is
		// set even without an animator, so the attempt is not repeated.
		if (!PlayingAction && !string.IsNullOrEmpty(this.mBuffInfo.mAction) && this.UnitObject.FSMComponent != null && this.UnitObject.FSMComponent.InNotFightingState())
		{
			if (UnitObject.AnimatorComponent != null)
			{
				this.UnitObject.AnimatorComponent.ForcePlayAction(this.mBuffInfo.mAction, true, false, 0);
			}
			PlayingAction = true;
		}
	}

	private void PlaySound()
	{
		if (this.mBuffInfo.mSound != 0)
		{
			GameSoundManager.Instance.PlayAudio(this.mBuffInfo.mSound, this.UnitObject, false, null);
		}
	}

	/// <summary>
	/// Skips when the buff is cleared (id 0) or the unit has no model. Other buff effects are
	/// stopped by this buff's weight before new ones start.
	/// </summary>
	public void ShowEffect()
	{
		if (this.mBuffId == 0)
		{
			return;
		}
		if (this.UnitObject == null || UnitObject.ModelObject == null)
		{
			return;
		}
		if (this.mBuffInfo.mEffect != string.Empty)
		{
			UnitObject.BuffComponent.StopOtherBuffEffect(this.mBuffInfo.mEffectWeight);
			string[] effects = this.mBuffInfo.mEffect.Split(new char[]
			{
				','
			});
			if (this.mBuffType == BuffType.BuffType_9)
			{
				// BuffType_9 plays one effect per layer count. With "101,102,103" and Lay 2 it
				// plays 102. Lay 0, or Lay above the entry count, plays nothing.
				if (effects.Length > 0 && effects.Length >= this.Lay && this.Lay > 0)
				{
					EffectManager.Instance.PlayEffect(this.UnitObject, GameTools.IntParse(effects[Lay - 1]), true, this.LoadBuffComplete);
				}
			}
			else
			{
				// Other types play every comma-separated effect id.
				for (int i = 0; i < effects.Length; i++)
				{
					EffectManager.Instance.PlayEffect(this.UnitObject, GameTools.IntParse(effects[i]), true, this.LoadBuffComplete);
				}
			}
		}
	}
	//播放BUff增加特效
	public void PlayBuffEffectAdd()
	{
		if (this.UnitObject != null && this.mBuffInfo != null && this.mBuffInfo.mEffectAdd != 0)
		{
			//在制造也就是单位的脚下加载
			EffectManager.Instance.PlayEffect(this.UnitObject, this.mBuffInfo.mEffectAdd, 0f, null);
		}
	}

	/// <summary>
	/// Callback for each asynchronous effect load. If the buff was destroyed meanwhile (id 0), the
	/// new object and any still-tracked ones are pooled and the list is dropped.
	/// </summary>
	private void LoadBuffComplete(GameObject go)
	{
		if (this.mBuffId == 0)
		{
			if (go != null)
			{
				GameTools.SetLayer(go.transform, 19);
				PoolManager.Instance.AddPool(go, false);
			}
			for (int i = 0; this.BuffGo != null && i < this.BuffGo.Count; i++)
			{
				if (BuffGo[i] != null)
				{
					GameTools.SetLayer(this.BuffGo[i].transform, 19);
				}
				PoolManager.Instance.AddPool(this.BuffGo[i], false);
			}
			if (this.BuffGo != null)
			{
				this.BuffGo.Clear();
			}
			this.BuffGo = null;
		}
		else
		{
			// The list was already released by DestroyBuffEffect or a transfiguration, so the
			// object is not tracked.
			if (this.BuffGo == null)
			{
				return;
			}
			BuffGo.Add(go);
			var skillEffect = go.GetComponent<ISkillEffect>();
			if (skillEffect != null && this.UnitObject != null && this.UnitObject.ModelObject != null)
			{
				skillEffect.Sender = this.UnitObject;
				if (this.UnitObject is NpcObject)
				{
					var npcItem = NpcData.GetNpcItem(UnitObject.ConfigId);
					// ScaleEffect is a percentage: 150 gives a scale of 1.5.
					float scaleFacor = npcItem.ScaleEffect / 100f;
					skillEffect.SetScale(scaleFacor);
				}
			}
			// The unit lost its model while loading, so the object is untracked and pooled right
			// away.
			if (this.UnitObject == null || this.UnitObject.ModelObject == null)
			{
				BuffGo.Remove(go);
				PoolManager.Instance.AddPool(go, false);
			}
		}
	}

	/// <summary>
	/// Order is countdown, one-time action and sound, retry of the action, then the transfiguration
	/// check.
	/// </summary>
	public virtual void OnUpdate()
	{
		ExcuteTime -= Time.unscaledDeltaTime;
		if (ExcuteTime < 0)
		{
			ExcuteTime = 0;
		}
		CheckActionPlay();
		ShowAction();
		ChechChangeResource();
	}

	//检测到了更换resource,使得boss闪动时判断buff爆了是的将光环特效给清除了
	private void ChechChangeResource()
	{
		// When the unit's TransfigurationModel property is above 0, all tracked effects are pooled
		// and the list is dropped. Effects loading later are therefore not tracked.
		if (this.UnitObject != null && UnitObject.DataObject != null && this.BuffGo != null)
		{
			long transfigurationmodel = UnitObject.DataObject.QueryPropInt64("TransfigurationModel");
			if (transfigurationmodel > 0)
			{
				for (int i = 0; i < BuffGo.Count; i++)
				{
					if (BuffGo[i] != null)
					{
						GameTools.SetLayer(BuffGo[i].transform, 19);
					}
					PoolManager.Instance.AddPool(BuffGo[i], false);
				}
				BuffGo.Clear();
				BuffGo = null;
			}
		}
	}

	//改变状态
	public virtual void UpdateState()
	{
	}

	public virtual void Excute()
	{
	}
	//销毁buff效果
	public virtual void DestroyBuffEffect(int weight)
	{
		// Clears only when this buff's weight is lower than the given weight. With its own weight
		// 1 and a given weight of 3 it clears; equal weights keep their effects.
		if (BuffGo != null && mBuffInfo.mEffectWeight < weight)
		{
			for (int i = 0; i < BuffGo.Count; i++)
			{
				if (BuffGo[i] != null)
				{
					//通过Layer的方法特效忽略移除buff的时候类似于glow这种的大特效留下
					GameTools.SetLayer(BuffGo[i].transform, 19);
				}
				PoolManager.Instance.AddPool(BuffGo[i], false);
			}
			BuffGo.Clear();
			BuffGo = null;
		}
	}

	/// <summary>
	/// Plays the destroy effect, returns the unit to idle if this buff forced an action and the
	/// unit is still alive in the buff state, pools all effects, then clears the owner, config and
	/// id. The id reset makes pending loads pool themselves and stops ShowEffect.
	/// </summary>
	public virtual void OnDestroy()
	{
		if (this.UnitObject != null)
		{
			//buff移除播放buff删除特效
			if (this.mBuffInfo.mEffectDestroy != 0)
			{
				EffectManager.Instance.PlayEffect(this.UnitObject, this.mBuffInfo.mEffectDestroy, 0, null);
			}
		}

		if (PlayingAction && this.UnitObject != null)
		{
			if (!this.UnitObject.IsDead && this.UnitObject.FSMComponent != null && this.UnitObject.FSMComponent.InState("FSMSTATE_BUFF"))
			{
				if (this.UnitObject.AnimatorComponent != null)
				{
					this.UnitObject.AnimatorComponent.ForcePlayAction(ActionDefine.Idle, true, false, 0);
				}
			}

			PlayingAction = false;
		}

		if (BuffGo != null)
		{
			for (int i = 0; i < BuffGo.Count; i++)
			{
				if (BuffGo[i] != null)
				{
					GameTools.SetLayer(BuffGo[i].transform, 19);
				}
				PoolManager.Instance.AddPool(BuffGo[i], false);
			}
			BuffGo.Clear();
			BuffGo = null;
		}
		UnitObject = null;
		mBuffInfo = null;

		mActionPlayed = false;
		mBuffId = 0;
	}

	/// <summary>
	/// Returns null when the config is missing or the type has no case here. Types 0, 5, 9, 11, 13
	/// and 14 use the base class; the listed other types get their subclass.
	/// </summary>
	public static IBuff CreateBuff(long unitId, long buffId, IUnitObject owner)
	{
		var buffInfo = SkillData.GetBuffInfo(buffId);
		if (buffInfo == null)
		{
			LogManager.Instance.LogError("buff data null:", buffId);
			return null;
		}

		IBuff buff = null;
		switch (buffInfo.mBuffType)
		{
			case BuffType.BuffType_0:
			case BuffType.BuffType_5:
			case BuffType.BuffType_9:
			case BuffType.BuffType_11:
			case BuffType.BuffType_13:
			case BuffType.BuffType_14:
				buff = new IBuff();
				break;
			case BuffType.BuffType_1:
				buff = new BuffNineChakra();
				break;
			case BuffType.BuffType_3:
				buff = new BuffDirectRevert();
				break;
			case BuffType.BuffType_4:
				buff = new BuffColorGray();
				break;
			case BuffType.BuffType_6:
				buff = new BuffFerret();
				break;
			case BuffType.BuffType_7://延时脚底出现AOE
				buff = new BuffYOffset();
				break;
			case BuffType.BuffType_8:
				buff = new BuffEffectAdd();
				break;
			case BuffType.BuffType_10://恐惧
				buff = new BuffFear();
				break;
			case BuffType.BuffType_12://石化
				buff = new BuffStone();
				break;
			case BuffType.BuffType_15://黑暗视野
				buff = new BuffBlackCamera();
				break;
			case BuffType.BuffType_16://不可见buff
				buff = new BuffRoleInvisible();
				break;
		}
		if (buff != null)
		{
			buff.OnInit(unitId, buffId, owner);
		}

		return buff;
	}
}
