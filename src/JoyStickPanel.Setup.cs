/*
 * Builds the joystick and skill-button HUD and fills it with the role's current data. The
 * constructor sets default values and empty collections. OnStart then finds every widget by its
 * path in the hierarchy and keeps them in lists and dictionaries indexed by skill slot. It then
 * runs the data setup methods directly and starts one-frame-delayed coroutines for cooldowns and
 * charge. The remaining methods deal with three things: getting off a carrier, the Skill6 cooldown
 * effect (guarded by a flag that a coroutine clears), and drawing the role's fight buffs into
 * twelve fixed slots.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DG.Tweening;
using BrilaNo.Interface;
using UnityEngine;
using UnityEngine.UI;
using XLua;

public partial class JoyStickPanel : IView
{
	/// <summary>
	/// Only sets defaults and creates empty collections; no widget lookup happens here, so every
	/// widget field stays null until OnStart runs.
	/// </summary>
	public JoyStickPanel()
	{
		this.mFormatSkillId1 = -1L;
		this.mFormatSkillId2 = -1L;
		this.mCDs = new Dictionary<int, RectTransform>();
		this.mCDDic = new Dictionary<long, CDAdepter>();
		this.mLocks = new List<Image>();
		this.mIcons = new List<ETCButton>();
		this.mEnergys = new List<Transform>();
		this.mBlanks = new List<Image>();
		this.mSkillIds = new Dictionary<int, long>();
		this.mAutoFightSkillIds = new List<long>();
		this.mSmallFightSkills = new List<ClientConstDefine.SmallFightSkillData>();
		this.mSmallFightSkillsNum = new List<Text>();
		this.mSmallFightSkillNumT = new List<Transform>();
		this.distance = 0.1f;
		this.mCanControl = true;
		// These defaults only matter before OnStart, which replaces mAllSkillCDTrick and
		// mAllSkillCDSkill with game-data values and then copies the skill value into mAllSkillCD.
		this.mAllSkillCD = 1f;
		this.mAllSkillCDTrick = 3f;
		this.mAllSkillCDSkill = 1f;
		this.mRoleBuffArr = new List<UGUIImageLoader>();
		this.mRoleBuffCDArr = new List<UGUITweenFill>();
		this.mRoleBuffLayerArr = new List<Text>();
		this.mLastPos = Vector3.zero;
		this.mAngerLock = true;
		this.mSelectSkill = -1;
		this.mResumeTime = 1.5f;
		this.mSkill7AnchoredPos = Vector2.zero;
		this.mSkill8AnchoredPos = Vector2.zero;
		this.mSkill1AnchoredPos = Vector2.zero;
		this.mSkill2AnchoredPos = Vector2.zero;
		this.mSkill3AnchoredPos = Vector2.zero;
		this.mSkillLevels = new Dictionary<long, int>();
		this.mSkill6Num = 3;
		// These strings are UI effect names; UI_ZJM_timecd_shanbi, for example, is passed to
		// UIEffectManager.GetUIEffect in SetSkill6Resume.
		this.mAttackUIEffect = "UI_ZJM_Attackbuttonclick";
		this.mSkill1UIEffect = "UI_ZJM_Skillbuttonclick";
		this.mSkill2UIEffect = "UI_ZJM_Skillbuttonclick";
		this.mSkill3UIEffect = "UI_ZJM_Skillbuttonclick";
		this.mSkill4UIEffect = "UI_ZJM_Skillbuttonclick";
		this.mSkill5UIEffect = "UI_ZJM_tishenshu_01";
		this.mSkill6UIEffect = "UI_ZJM_Skillbuttonclick";
		this.mResetCameraEffect = "UI_ZJM_buttonclick_shanbi";
		this.mSkill11UIEffect = "UI_ZJM_Skillbuttonclick";
		this.mSkill12UIEffect = "UI_ZJM_Skillbuttonclick";
		this.mSkill13UIEffect = "UI_ZJM_Skillbuttonclick";
		this.mSkillResumeUIEffect = "UI_ZJM_Dodgebuttonclick";
		this.mJumpUIEffect = "UI_ZJM_buttonclick_jump";
		this.mFastRunEffect1 = "UI_FastRun_02";
		this.mFastRunEffect2 = "UI_FastRun_01";
		this.mUI_ZJM_NuqiOn = "UI_ZJM_NuqiOn";
		this.mUI_ZJM_NuqiOn_loop = "UI_ZJM_NuqiOn_loop";
		this.UI_ZJM_timecd_shanbi = "UI_ZJM_timecd_shanbi";
		this.mSkillUIEffectDic = new Dictionary<long, GameObject>();
		this.mUIdefalutClickEffect = "UI_defalutClick_01";
		this.mMutiSkillId = new Dictionary<long, long>();
		this.mMutiIdent = SysUtils.ObjID.zero;
	}

	public override void OnPreView()
	{
		base.OnPreView();
	}

	public override void OnResume()
	{
		base.OnResume();
		this.CarryObjOperate();
	}

	public override void OnStart(params object[] args)
	{
		base.OnStart(args);
		// Five null placeholders give mSmallFightSkills the same length as the two lists built
		// below, which also get five entries (Skill1 to Skill4 plus a null fifth).
		this.mSmallFightSkills.Add(null);
		this.mSmallFightSkills.Add(null);
		this.mSmallFightSkills.Add(null);
		this.mSmallFightSkills.Add(null);
		this.mSmallFightSkills.Add(null);
		this.mJoystick = this.GetChild<ETCJoystick>("Joystick");
		this.mAttack = this.GetChild<ETCButton>("RB/RB/Attack");
		this.mSkill1 = this.GetChild<ETCButton>("RB/RB/Skill1/mask1/imgSkill1");
		// For Skill1 to Skill4, index n-1 of mSmallFightSkillNumT holds that slot's Main_BtnSkill2
		// transform, and the same index of mSmallFightSkillsNum holds the Text found under it.
		this.mSmallFightSkillNumT.Add(this.GetChild<Transform>("RB/RB/Skill1/Main_BtnSkill2"));
		this.mSmallFightSkillsNum.Add(this.mSmallFightSkillNumT[0].GetComponentInChildren<Text>());
		this.mSkill2 = this.GetChild<ETCButton>("RB/RB/Skill2/mask2/imgSkill2");
		this.mSmallFightSkillNumT.Add(this.GetChild<Transform>("RB/RB/Skill2/Main_BtnSkill2"));
		this.mSmallFightSkillsNum.Add(this.mSmallFightSkillNumT[1].GetComponentInChildren<Text>());
		this.mSkill3 = this.GetChild<ETCButton>("RB/RB/Skill3/mask3/imgSkill3");
		this.mSmallFightSkillNumT.Add(this.GetChild<Transform>("RB/RB/Skill3/Main_BtnSkill2"));
		this.mSmallFightSkillsNum.Add(this.mSmallFightSkillNumT[2].GetComponentInChildren<Text>());
		this.mSkill4 = this.GetChild<ETCButton>("RB/RB/Skill4/mask4/imgSkill4");
		this.mSmallFightSkillNumT.Add(this.GetChild<Transform>("RB/RB/Skill4/Main_BtnSkill2"));
		this.mSmallFightSkillsNum.Add(this.mSmallFightSkillNumT[3].GetComponentInChildren<Text>());
		// A null fifth entry keeps both lists aligned with the five-entry mSmallFightSkills.
		this.mSmallFightSkillNumT.Add(null);
		this.mSmallFightSkillsNum.Add(null);
		this.mSkill5 = this.GetChild<ETCButton>("RB/RB/Skill5/mask5/imgSkill5");
		this.mTSkill5CD = this.GetChild<Transform>("RB/RB/Skill5/CD");
		this.mSkill6 = this.GetChild<ETCButton>("RB/RB/Skill6/mask6/imgSkill6");
		this.mTSkill6 = this.GetChild<Transform>("RB/RB/Skill6");
		this.mSkill7 = this.GetChild<ETCButton>("RB/RB/Skill7/mask7/imgSkill7");
		this.mTSkill7 = this.GetChild<Transform>("RB/RB/Skill7");
		this.mSkill8 = this.GetChild<ETCButton>("RB/RB/Skill8/mask8/imgSkill8");
		this.mTSkill8 = this.GetChild<Transform>("RB/RB/Skill8");
		this.mSkill9 = this.GetChild<ETCButton>("RB/RB2/Skill9/mask9/imgSkill9");
		this.mTSkill9 = this.GetChild<Transform>("RB/RB2/Skill9");
		this.mSkill10 = this.GetChild<ETCButton>("RB/RB2/Skill10/mask10/imgSkill10");
		this.mTSkill10 = this.GetChild<Transform>("RB/RB2/Skill10");
		this.mSkill11 = this.GetChild<ETCButton>("RB/RB/Skill11/mask11/imgSkill11");
		this.mTSkill11 = this.GetChild<Transform>("RB/RB/Skill11");
		this.mSkill12 = this.GetChild<ETCButton>("RB/RB/Skill12/mask12/imgSkill12");
		this.mTSkill12 = this.GetChild<Transform>("RB/RB/Skill12");
		this.mSkill13 = this.GetChild<ETCButton>("RB/RB/Skill13/mask13/imgSkill13");
		this.mTSkill13 = this.GetChild<Transform>("RB/RB/Skill13");
		this.mTAttack = this.GetChild<Transform>("RB/RB/Attack");
		this.mResetCameraBtn = this.GetChild<Transform>("RB/RB/BtnResetCamera").gameObject;
		this.mJump = this.GetChild<Image>("RB/RB/Jump/mask3/imgSkill3");
		this.mThrowBtn = this.GetChild<ETCButton>("RB/RB/ThrowBtn");
		this.mTakeOff = this.GetChild<ETCButton>("RB/RB/TakeOff/mask/imgSkill");
		this.mTTakeOff = this.GetChild<Transform>("RB/RB/TakeOff");
		this.mFastRunRect = this.GetChild<RectTransform>("Joystick/Direct/jipao");
		this.mFastRunTrigger = this.GetChild<Image>("Joystick/Direct/FastRunTrigger");
		// An empty object is parented under the joystick thumb with its transform reset, so
		// anything attached to it follows the thumb; the thumb's Canvas is kept in thumpCanvas.
		this.mFastEffectGo = new GameObject();
		this.mFastEffectGo.name = "FastEffect";
		RectTransform thumb = this.GetChild<RectTransform>("Joystick/Thumb");
		this.mFastEffectGo.transform.SetParent(thumb);
		this.thumpCanvas = thumb.GetComponent<Canvas>();
		GameTools.ResetTransform(this.mFastEffectGo.transform);
		this.mJoyStickEffectGo = new GameObject();
		this.mJoyStickEffectGo.name = "JoyStickEffect";
		this.mJoyStickEffectGo.transform.SetParent(this.mJoystick.transform);
		GameTools.ResetTransform(this.mJoyStickEffectGo.transform);
		this.mSkillResume = this.GetChild<Image>("RB/RB/SkillResum");
		this.mTSkillResum = this.GetChild<Transform>("RB/RB/SkillResum");
		this.mSkillObj9 = base.transform.Find("RB/RB2/Skill9").gameObject;
		this.mSkillObj10 = base.transform.Find("RB/RB2/Skill10").gameObject;
		this.mSkill7Add = this.GetChild<Image>("RB/RB/Skill7/jiahao");
		this.mSkill8Add = this.GetChild<Image>("RB/RB/Skill8/jiahao");
		this.mTBigSkill = this.GetChild<Transform>("RB/RB/Skill4/Big");
		// Each icon sits at SkillN/maskN/imgSkillN, so parent.parent is the SkillN root; its
		// current anchoredPosition is saved in the matching mSkillNAnchoredPos field.
		this.mSkill7AnchoredPos = this.mSkill7.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition;
		this.mSkill8AnchoredPos = this.mSkill8.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition;
		this.mSkill1AnchoredPos = this.mSkill1.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition;
		this.mSkill2AnchoredPos = this.mSkill2.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition;
		this.mSkill3AnchoredPos = this.mSkill3.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition;
		this.mHigh1 = this.GetChild<Image>("RB/RB/Skill1/High");
		this.mHigh2 = this.GetChild<Image>("RB/RB/Skill2/High");
		this.mHigh3 = this.GetChild<Image>("RB/RB/Skill3/High");
		this.mHigh4 = this.GetChild<Image>("RB/RB/Skill4/High");
		this.mSmallSkill = this.GetChild<UGUIImageLoader>("LT/EnemySkillName/SmallSkill");
		this.mBigSkill1 = this.GetChild<UGUIImageLoader>("LT/EnemySkillName/UI_boss_skilltext/st/text");
		this.mBigSkill2 = this.GetChild<UGUIImageLoader>("LT/EnemySkillName/UI_boss_skilltext/st/t");
		this.mDBM = this.GetChild<RectTransform>("CC/DBM").transform;
		this.mAngerImg = this.GetChild<Image>("RB/RB/AngerMask");
		this.mAngerImgBg = this.GetChild<Image>("RB/RB/_AngerBg");
		this.mAngerIcon = this.GetChild<UGUIImageLoader>("RB/RB/_AngerBg/imgSkill11");
		this.mTrick = this.GetChild<Image>("RB/RB/Trick");
		this.mTrickBG = this.GetChild<Image>("RB/RB/Trick_di");
		this.mCDObj = this.GetChild<Transform>("RB/CD").gameObject;
		this.mCDCache = this.GetChild<RectTransform>("RB/CDCache");
		this.mAttackBg = this.GetChild<Image>("RB/RB/_AttackFram");
		this.mSkillStickJoy = this.GetChild<ETCJoystick>("RB/RB/SkillStickRange");
		// These two children are checked for null before use. When present, the skill-aim joystick
		// starts hidden and its cancel button starts inactive.
		if (this.mSkillStickJoy != null)
		{
			this.mSkillStickJoy.SetVisibleState(false);
		}
		this.mSkillStickCancel = this.GetChild<ETCButton>("RT/StickCancel");
		if (this.mSkillStickCancel != null)
		{
			this.mSkillStickCancel.gameObject.SetActive(false);
		}
		// The Trick button is hidden when the role's level is below the level required by unlock
		// entry 3.
		UnLockItemData unLockItemDataByUnLockId = UnLockData.GetUnLockItemDataByUnLockId(3);
		if (unLockItemDataByUnLockId.level > this.GetRole().Level)
		{
			this.mTrick.gameObject.SetActive(false);
		}
		this.mCdList = new Dictionary<int, GameObject>();
		this.mBanList = new List<Transform>();
		string iconPath = string.Empty;
		// Loops over slots 1 to 13. Slots 9 and 10 live under RB/RB2 and all others under RB/RB.
		// mLocks, mIcons, mBlanks and mCDs each get one entry per slot at index i-1, so they hold
		// 13 entries. mBanList skips slots 9 and 10, so its 11 indices stop matching slot numbers
		// after slot 8: index 8 is slot 11.
		for (int i = 1; i < 14; i++)
		{
			string path = "RB/RB/Skill";
			if (i >= 9 && i <= 10)
			{
				path = "RB/RB2/Skill";
			}
			// The slot index is copied into a fresh local on each pass so the async callback
			// captures that pass's value. A C# for-loop variable is shared across iterations, so
			// capturing i directly would let late callbacks see 14.
			int index = i - 1;
			UIEffectManager.GetUIEffect("UI_cooldown", delegate(GameObject effect)
			{
				// The loaded cooldown effect and its holder are both deactivated. The effect is
				// stored under the slot's zero-based index; a null result leaves that key missing
				// from mCdList.
				if (effect != null)
				{
					effect.transform.parent.gameObject.SetActive(false);
					effect.SetActive(false);
					this.mCdList[index] = effect;
				}
			}, this.GetChild<Transform>(path + i + "/UI_cooldown"), false);
			if (i < 9 || i > 10)
			{
				this.mBanList.Add(this.GetChild<Transform>(path + i + "/Ban"));
			}
			// For i = 4 the pieces are /mask4/imgSkill4, matching the explicit path
			// RB/RB/Skill4/mask4/imgSkill4 used for mSkill4 above.
			iconPath = GameTools.StringBuilder(new object[]
			{
				"/mask",
				i,
				"/imgSkill",
				i
			});
			RectTransform cdRect = this.GetChild<RectTransform>(GameTools.StringBuilder(new object[]
			{
				path,
				i,
				"/CD"
			}));
			this.mLocks.Add(this.GetChild<Image>(GameTools.StringBuilder(new object[]
			{
				path,
				i,
				"/Lock"
			})));
			this.mIcons.Add(this.GetChild<ETCButton>(GameTools.StringBuilder(new object[]
			{
				path,
				i,
				iconPath
			})));
			// Only slots 1 to 3 have an energy child, so mEnergys holds three entries at indices 0
			// to 2.
			if (i <= 3)
			{
				this.mEnergys.Add(this.GetChild<Transform>(GameTools.StringBuilder(new object[]
				{
					path,
					i,
					"/energy"
				})));
			}
			this.mBlanks.Add(this.GetChild<Image>(GameTools.StringBuilder(new object[]
			{
				path,
				i,
				"/blankSkill",
				i
			})));
			// Dictionary.Add throws on a key that already exists. A second OnStart on the same
			// instance would fail here, besides doubling every list filled in this loop.
			this.mCDs.Add(i - 1, cdRect);
		}
		this.mAttackPanel = this.GetChild<Transform>("RB/RB").gameObject;
		this.mPad = this.GetChild<ETCTouchPad>("FreeLookTouchPad");
		this.mJoyStickImage = this.GetChild<Image>("TouchJoystickPos");
		this.mJoyStickBg = this.GetChild<Image>("Joystick");
		this.mMoveDirect = this.GetChild<Transform>("Joystick/Direct");
		this.mExpProgress = this.GetChild<Image>("CB/Panel/Bg/Progress");
		this.mCanvasGroup = this.GetChild<CanvasGroup>("RB/RB");
		// Twelve buff slots, BuffItem0 to BuffItem11, each add one entry to three parallel lists;
		// OnRoleBuffChange reads all three by the same index up to 12.
		for (int j = 0; j < 12; j++)
		{
			UGUIImageLoader buffIcon = this.GetChild<UGUIImageLoader>("RB/RB/Buff/BuffItem" + j + "/_Icon");
			UGUITweenFill buffCD = this.GetChild<UGUITweenFill>("RB/RB/Buff/BuffItem" + j + "/_CD");
			Text buffLayer = this.GetChild<Text>("RB/RB/Buff/BuffItem" + j + "/_Layer");
			this.mRoleBuffArr.Add(buffIcon);
			this.mRoleBuffCDArr.Add(buffCD);
			this.mRoleBuffLayerArr.Add(buffLayer);
		}
		// The Press, Add, CountDi and Count widgets exist only for slots 9 and 10; fields ending
		// in 1 belong to Skill9 and those ending in 2 to Skill10.
		this.mPress1 = this.GetChild<Image>(GameTools.StringBuilder(new object[]
		{
			"RB/RB2/Skill",
			9,
			"/Press"
		}));
		this.mPress2 = this.GetChild<Image>(GameTools.StringBuilder(new object[]
		{
			"RB/RB2/Skill",
			10,
			"/Press"
		}));
		this.mAdd1 = this.GetChild<Image>(GameTools.StringBuilder(new object[]
		{
			"RB/RB2/Skill",
			9,
			"/Add"
		}));
		this.mAdd2 = this.GetChild<Image>(GameTools.StringBuilder(new object[]
		{
			"RB/RB2/Skill",
			10,
			"/Add"
		}));
		this.mCountDi1 = this.GetChild<Image>(GameTools.StringBuilder(new object[]
		{
			"RB/RB2/Skill",
			9,
			"/CountDi"
		}));
		this.mCountDi2 = this.GetChild<Image>(GameTools.StringBuilder(new object[]
		{
			"RB/RB2/Skill",
			10,
			"/CountDi"
		}));
		this.mCount1 = this.GetChild<Text>(GameTools.StringBuilder(new object[]
		{
			"RB/RB2/Skill",
			9,
			"/CountDi/Count"
		}));
		this.mCount2 = this.GetChild<Text>(GameTools.StringBuilder(new object[]
		{
			"RB/RB2/Skill",
			10,
			"/CountDi/Count"
		}));
		this.mBuffDesc = this.GetChild<RectTransform>("RB/RB/BuffDescBg");
		this.mBloodImage = this.GetChild<UGUITweenColor>("Blood");
		this.mBloodDeadImage = this.GetChild<UGUITweenColor>("BloodDead");
		this.mSkillJoy = this.GetChild<RectTransform>("RB/RB/SkillJoyStick");
		this.mExpRect = this.GetChild<RectTransform>("CB/Panel/Bg/Exp/Di");
		this.mExpText = this.GetChild<Text>("CB/Panel/Bg/Exp/Text");
		this.mSkill6NumTxt = this.GetChild<Text>("RB/RB/Skill6/skill6trick/Text");
		// Sets the starting visibility: the Skill5 root is hidden, the Skill6 root is shown, and
		// the fast-run trigger, fast-run marker and move-direction indicator are hidden.
		this.mSkill5.transform.parent.parent.gameObject.SetActive(false);
		this.mSkill6.transform.parent.parent.gameObject.SetActive(true);
		this.mFastRunTrigger.gameObject.SetActive(false);
		this.mFastRunRect.gameObject.SetActive(false);
		this.mMoveDirect.gameObject.SetActive(false);
		// The game-data strings are parsed as floats. mAllSkillCD starts from the skill value, not
		// the trick value.
		this.mAllSkillCDTrick = GameTools.FloatParse(GameData.GetGameData("AllSkillCDTrick"));
		this.mAllSkillCDSkill = GameTools.FloatParse(GameData.GetGameData("AllSkillCDSkill"));
		this.mAllSkillCD = this.mAllSkillCDSkill;
		// Transformation state is settled first. The data methods are then called directly with
		// null to fill the widgets, and AddEvent is only registered after this first pass.
		this.CheckLoginChangeRole();
		this.InitAttackData(null);
		this.SetSkillData();
		this.SetPartnerSkillData();
		this.OnSetRedMedicine(null);
		this.OnSetBlueMedicine(null);
		this.AddEvent();
		this.OnRoleBuffChange(null);
		this.ChangeSkillAnger(null);
		// DelaySetSkillCD and DelaySetSkillCharge are started around the stamina reads. Both wait
		// one frame, so they run after the rest of OnStart has finished.
		base.StartCoroutine(this.DelaySetSkillCD());
		this.StaminaJump = GameTools.IntParse(GameData.GetGameData("StaminaJump"));
		this.StaminaJumpTwo = GameTools.IntParse(GameData.GetGameData("StaminaJumpTwo"));
		this.StaminaFightJump = GameTools.IntParse(GameData.GetGameData("StaminaFightJump"));
		this.StaminaFightJumpTwo = GameTools.IntParse(GameData.GetGameData("StaminaFightJumpTwo"));
		base.StartCoroutine(this.DelaySetSkillCharge());
		this.OnPlayerLevelChange(null);
		this.SetCarrierSkill();
		// The anger button's icon comes from the skill matched to the role's Job and SkillGenre
		// properties; if there is no match, the icon is left as it is.
		int skillGenre = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("SkillGenre");
		int job = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Job");
		SkillAnger skillAngerInfo = SkillInfoData.GetSkillAngerInfo(job, skillGenre);
		if (skillAngerInfo != null)
		{
			long skillID = skillAngerInfo.SkillID;
			SkillInfoDataItem skillInfo = SkillInfoData.GetSkillInfo(skillID);
			this.mAngerIcon.SetImagePath(skillInfo.IconPath, null);
		}
		// The current scene's SceneType decides the panel layout. SmallBattPre and SmallBattReal
		// clear mSkillIds, open LingdangPanel and fill the Lingdang skill data; every other mode
		// only calls UpdateSkillOpentePanel(false).
		IGameScene currentScene = NetManager.Instance.GameClient.GetCurrentScene();
		this.mode = (SceneMode)currentScene.QueryPropInt("SceneType");
		if (this.mode == SceneMode.SmallBattPre || this.mode == SceneMode.SmallBattReal)
		{
			this.mSkillIds.Clear();
			GUIManager.Instance.CreateView("LingdangPanel", true);
			this.UpdateSkillOpentePanel(true);
			this.SetAllLingdangSkillData();
		}
		else
		{
			this.UpdateSkillOpentePanel(false);
		}
	}

	private void OnDownTakeOff()
	{
		this.SendGetOffCarMsg();
	}

	/// <summary>
	/// Returns silently when there is no role or no linked object with a self. Otherwise it sends
	/// custom command 483 with the int 1 followed by the linked object's Ident.
	/// </summary>
	private void SendGetOffCarMsg()
	{
		if (this.GetRole() == null)
		{
			return;
		}
		RoleObject role = this.GetRole();
		LinkNpcManager targetLinkObj = role.GetTargetLinkObj(role.Ident);
		if (targetLinkObj == null || targetLinkObj.self == null)
		{
			return;
		}
		SysUtils.VarList varList = SysUtils.VarList.GetVarList();
		varList.AddInt(1);
		varList.AddObject(targetLinkObj.self.Ident);
		GameCommand.SendCustom(483, new object[]
		{
			varList
		});
	}

	/// <summary>
	/// The role counts as carrying only when mIsCarrier is set and a linked object with a self
	/// exists. In that case the linked object's ModelId is parsed as a long to look up change-role
	/// data, which goes to OnRoleChangeResource. Otherwise the take-off button is hidden through
	/// SetTakeOffSkillImage(null).
	/// </summary>
	private void SetCarrierSkill()
	{
		if (this.GetRole() == null)
		{
			return;
		}
		RoleObject role = this.GetRole();
		LinkNpcManager targetLinkObj = role.GetTargetLinkObj(role.Ident);
		int carrying = (!role.mIsCarrier || targetLinkObj == null || targetLinkObj.self == null) ? 0 : 1;
		if (carrying != 0)
		{
			ChangeRoleData changeRoleInfo = SkillData.GetChangeRoleInfo(GameTools.LongParse(targetLinkObj.self.ModelId));
			this.OnRoleChangeResource(changeRoleInfo);
		}
		else
		{
			this.SetTakeOffSkillImage(null);
		}
	}

	/// <summary>
	/// The button is hidden when data is null or its TakeOffSkill is 0. If the skill id has no info
	/// entry, the method returns and leaves the button's visibility as it was. Otherwise the button
	/// is shown and the icon loads asynchronously into SkillIconLoadOver.
	/// </summary>
	private void SetTakeOffSkillImage(ChangeRoleData data)
	{
		if (data == null || data.TakeOffSkill == 0L)
		{
			GameTools.SafeActive(this.mTTakeOff.gameObject, false);
		}
		else
		{
			long takeOffSkill = data.TakeOffSkill;
			SkillInfoDataItem skillInfo = SkillInfoData.GetSkillInfo(takeOffSkill);
			if (skillInfo == null)
			{
				return;
			}
			GameTools.SafeActive(this.mTTakeOff.gameObject, true);
			string iconPath = skillInfo.IconPath;
			IResManager.Instance.LoadAsset(iconPath, new LoadComplete(this.SkillIconLoadOver), -3, ".png", true);
		}
	}

	/// <summary>
	/// resumeTime is in milliseconds, so 3000 becomes 3 seconds. While mSkill6CDEffectPlaying is
	/// set, further calls do nothing. The flag clears 0.6 s early (2.4 s here), so a new effect can
	/// start before the old one is destroyed.
	/// </summary>
	private void SetSkill6Resume(long resumeTime)
	{
		if (!this.mSkill6CDEffectPlaying)
		{
			float seconds = (float)resumeTime / 1000f;
			this.mSkill6CDEffectPlaying = true;
			UIEffectManager.GetUIEffect(this.UI_ZJM_timecd_shanbi, new UIEffectManager.GetUIEffectDelegate(this.LoadSkill6CDEffectComplete), this.mSkill6.transform.parent.parent, false, seconds);
			base.StartCoroutine(this.DelaySetSkill6CDEffectPlaying(seconds - 0.6f));
		}
	}

	/// <summary>
	/// obj is unboxed as a float, so the value handed to GetUIEffect must be a boxed float. The
	/// effect is destroyed after that many seconds.
	/// </summary>
	private void LoadSkill6CDEffectComplete(GameObject go, object obj)
	{
		float t = (float)obj;
		base.StartCoroutine(this.DelayDestroySkill6CDEffect(t, go));
	}

	private System.Collections.IEnumerator DelaySetSkill6CDEffectPlaying(float t)
	{
		yield return new WaitForSeconds(t);
		this.mSkill6CDEffectPlaying = false;
	}

	private System.Collections.IEnumerator DelayDestroySkill6CDEffect(float t, GameObject go)
	{
		yield return new WaitForSeconds(t);
		UIEffectManager.DestoryEffect(go);
	}

	/// <summary>
	/// A frame after setup the role's cooldowns are sent again (Role_SkillCD), now that the skill
	/// icons exist.
	/// </summary>
	private System.Collections.IEnumerator DelaySetSkillCD()
	{
		yield return null;
		this.OnVertufySkillCD(null);
	}

	/// <summary>
	/// Likewise the roll charge (Role_SkillCharge), from the role's Charge property.
	/// </summary>
	private System.Collections.IEnumerator DelaySetSkillCharge()
	{
		yield return null;
		if (this.GetRole() != null)
		{
			this.GetRole().OnChargeChange("Charge");
		}
	}

	/// <summary>
	/// A TransfigurationModel above 0 means the role is transformed, and that id (as a string) is
	/// applied as change-role data. Otherwise skills are bound from the Resource property and
	/// CreateRole_ChangeResource is dispatched with an empty string.
	/// </summary>
	private void CheckLoginChangeRole()
	{
		long value = this.GetRole().DataObject.QueryPropInt64("TransfigurationModel");
		if (value > 0L)
		{
			this.GetRole().ChangeResource = true;
			this.GetRole().SetChangeRoleData(value.ToString());
		}
		else
		{
			this.GetRole().ChangeResource = false;
			this.GetRole().BindModelSkill(this.GetRole().DataObject.QueryPropString("Resource"));
			ClientEventManager.Instance.DispatchEvent("CreateRole_ChangeResource", string.Empty);
		}
	}

	/// <summary>
	/// Each call redraws all 12 slots: every CD tween is stopped first, and slots beyond the buff
	/// count are hidden. Buffs past the twelfth are not shown. Each shown slot's parent is renamed
	/// to the buff's mUnitId. The layer text appears only when Lay is above 1 (Lay 3 shows "3", Lay
	/// 1 shows nothing). The press handler is assigned with = rather than +=, so repeated calls do
	/// not stack it.
	/// </summary>
	private void OnRoleBuffChange(object obj)
	{
		this.mBuffDesc.gameObject.SetActive(false);
		List<IBuff> allFightBuff = this.GetRole().BuffComponent.GetAllFightBuff();
		for (int i = 0; i < 12; i++)
		{
			this.mRoleBuffCDArr[i].Stop();
			if (i >= allFightBuff.Count)
			{
				this.mRoleBuffArr[i].transform.parent.gameObject.SetActive(false);
				this.mRoleBuffCDArr[i].Stop();
			}
			else
			{
				this.mRoleBuffArr[i].transform.parent.gameObject.SetActive(true);
				this.mRoleBuffArr[i].SetImagePath(ResourcesDefine.mBuffIconPath + allFightBuff[i].mIcon, null);
				if (allFightBuff[i].ShowTime)
				{
					this.mRoleBuffCDArr[i].ShowCDImage(true);
					this.mRoleBuffCDArr[i].Play(allFightBuff[i].ContinueTime, allFightBuff[i].ExcuteTime);
				}
				else
				{
					this.mRoleBuffCDArr[i].ShowCDImage(false);
				}
				this.mRoleBuffCDArr[i].transform.parent.name = allFightBuff[i].mUnitId.ToString();
				if (allFightBuff[i].Lay > 1)
				{
					Text text = this.mRoleBuffLayerArr[i];
					int lay = allFightBuff[i].Lay;
					text.text = lay.ToString();
				}
				else
				{
					this.mRoleBuffLayerArr[i].text = string.Empty;
				}
				UGUIEventListener.Get(this.mRoleBuffArr[i].gameObject).onPress = new GameObjectBoolDelegate(this.OnPressBuff);
			}
		}
	}
}
