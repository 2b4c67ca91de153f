/*
 * Drives the overhead display that follows a character: name label, HP and shield bars, MP and
 * will bars, title, PK badge, guild and adversary marks, war-team icon, revive button, emoji,
 * emoticon and speech bubbles, and a gather counter. Awake caches every child component by
 * hierarchy path, and InitHUD fills them from the owner's data object. ReBuildName is the hub: it
 * recomputes the name markup and HP-bar styling from the HUD type, scene and PK data, and
 * refreshes the side icons. UpdateHudText then lays out the name and title from the result, so it
 * must run after ReBuildName. Update polls HP and will every frame and hides the emoji panel.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using BrilaNo.Interface;
using System.Collections.Generic;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class HUDRole : HUD
{
	/// <summary>
	/// Fill image of the HP bar; its fillAmount is the HP fraction, and Update keeps it in step
	/// with the data object.
	/// </summary>
	private Image mHpRenderer;

	/// <summary>
	/// Shield1 is used when shield plus HP fits within max HP, and is filled to their combined
	/// fraction so it shows past the HP fill.
	/// </summary>
	private Image mShield1;

	/// <summary>
	/// Shield2 is used when shield plus HP exceeds max HP, and is filled to the shield's own
	/// fraction.
	/// </summary>
	private Image mShield2;

	private Text mTextMesh;

	private RectTransform mTextRectTransform;

	private Image mMpBg;

	private Image mMp;

	private Image mHpBg;

	private Image mSprPKDi;

	private Image mWillBg;

	private Image mWill;

	/// <summary>
	/// Badge sprite inside mSprPKDi; ReBuildName swaps its sprite according to the PK display
	/// result.
	/// </summary>
	private UGUISpriteName mSprPKStatus;

	/// <summary>
	/// Sprite-name component on the HP fill; changing SpriteName here restyles the HP bar per
	/// relation.
	/// </summary>
	private UGUISpriteName mSprName;

	private Image mSpeakImage;

	private InlineText mSpeakContent;

	private Transform mEmoticon;

	private Transform mPKFlag;

	private UGUISpriteName mRiskTitleIma;

	private Image mHostileGuilgSign;

	private UGUISpriteName mWarTeamIcon;

	private Canvas mWarCanvas;

	private Transform mWarUnit;

	private Image mReviveImage;

	private RectTransform Frame;

	/// <summary>
	/// Parent of the name, bars and icons; hidden as a whole by the name-display option or while
	/// the revive button is shown.
	/// </summary>
	private GameObject AllowClose;

	private Image flag;

	private Image myflag;

	private Image otherflag;

	/// <summary>
	/// Last leader state passed to IsLeader; ShowChildrenStatus re-applies it to the flag when the
	/// HUD is shown again.
	/// </summary>
	private bool Leader;

	private string mGuildName = string.Empty;

	private string mJobName = string.Empty;

	/// <summary>
	/// Name anchor position captured in Awake; UpdateTextColor restores it before re-layout.
	/// </summary>
	private Vector2 namePos;

	private GameObject mEmojiPanel;

	private UGUISpriteAnimation mEmojiAni;

	private Image mEmojiAniIma;

	private Text mTitleText;

	private UGUIImageLoader mTtilteImaLoder;

	private Image mTitleIma;

	private RectTransform mTitleImaRect;

	private GameObject mTitleObj;

	private RectTransform mTitleTextRectTransform;

	private const int guildPKMode = 4;

	private Transform mGatherObj;

	private Text mGatherText;

	private Image mAdversaryIma;

	private InlineManager mInlineMgr;

	/// <summary>
	/// Unlock id looked up in UnLockData to get the level at which the risk title appears.
	/// </summary>
	private int riskLockId = 25;

	/// <summary>
	/// Unlock id looked up in UnLockData to get the level at which the hostile-guild sign appears.
	/// </summary>
	private int guildHostileLockId = 28;

	/// <summary>
	/// Sprite names for the war-team icon, indexed by team type minus one, so only types 1 to 4 map
	/// to an entry.
	/// </summary>
	private string[] teamFlag = new string[]
	{
		"xiaodui_ganzhi",
		"xiaodui_zhiliao",
		"xiaodui_fengyin",
		"xiaodui_qixi"
	};

	/// <summary>
	/// Layout slots captured in Awake; UpdateMpStatus moves the will bar into the MP slot when the
	/// MP bar is hidden.
	/// </summary>
	private Vector3 mMpPos = Vector3.zero;

	private Vector3 mWillPos = Vector3.zero;

	/// <summary>
	/// Set when an emoji is shown; Update clears it and hides the panel, and ShowEmoji uses it to
	/// refuse a new emoji from the local role while one is still showing.
	/// </summary>
	private bool mEmojiShow = false;

	/// <summary>
	/// Frames of the emoji last started, replayed by EmojiAnimOver each time the animation
	/// finishes.
	/// </summary>
	private List<Sprite> mSpritlist = null;

	/// <summary>
	/// Each Find call assumes the prefab hierarchy: a missing path returns null and the chained
	/// GetComponent throws, so renaming a child in the prefab means updating its path here.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		this.Frame = this.mTransform.Find("Frame").GetComponent<RectTransform>();
		this.AllowClose = this.mTransform.Find("Frame/AllowClose").gameObject;
		this.flag = this.mTransform.Find("Frame/AllowClose/Zudu").GetComponent<Image>();
		this.myflag = this.mTransform.Find("Frame/AllowClose/Zudu/1").GetComponent<Image>();
		this.otherflag = this.mTransform.Find("Frame/AllowClose/Zudu/2").GetComponent<Image>();
		this.mTextMesh = this.mTransform.Find("Frame/AllowClose/Name").GetComponent<Text>();
		this.mHpRenderer = this.mTransform.Find("Frame/AllowClose/HPbg/Hp").GetComponent<Image>();
		this.mShield1 = this.mTransform.Find("Frame/AllowClose/HPbg/Shield1").GetComponent<Image>();
		this.mShield2 = this.mTransform.Find("Frame/AllowClose/HPbg/Shield2").GetComponent<Image>();
		this.hudType = HUDManager.HUDType.PLAYER;
		this.mMpBg = this.mTransform.Find("Frame/AllowClose/HPbg/mpBg").GetComponent<Image>();
		this.mMp = this.mTransform.Find("Frame/AllowClose/HPbg/mpBg/mp").GetComponent<Image>();
		this.mWillBg = this.mTransform.Find("Frame/AllowClose/HPbg/willBg").GetComponent<Image>();
		this.mWill = this.mTransform.Find("Frame/AllowClose/HPbg/willBg/will").GetComponent<Image>();
		// The HP bar's sprite is switched through this component, which sits on the HP fill image
		// itself.
		this.mSprName = this.mHpRenderer.GetComponent<UGUISpriteName>();
		this.mHpBg = this.mTransform.Find("Frame/AllowClose/HPbg").GetComponent<Image>();
		this.mSprPKDi = this.mTransform.Find("Frame/AllowClose/Name/PKDi").GetComponent<Image>();
		this.mSprPKStatus = this.mTransform.Find("Frame/AllowClose/Name/PKDi/PKStatus").GetComponent<UGUISpriteName>();
		this.namePos = (this.mTextMesh.transform as RectTransform).anchoredPosition;
		this.mRiskTitleIma = this.mTransform.Find("Frame/AllowClose/Name/RiskTitle").GetComponent<UGUISpriteName>();
		this.mHostileGuilgSign = this.mTransform.Find("Frame/AllowClose/Name/HostileGuilgSign").GetComponent<Image>();
		this.mWarTeamIcon = this.mTransform.Find("Frame/AllowClose/Name/WarTeamIcon").GetComponent<UGUISpriteName>();
		this.mAdversaryIma = this.mTransform.Find("Frame/AllowClose/Name/AdversaryIma").GetComponent<Image>();
		this.mWarCanvas = this.mTransform.Find("Frame/WarUnit").GetComponent<Canvas>();
		this.mWarUnit = this.mTransform.Find("Frame/WarUnit");
		this.mReviveImage = this.mTransform.Find("Frame/WarUnit/ReviveImage").GetComponent<Image>();
		this.mEmojiPanel = this.mTransform.Find("Frame/Emoji").gameObject;
		this.mEmojiAni = this.mTransform.Find("Frame/Emoji/pic").GetComponent<UGUISpriteAnimation>();
		this.mEmojiAniIma = this.mTransform.Find("Frame/Emoji/pic").GetComponent<Image>();
		// Restarting the animation on completion keeps the emoji looping until Update hides the
		// panel.
		this.mEmojiAni.VoidOverDelegate = new VoidDelegate(this.EmojiAnimOver);
		this.mTextRectTransform = this.mTextMesh.GetComponent<RectTransform>();
		this.mSpeakImage = this.mTransform.Find("Frame/speak").GetComponent<Image>();
		this.mSpeakContent = this.mTransform.Find("Frame/speak/speakContent").GetComponent<InlineText>();
		this.mEmoticon = this.mTransform.Find("Frame/AllowClose/emoticon");
		this.mPKFlag = this.mTransform.Find("Frame/AllowClose/PK");
		this.mTitleText = this.mTransform.Find("Frame/AllowClose/TitleObj/TitleText").GetComponent<Text>();
		this.mTitleObj = this.mTransform.Find("Frame/AllowClose/TitleObj").gameObject;
		this.mTitleTextRectTransform = this.mTitleText.GetComponent<RectTransform>();
		this.mTtilteImaLoder = this.mTransform.Find("Frame/AllowClose/TitleObj/TitleImage").GetComponent<UGUIImageLoader>();
		this.mTitleIma = this.mTransform.Find("Frame/AllowClose/TitleObj/TitleImage").GetComponent<Image>();
		this.mTitleImaRect = this.mTitleIma.gameObject.GetComponent<RectTransform>();
		this.mGatherObj = this.mTransform.Find("Frame/AllowClose/GatherObj");
		this.mGatherText = this.mTransform.Find("Frame/AllowClose/GatherObj/GatherText").GetComponent<Text>();
		// Captured before UpdateMpStatus can move the will bar, so both original slots stay known.
		this.mMpPos = this.mMpBg.rectTransform.anchoredPosition;
		this.mWillPos = this.mWillBg.rectTransform.anchoredPosition;
		// Only the ROLE HUD acts on this event, toggling AllowClose from the name-display option.
		ClientEventManager.Instance.AddEventListener("RoleHudVisbleChange", new ObjectDelegate(this.OnRoleHudVisbleChange));
		UGUIEventListener.Get(this.mReviveImage.gameObject).onClick = new GameObjectDelegate(this.OnClickReviveHandler);
	}

	/// <summary>
	/// A scene-wide PlayerFightState of 1 forces the will bar on for any non-NPC owner and returns
	/// early; otherwise the owner's own FightState of 1 shows it and any other value hides it. The
	/// activeSelf checks avoid redundant SetActive calls each frame.
	/// </summary>
	private void CheckShowWill()
	{
		if (this.ownerUnit.DataObject == null)
		{
			return;
		}
		IGameScene currentScene = NetManager.Instance.GameClient.GetCurrentScene();
		if (currentScene != null && !(this.ownerUnit is NpcObject))
		{
			int sceneFightState = currentScene.QueryPropInt("PlayerFightState");
			if (sceneFightState == 1)
			{
				if (!this.mWillBg.gameObject.activeSelf)
				{
					this.mWillBg.gameObject.SetActive(true);
				}
				return;
			}
		}
		int fightState = this.ownerUnit.DataObject.QueryPropInt("FightState");
		if (fightState == 1)
		{
			if (!this.mWillBg.gameObject.activeSelf)
			{
				this.mWillBg.gameObject.SetActive(true);
			}
		}
		else if (this.mWillBg.gameObject.activeSelf)
		{
			this.mWillBg.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Drops cached references, detaches the revive click handler and unregisters the visibility
	/// listener added in Awake.
	/// </summary>
	protected override void OnDestroy()
	{
		base.OnDestroy();
		this.mHpRenderer = null;
		this.mTextMesh = null;
		this.Frame = null;
		this.flag = null;
		this.Leader = false;
		this.mEmojiPanel = null;
		this.mEmojiAni = null;
		UGUIEventListener.Get(this.mReviveImage.gameObject).onClick = null;
		ClientEventManager.Instance.RemoveEventListener("RoleHudVisbleChange", new ObjectDelegate(this.OnRoleHudVisbleChange));
	}

	/// <summary>
	/// Hiding (val false) closes the speech bubble and emoticon regardless of state; showing
	/// re-opens each only if its show flag is set, so a bubble dismissed while hidden does not
	/// return.
	/// </summary>
	public override void ShowChildrenStatus(bool val)
	{
		base.ShowChildrenStatus(val);
		this.Frame.gameObject.SetActive(val);
		this.UpdateRiskTitle();
		if ((this.mSpeakShow && val) || !val)
		{
			if (this.mSpeakImage != null)
			{
				this.mSpeakImage.gameObject.SetActive(val);
			}
		}
		if ((this.mEmoticonShow && val) || !val)
		{
			if (this.mEmoticon != null)
			{
				this.mEmoticon.gameObject.SetActive(val);
			}
		}
		// Layout and the leader flag are refreshed only on show, since hidden children need no
		// layout.
		if (val)
		{
			this.UpdateHudText();
			if (this.flag.gameObject.activeSelf != this.Leader)
			{
				this.flag.gameObject.SetActive(this.Leader);
			}
		}
	}

	protected override void ActiveNameOnce()
	{
		base.ActiveNameOnce();
		this.ReBuildName();
	}

	/// <summary>
	/// mName is assigned before base.InitHUD so it already holds the new name while the base setup
	/// runs.
	/// </summary>
	public override void InitHUD(Transform owner, string Inname, int hp, int maxHp, HUDManager.HUDType type)
	{
		this.mName = Inname;
		base.InitHUD(owner, Inname, hp, maxHp, type);
		this.Leader = false;
		this.flag.gameObject.SetActive(this.Leader);
		if (this.ownerUnit != null && this.ownerUnit.DataObject != null)
		{
			int guildPosition = this.ownerUnit.DataObject.QueryPropInt("GuildPosition");
			// The guild position is turned into a text key by appending position plus one; for
			// example, position 0 reads "UI_Guild_051".
			this.mJobName = TextData.GetText("UI_Guild_05" + (guildPosition + 1));
			TitleItem titleItem = AchievementData.GetTitleItem(this.ownerUnit.DataObject.QueryPropInt64("DisplayRoleTitle"));
			if (titleItem != null)
			{
				this.SetTtiltData(titleItem);
			}
			else
			{
				this.mTitleObj.gameObject.SetActive(false);
				this.mTitleText.text = string.Empty;
			}
		}
		else
		{
			this.mTitleText.text = string.Empty;
			this.mGuildName = string.Empty;
			this.mJobName = string.Empty;
		}
		this.UpdateMpStatus();
		// A negative HP is clamped to zero before it becomes a fill fraction; a maxHp of 0 does
		// not throw, because float division yields infinity or NaN.
		if (hp < 0)
		{
			hp = 0;
		}
		this.mHpRenderer.fillAmount = (float)hp / (float)maxHp;
		// Name markup is built before UpdateTextColor lays it out, since the layout reads the
		// name's preferred height and the HP background state.
		this.ReBuildName();
		this.UpdateTextColor(Inname);
		this.OnRoleHudVisbleChange(null);
		this.SetGatherObjPos();
	}

	/// <summary>
	/// A title with no PhotoPath is rendered as bracketed, color-formatted text; one with a
	/// PhotoPath is shown as an image at native size. Both are placed above the name, then the
	/// gather counter is repositioned because its height depends on the title being shown.
	/// </summary>
	private void SetTtiltData(TitleItem titleData)
	{
		this.mTitleObj.gameObject.SetActive(true);
		if (string.IsNullOrEmpty(titleData.PhotoPath))
		{
			this.mTtilteImaLoder.gameObject.SetActive(false);
			this.mTitleText.gameObject.SetActive(true);
			string newValue = string.Empty;
			// Subtype 1 takes the comma-separated StudentName list and picks entry HaveStudents
			// minus one; for "A,B,C" with HaveStudents 2 the inserted name is "B".
			if (titleData.Subtype == 1)
			{
				string studentNames = this.ownerUnit.DataObject.QueryPropString("StudentName");
				string[] array = studentNames.Split(new char[]
				{
					','
				});
				newValue = string.Format(TextData.GetCharacterText(titleData.Name), array[titleData.HaveStudents - 1]);
			}
			else if (titleData.Subtype == 2)
			{
				string teacherName = this.ownerUnit.DataObject.QueryPropString("TeacherName");
				newValue = string.Format(TextData.GetCharacterText(titleData.Name), teacherName);
			}
			else if (titleData.Subtype == 3)
			{
				string guildName = this.ownerUnit.DataObject.QueryPropString("GuildName");
				if (!string.IsNullOrEmpty(guildName))
				{
					newValue = string.Format(TextData.GetCharacterText(titleData.Name), guildName);
				}
			}
			else if (titleData.Subtype == 4)
			{
				if (UnitObjectManager.Instance.mRoleObject != null)
				{
					string marriagePlayerName = this.ownerUnit.DataObject.QueryPropString("MarriagePalyerName");
					newValue = string.Format(TextData.GetCharacterText(titleData.Name), marriagePlayerName);
				}
			}
			else if (titleData.Subtype == 5)
			{
				// Subtype 5 splits ComradeTitle on commas, replaces the third part (index 2) with
				// the team-size text, and joins the parts with no separator; "a,b,c,d" becomes "a"
				// + "b" + team-size text + "d". The color becomes ComradeTitleColor plus one and
				// is written into titleData.Color, so the color lookup below uses it.
				int memberCount = this.ownerUnit.DataObject.QueryPropInt("ComradeTeamMemberCount");
				string comradeTitle = this.ownerUnit.DataObject.QueryPropString("ComradeTitle");
				int comradeColor = this.ownerUnit.DataObject.QueryPropInt("ComradeTitleColor") + 1;
				string[] titleParts = comradeTitle.Split(new char[]
				{
					','
				});
				string teamSizeText = TextData.GetText("TeammateTitle" + memberCount);
				string joinedTitle = string.Empty;
				for (int i = 0; i < titleParts.Length; i++)
				{
					if (i == 2)
					{
						titleParts[i] = teamSizeText;
					}
					joinedTitle += titleParts[i];
				}
				newValue = joinedTitle;
				titleData.Color = comradeColor;
			}
			else
			{
				newValue = TextData.GetCharacterText(titleData.Name);
			}
			// The color text and the bracketed title feed the "UI_Title_007" format, so that
			// format is expected to take the color as {0} and the title as {1}.
			string colorText = TextData.GetText("Title_color_" + titleData.Color);
			newValue = GameTools.StringBuilder(new object[]
			{
				"【 ",
				newValue,
				" 】"
			});
			this.mTitleText.text = string.Format(TextData.GetCSharpText("UI_Title_007"), colorText, newValue);
			// The title is placed above the name's center by half the name height plus 16; with a
			// name at y 30 and height 40 it lands at 30 + 20 + 16 = 66.
			this.mTitleTextRectTransform.anchoredPosition = new Vector2(0f, this.mTextMesh.rectTransform.anchoredPosition.y + this.mTextMesh.preferredHeight / 2f + 16f);
		}
		else
		{
			this.mTtilteImaLoder.gameObject.SetActive(true);
			this.mTitleText.gameObject.SetActive(false);
			this.mTtilteImaLoder.SetImagePath(titleData.PhotoPath, null);
			this.mTitleIma.SetNativeSize();
			this.mTitleImaRect.anchoredPosition = new Vector2(0f, this.mTextMesh.rectTransform.anchoredPosition.y + this.mTitleIma.preferredHeight / 2f + 16f);
		}
		this.SetGatherObjPos();
	}

	/// <summary>
	/// Re-resolves the displayed title from DisplayRoleTitle, hiding the title object when no title
	/// item matches.
	/// </summary>
	public override void ChangeTitle()
	{
		base.ChangeTitle();
		if (this.ownerUnit.DataObject != null)
		{
			TitleItem titleItem = AchievementData.GetTitleItem(this.ownerUnit.DataObject.QueryPropInt64("DisplayRoleTitle"));
			if (titleItem != null)
			{
				this.SetTtiltData(titleItem);
			}
			else
			{
				this.mTitleObj.gameObject.SetActive(false);
				this.mTitleText.text = string.Empty;
			}
		}
		this.SetGatherObjPos();
	}

	public override void UpdateGuild()
	{
		base.UpdateGuild();
		if (this.ownerUnit.DataObject != null)
		{
			int guildPosition = this.ownerUnit.DataObject.QueryPropInt("GuildPosition");
			this.mJobName = TextData.GetText("UI_Guild_05" + (guildPosition + 1));
		}
		this.ReBuildName();
		this.UpdateHudText();
	}

	public void UpdateGrayStatus()
	{
		this.ReBuildName();
		this.UpdateHudText();
	}

	/// <summary>
	/// On the local role's own HUD (ROLE), a PK mode change alters how every other player is
	/// colored, so each PLAYER and TEAM_PLAYER HUD in the manager is rebuilt. A PLAYER HUD only
	/// rebuilds itself.
	/// </summary>
	public void UpdatePKMode()
	{
		if (this.hudType == HUDManager.HUDType.ROLE)
		{
			for (int i = 0; i < HUDManager.Instance.SortHUDs.Count; i++)
			{
				HUD hud = HUDManager.Instance.SortHUDs[i];
				if (hud.Type == HUDManager.HUDType.PLAYER || hud.Type == HUDManager.HUDType.TEAM_PLAYER)
				{
					HUDRole hUDRole = hud as HUDRole;
					hUDRole.ReBuildName();
					hUDRole.UpdateHudText();
				}
			}
		}
		else if (this.hudType == HUDManager.HUDType.PLAYER)
		{
			this.ReBuildName();
			this.UpdateHudText();
		}
	}

	/// <summary>
	/// Hidden by zero scale rather than SetActive, so the object stays active. The checks run in
	/// order: a visible leader flag, the listed scene, or an owner that is neither role nor player
	/// hides it; otherwise it shows only once the owner's Level reaches the unlock level and an
	/// adventure level item exists.
	/// </summary>
	public void UpdateRiskTitle()
	{
		if (this.ownerUnit is PlayerObject && (this.flag.gameObject.activeInHierarchy || this.otherflag.gameObject.activeInHierarchy))
		{
			this.mRiskTitleIma.transform.localScale = Vector3.zero;
		}
		else if (LoadingManager.Instance.CurrentSceneName == "10610000")
		{
			this.mRiskTitleIma.transform.localScale = Vector3.zero;
		}
		else if (!(this.ownerUnit is RoleObject) && !(this.ownerUnit is PlayerObject))
		{
			this.mRiskTitleIma.transform.localScale = Vector3.zero;
		}
		else if (this.mRiskTitleIma != null)
		{
			UnLockItemData unLockItemDataByUnLockId = UnLockData.GetUnLockItemDataByUnLockId(this.riskLockId);
			if (unLockItemDataByUnLockId == null)
			{
				return;
			}
			int level = this.ownerUnit.DataObject.QueryPropInt("Level");
			if (this.ownerUnit != null && level >= unLockItemDataByUnLockId.level)
			{
				int division = this.ownerUnit.DataObject.QueryPropInt("AdventureBookDivision");
				// The division is looked up as division plus one, so division 0 reads item 1.
				AdventureManualNinjaLevelItem adventureManualNinjaLevelItem = AdventureManualData.GetAdventureManualNinjaLevelItem(division + 1);
				if (adventureManualNinjaLevelItem != null)
				{
					this.mRiskTitleIma.transform.localScale = Vector3.one;
					this.mRiskTitleIma.SpriteName = adventureManualNinjaLevelItem.TitleIconName;
				}
				else
				{
					this.mRiskTitleIma.transform.localScale = Vector3.zero;
				}
			}
			else
			{
				this.mRiskTitleIma.transform.localScale = Vector3.zero;
			}
		}
	}

	/// <summary>
	/// Maps EvilValue into three bands: 0 or less gives 1, 1 to 59 gives 2, and 60 or more gives 3.
	/// </summary>
	private int GetEvilType(IGameSceneObj sceneObj)
	{
		int evilValue = sceneObj.QueryPropInt("EvilValue");
		if (evilValue <= 0)
		{
			return 1;
		}
		if (evilValue < 60)
		{
			return 2;
		}
		return 3;
	}

	/// <summary>
	/// Only a RoleObject owner shows an MP bar; for others the MP bar is hidden and the will bar
	/// takes the MP bar's slot so no gap is left.
	/// </summary>
	private void UpdateMpStatus()
	{
		if (this.ownerUnit is RoleObject)
		{
			this.mMpBg.gameObject.SetActive(true);
			this.mWillBg.rectTransform.anchoredPosition = this.mWillPos;
		}
		else
		{
			this.mMpBg.gameObject.SetActive(false);
			this.mWillBg.rectTransform.anchoredPosition = this.mMpPos;
		}
	}

	/// <summary>
	/// The will fill is written only while the bar is visible, so a hidden bar keeps its last fill.
	/// </summary>
	private void UpdateWill()
	{
		this.CheckShowWill();
		if (this.ownerUnit != null && this.mWillBg.gameObject.activeSelf)
		{
			float mWillRate = this.ownerUnit.mWillRate;
			this.mWill.fillAmount = mWillRate;
		}
	}

	public override void UpdateInfomation()
	{
		this.ReBuildName();
	}

	/// <summary>
	/// Builds the name text and HP-bar style for the current HUD type. It first refreshes the
	/// revive, risk title, hostile-guild, war-team and gather icons. ROLE and ENEMY_PLAYER use
	/// fixed styles. PLAYER and TEAM_PLAYER depend on whether the scene allows attacks, on level or
	/// guild protection, on an enemy guild, on gray status, and otherwise on PKModeData. The third
	/// argument of GetPKModeDisplay selects the name color (1), the HP bar style (2) or the PK
	/// badge (3).
	/// </summary>
	private void ReBuildName()
	{
		string displayName = this.SetFightServerName(this.mName, this.hudType);
		// mConnectedStr always gets the same color markup, whatever the relation color chosen
		// below.
		this.mConnectedStr = "<color=#ffd71c>" + displayName + "</color>";
		this.SetPlayerCureTeamIcon();
		this.UpdateRiskTitle();
		this.UpdateGuildHostileSign();
		this.SetWarTeamIcon();
		this.GatherNumShow();
		string nameText = string.Empty;
		switch (this.hudType)
		{
		case HUDManager.HUDType.ROLE:
		{
			int grayStatus = this.ownerUnit.GrayStatus;
			if (grayStatus == 1)
			{
				nameText = "<color=#929292><size=20>" + displayName + "</size></color>";
			}
			else
			{
				nameText = "<color=#4dd2ff><size=20>" + displayName + "</size></color>";
			}
			this.mSprName.SpriteName = "xuetiao_zhu";
			this.mHpBg.gameObject.SetActive(true);
			this.mSprPKDi.gameObject.SetActive(false);
			break;
		}
		case HUDManager.HUDType.PLAYER:
		{
			// Outside attack scenes, and for level-protected owners, another player gets the
			// neutral style with the HP bar background hidden.
			IGameScene currentScene = NetManager.Instance.GameClient.GetCurrentScene();
			int id = currentScene.QueryPropInt("ID");
			if (!PKModeData.IsAttackScene(id))
			{
				nameText = "<color=#90e3e8><size=20>" + displayName + "</size></color>";
				this.mSprName.SpriteName = "xuetiao_zhu02";
				this.mHpBg.gameObject.SetActive(false);
				this.mSprPKDi.gameObject.SetActive(false);
			}
			else
			{
				int level = this.ownerUnit.DataObject.QueryPropInt("Level");
				if (PKModeData.IsLevelProtect(level))
				{
					nameText = "<color=#90e3e8><size=20>" + displayName + "</size></color>";
					this.mSprName.SpriteName = "xuetiao_zhu02";
					this.mHpBg.gameObject.SetActive(false);
					this.mSprPKDi.gameObject.SetActive(false);
				}
				else
				{
					int iMyPKStatus = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("PKStatus");
					int myEvilValue = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("EvilValue");
					int iMyPKEvilType = PKModeData.GetPKEvilType(myEvilValue);
					int iOtherPKStatus = this.ownerUnit.DataObject.QueryPropInt("PKStatus");
					int otherEvilValue = this.ownerUnit.DataObject.QueryPropInt("EvilValue");
					int iOtherPKEvilType = PKModeData.GetPKEvilType(otherEvilValue);
					// The guild-protect branch leaves mSprName as it was and only hides the HP
					// background.
					if (this.IsGuildProtect(UnitObjectManager.Instance.mRoleObject, this.ownerUnit))
					{
						nameText = "<color=#90e3e8><size=20>" + displayName + "</size></color>";
						this.mHpBg.gameObject.SetActive(false);
					}
					else if (UnitObjectManager.Instance.CheckIsEnemyGuild(UnitObjectManager.Instance.mRoleObject, this.ownerUnit))
					{
						nameText = "<color=#fed872><size=20>" + displayName + "</size></color>";
						this.mSprName.SpriteName = "xuetiao_zhu01";
						this.mHpBg.gameObject.SetActive(true);
					}
					else
					{
						int grayStatus2 = this.ownerUnit.GrayStatus;
						if (grayStatus2 == 1)
						{
							nameText = "<color=#929292><size=20>" + displayName + "</size></color>";
							this.mSprName.SpriteName = "xuetiao_zhu01";
							this.mHpBg.gameObject.SetActive(true);
						}
						else
						{
							// Display results 0 and 1 share the neutral color; any value outside 0
							// to 3 leaves nameText empty.
							int pkmodeDisplay = PKModeData.GetPKModeDisplay(iMyPKStatus, iMyPKEvilType, iOtherPKStatus, iOtherPKEvilType, 1);
							if (pkmodeDisplay == 1 || pkmodeDisplay == 0)
							{
								nameText = "<color=#90e3e8><size=20>" + displayName + "</size></color>";
							}
							else if (pkmodeDisplay == 2)
							{
								nameText = "<color=#F0A31A><size=20>" + displayName + "</size></color>";
							}
							else if (pkmodeDisplay == 3)
							{
								nameText = "<color=#FF0000><size=20>" + displayName + "</size></color>";
							}
							int pkmodeDisplay2 = PKModeData.GetPKModeDisplay(iMyPKStatus, iMyPKEvilType, iOtherPKStatus, iOtherPKEvilType, 2);
							if (pkmodeDisplay2 == 1)
							{
								this.mSprName.SpriteName = "xuetiao_zhu01";
								this.mHpBg.gameObject.SetActive(true);
							}
							else
							{
								this.mSprName.SpriteName = "xuetiao_zhu02";
								this.mHpBg.gameObject.SetActive(false);
							}
						}
					}
					// The PK badge is evaluated for every branch in an attack scene, including the
					// guild cases; results other than 0, 1 or 2 leave the badge as it was.
					int pkmodeDisplay3 = PKModeData.GetPKModeDisplay(iMyPKStatus, iMyPKEvilType, iOtherPKStatus, iOtherPKEvilType, 3);
					if (pkmodeDisplay3 == 0)
					{
						this.mSprPKDi.gameObject.SetActive(false);
					}
					else if (pkmodeDisplay3 == 1)
					{
						this.mSprPKStatus.SpriteName = "moshi_shane";
						this.mSprPKDi.gameObject.SetActive(true);
					}
					else if (pkmodeDisplay3 == 2)
					{
						this.mSprPKStatus.SpriteName = "moshi_shalu";
						this.mSprPKDi.gameObject.SetActive(true);
					}
				}
			}
			break;
		}
		case HUDManager.HUDType.ENEMY_PLAYER:
			nameText = "<color=#ff444c><size=20>" + displayName + "</size></color>";
			this.mSprName.SpriteName = "xuetiao_zhu01";
			this.mHpBg.gameObject.SetActive(true);
			this.mSprPKDi.gameObject.SetActive(false);
			break;
		case HUDManager.HUDType.TEAM_PLAYER:
		{
			// Unlike PLAYER, a TEAM_PLAYER keeps its HP background shown in every branch; only the
			// bar sprite changes.
			IGameScene currentScene2 = NetManager.Instance.GameClient.GetCurrentScene();
			int id2 = currentScene2.QueryPropInt("ID");
			if (!PKModeData.IsAttackScene(id2))
			{
				nameText = "<color=#4bfa6c><size=20>" + displayName + "</size></color>";
				this.mSprName.SpriteName = "xuetiao_zhu02";
				this.mHpBg.gameObject.SetActive(true);
				this.mSprPKDi.gameObject.SetActive(false);
			}
			else
			{
				int iMyPKStatus2 = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("PKStatus");
				int pkevilType = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("EvilValue");
				int iMyPkEvilType = PKModeData.GetPKEvilType(pkevilType);
				int iOtherPKStatus2 = this.ownerUnit.DataObject.QueryPropInt("PKStatus");
				int pkevilType2 = this.ownerUnit.DataObject.QueryPropInt("EvilValue");
				int iOtherPkEvilType = PKModeData.GetPKEvilType(pkevilType2);
				// Team protection is checked before guild protection, and a ConvoyNpc owner gets
				// the convoy name format in both the team-protected and unprotected paths.
				if (this.IsTeamProtect(UnitObjectManager.Instance.mRoleObject))
				{
					if (this.ownerUnit.Script == "ConvoyNpc")
					{
						nameText = this.SetLordNameAndHp(displayName);
					}
					else
					{
						nameText = "<color=#4bfa6c><size=20>" + displayName + "</size></color>";
						this.mSprName.SpriteName = "xuetiao_zhu02";
						this.mHpBg.gameObject.SetActive(true);
						this.mSprPKDi.gameObject.SetActive(false);
					}
				}
				else if (this.IsGuildProtect(UnitObjectManager.Instance.mRoleObject, this.ownerUnit))
				{
					nameText = "<color=#4bfa6c><size=20>" + displayName + "</size></color>";
					this.mHpBg.gameObject.SetActive(true);
				}
				else if (this.ownerUnit.Script == "ConvoyNpc")
				{
					nameText = this.SetLordNameAndHp(displayName);
				}
				else
				{
					int grayStatus3 = this.ownerUnit.GrayStatus;
					if (grayStatus3 == 1)
					{
						nameText = "<color=#929292><size=20>" + displayName + "</size></color>";
						this.mSprName.SpriteName = "xuetiao_zhu01";
						this.mHpBg.gameObject.SetActive(true);
					}
					else
					{
						int pkmodeDisplay4 = PKModeData.GetPKModeDisplay(iMyPKStatus2, iMyPkEvilType, iOtherPKStatus2, iOtherPkEvilType, 1);
						if (pkmodeDisplay4 == 1 || pkmodeDisplay4 == 0)
						{
							nameText = "<color=#4bfa6c><size=20>" + displayName + "</size></color>";
						}
						else if (pkmodeDisplay4 == 2)
						{
							nameText = "<color=#F0A31A><size=20>" + displayName + "</size></color>";
						}
						else if (pkmodeDisplay4 == 3)
						{
							nameText = "<color=#FF0000><size=20>" + displayName + "</size></color>";
						}
						int pkmodeDisplay5 = PKModeData.GetPKModeDisplay(iMyPKStatus2, iMyPkEvilType, iOtherPKStatus2, iOtherPkEvilType, 2);
						if (pkmodeDisplay5 == 1)
						{
							this.mSprName.SpriteName = "xuetiao_zhu01";
							this.mHpBg.gameObject.SetActive(true);
						}
						else
						{
							this.mSprName.SpriteName = "xuetiao_zhu02";
							this.mHpBg.gameObject.SetActive(true);
						}
					}
				}
				int pkmodeDisplay6 = PKModeData.GetPKModeDisplay(iMyPKStatus2, iMyPkEvilType, iOtherPKStatus2, iOtherPkEvilType, 3);
				if (pkmodeDisplay6 == 0)
				{
					this.mSprPKDi.gameObject.SetActive(false);
				}
				else if (pkmodeDisplay6 == 1)
				{
					this.mSprPKStatus.SpriteName = "moshi_shane";
					this.mSprPKDi.gameObject.SetActive(true);
				}
				else if (pkmodeDisplay6 == 2)
				{
					this.mSprPKStatus.SpriteName = "moshi_shalu";
					this.mSprPKDi.gameObject.SetActive(true);
				}
			}
			break;
		}
		}
		if (string.IsNullOrEmpty(this.mGuildName))
		{
			this.mTextMesh.text = nameText;
		}
		else
		{
			this.mTextMesh.text = string.Concat(new string[]
			{
				nameText,
				"\n<color=#4bfa6c><size=16>< ",
				this.mGuildName,
				"·",
				this.mJobName,
				" ></size></color>"
			});
		}
		// Runs after the text is set because the adversary icon is positioned from the new
		// preferred width.
		this.ChangeAdversaryIma();
	}

	public void ChangeAdversaryIma()
	{
		if (this.CheckIsAdversaryByName(this.mName))
		{
			this.mAdversaryIma.gameObject.transform.localScale = Vector3.one;
		}
		else
		{
			this.mAdversaryIma.gameObject.transform.localScale = Vector3.zero;
		}
		(this.mAdversaryIma.transform as RectTransform).anchoredPosition = new Vector2(this.mTextMesh.preferredWidth + 30f, 0f);
	}

	public void RemoveAdversaryIma()
	{
		this.mAdversaryIma.gameObject.transform.localScale = Vector3.zero;
	}

	/// <summary>
	/// Scans column 1 of every row of the local role's "EnemyRecord" table for an exact match;
	/// false if the role, its data or the record is absent. ChangeAdversaryIma passes mName, the
	/// raw name before any server-suffix trimming.
	/// </summary>
	private bool CheckIsAdversaryByName(string name)
	{
		string recordName = "EnemyRecord";
		if (UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.mRoleObject.DataObject != null)
		{
			IGameSceneObj dataObject = UnitObjectManager.Instance.mRoleObject.DataObject;
			if (dataObject.FindRecord(recordName))
			{
				int recordRows = dataObject.GetRecordRows(recordName);
				if (recordRows > 0)
				{
					for (int i = 0; i < recordRows; i++)
					{
						string value = dataObject.QueryRecordString(recordName, i, 1);
						if (value == name)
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
	/// On a fight server, strips the server suffix that the name shares with the local role. Both
	/// names are split on '(' and their last parts compared; on a match, '(' plus that part is cut
	/// off. For role "Me(S1)" and name "Bob(S1)", both end with "S1)", so cutLength is 7 - 4 = 3
	/// and "Bob" is returned.
	/// </summary>
	private string SetFightServerName(string name, HUDManager.HUDType type)
	{
		if (NetManager.Instance.mbFightServer)
		{
			if (type == HUDManager.HUDType.ROLE || type == HUDManager.HUDType.PLAYER || type == HUDManager.HUDType.ENEMY_PLAYER || type == HUDManager.HUDType.TEAM_PLAYER)
			{
				string roleName = string.Empty;
				RoleObject mRoleObject = UnitObjectManager.Instance.mRoleObject;
				if (mRoleObject != null)
				{
					roleName = mRoleObject.Name;
				}
				string[] roleParts = roleName.Split(new char[]
				{
					'('
				});
				string[] nameParts = name.Split(new char[]
				{
					'('
				});
				int rolePartCount = roleParts.Length;
				int namePartCount = nameParts.Length;
				if (rolePartCount > 0 && namePartCount > 0)
				{
					if (string.Equals(roleParts[rolePartCount - 1], nameParts[namePartCount - 1]))
					{
						// If neither name contains '(', the whole names are compared; equal names
						// give a cutLength of length minus (1 + length) = -1, so the name comes
						// back unchanged.
						int cutLength = name.Length - (1 + nameParts[namePartCount - 1].Length);
						if (cutLength <= 0)
						{
							return name;
						}
						return name.Substring(0, cutLength);
					}
				}
			}
		}
		return name;
	}

	/// <summary>
	/// curName is used as a format string with ConvoyGuildName as {0}. The HP bar sprite is set by
	/// whether the convoy belongs to an enemy of the local role; the HP background is left
	/// unchanged.
	/// </summary>
	private string SetLordNameAndHp(string curName)
	{
		string guildName = this.ownerUnit.DataObject.QueryPropString("ConvoyGuildName");
		string result = string.Format(TextData.HandleStringFormat(curName), guildName);
		if (UnitObjectManager.Instance.CheckEnemyConvoyLord(UnitObjectManager.Instance.mRoleObject, this.ownerUnit))
		{
			this.mSprName.SpriteName = "xuetiao_zhu01";
		}
		else
		{
			this.mSprName.SpriteName = "xuetiao_zhu02";
		}
		return result;
	}

	public void UpdateGuildHostileSign()
	{
		if (this.CheckIsHostileGuild())
		{
			this.mHostileGuilgSign.transform.localScale = Vector3.one;
		}
		else
		{
			this.mHostileGuilgSign.transform.localScale = Vector3.zero;
		}
	}

	/// <summary>
	/// True only for a PlayerObject owner in a normal scene, whose own Level has reached the unlock
	/// level, and whose guild the manager reports as an enemy of the local role's guild.
	/// </summary>
	private bool CheckIsHostileGuild()
	{
		if (this.ownerUnit == null || UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
		{
			return false;
		}
		if (!(this.ownerUnit is PlayerObject) || GameSceneManager.Instance.SceneModel() != SceneMode.NormalScene)
		{
			return false;
		}
		UnLockItemData unLockItemDataByUnLockId = UnLockData.GetUnLockItemDataByUnLockId(this.guildHostileLockId);
		if (unLockItemDataByUnLockId == null)
		{
			return false;
		}
		if (this.ownerUnit.Level < unLockItemDataByUnLockId.level)
		{
			return false;
		}
		if (UnitObjectManager.Instance.CheckIsEnemyGuild(UnitObjectManager.Instance.mRoleObject, this.ownerUnit))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Resets the name to its Awake-captured anchor before UpdateHudText recomputes it, so repeated
	/// layouts start from the same base.
	/// </summary>
	private void UpdateTextColor(string Inname)
	{
		this.mName = Inname;
		this.mTextRectTransform.anchoredPosition = this.namePos;
		this.UpdateHudText();
	}

	/// <summary>
	/// Changing to the same type is a no-op. An ENEMY_PLAYER HUD keeps its type unless flag is
	/// false, and the base call always receives true.
	/// </summary>
	public override void ChangeTeam(HUDManager.HUDType type, bool flag = true)
	{
		if (type == this.hudType)
		{
			return;
		}
		if (this.hudType == HUDManager.HUDType.ENEMY_PLAYER && flag)
		{
			return;
		}
		base.ChangeTeam(type, true);
		this.ReBuildName();
		this.UpdateTextColor(this.mName);
	}

	public override void UpdateShield(int shield)
	{
		base.UpdateShield(shield);
		this.SetShield(shield);
	}

	/// <summary>
	/// Splits into three cases against maxHp = MaxHp + MaxHpAdd. With max 1000, HP 600 and shield
	/// 200, the HP fill is 0.6 and Shield1 is 0.8. With HP 900 and shield 300 the sum overflows, so
	/// only Shield2 shows at 0.3 and the HP fill is not touched in that branch.
	/// </summary>
	private void SetShield(int shield)
	{
		if (this.ownerUnit == null || this.ownerUnit.DataObject == null)
		{
			return;
		}
		if (this.mShield1 == null || this.mShield1 == null)
		{
			return;
		}
		long maxHp = this.ownerUnit.DataObject.QueryPropInt64("MaxHp") + this.ownerUnit.DataObject.QueryPropInt64("MaxHpAdd");
		long hp = this.ownerUnit.DataObject.QueryPropInt64("Hp");
		if (shield == 0)
		{
			if (this.mShield1.gameObject.activeSelf)
			{
				this.mShield1.gameObject.SetActive(false);
			}
			if (this.mShield2.gameObject.activeSelf)
			{
				this.mShield2.gameObject.SetActive(false);
			}
			this.mHpRenderer.fillAmount = (float)hp / (float)maxHp;
		}
		else if ((long)shield + hp <= maxHp)
		{
			hp = ((hp <= maxHp) ? hp : maxHp);
			this.mHpRenderer.fillAmount = (float)hp / (float)maxHp;
			if (!this.mShield1.gameObject.activeSelf)
			{
				this.mShield1.gameObject.SetActive(true);
			}
			if (this.mShield2.gameObject.activeSelf)
			{
				this.mShield2.gameObject.SetActive(false);
			}
			this.mShield1.fillAmount = (float)((long)shield + hp) / (float)maxHp;
		}
		else
		{
			if (this.mShield1.gameObject.activeSelf)
			{
				this.mShield1.gameObject.SetActive(false);
			}
			if (!this.mShield2.gameObject.activeSelf)
			{
				this.mShield2.gameObject.SetActive(true);
			}
			float fillAmount = (float)shield / (float)maxHp;
			this.mShield2.fillAmount = fillAmount;
		}
	}

	public void HideHpUnit()
	{
		this.mHpBg.gameObject.SetActive(false);
	}

	/// <summary>
	/// Clears owner-specific state and restores the name object while hiding the gather and
	/// war-unit objects, so the next InitHUD starts from a neutral layout.
	/// </summary>
	public override void Release()
	{
		base.Release();
		this.Leader = false;
		this.mGuildName = string.Empty;
		this.mJobName = string.Empty;
		this.mTextMesh.text = string.Empty;
		if (!this.mTextMesh.gameObject.activeSelf)
		{
			this.mTextMesh.gameObject.SetActive(true);
		}
		if (this.mGatherObj.gameObject.activeSelf)
		{
			this.mGatherObj.gameObject.SetActive(false);
		}
		if (this.mWarUnit.gameObject.activeSelf)
		{
			this.mWarUnit.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// hpRatio is not read; HP is taken from the data object's Hp over MaxHp + MaxHpAdd, then the
	/// shield is re-applied from the buff component's damage absorb so both bars agree.
	/// </summary>
	public override void UpdateHp(int hpRatio)
	{
		if (this.ownerUnit == null)
		{
			return;
		}
		long maxHp = this.ownerUnit.DataObject.QueryPropInt64("MaxHp") + this.ownerUnit.DataObject.QueryPropInt64("MaxHpAdd");
		long hp = this.ownerUnit.DataObject.QueryPropInt64("Hp");
		this.mHpRenderer.fillAmount = (float)hp / (float)maxHp;
		if (this.ownerUnit.BuffComponent != null)
		{
			int damageAbsorb = this.ownerUnit.BuffComponent.GetDamageAbsorb();
			this.SetShield(damageAbsorb);
		}
	}

	/// <summary>
	/// Runs every frame: a dead owner shows an empty bar, and Mathf.Approximately skips rewriting
	/// an unchanged fill.
	/// </summary>
	private void Update()
	{
		if (this.mHpRenderer != null)
		{
			long maxHp = this.ownerUnit.DataObject.QueryPropInt64("MaxHp") + this.ownerUnit.DataObject.QueryPropInt64("MaxHpAdd");
			long hp = (!this.ownerUnit.IsDead) ? this.ownerUnit.DataObject.QueryPropInt64("Hp") : 0L;
			float hpFill = (float)hp / (float)maxHp;
			if (!Mathf.Approximately(this.mHpRenderer.fillAmount, hpFill))
			{
				this.mHpRenderer.fillAmount = hpFill;
			}
		}
		this.UpdateWill();
		// The panel hides on the next frame number divisible by 150, not 150 frames after showing;
		// an emoji shown at frame 290 is hidden at 300.
		if (this.mEmojiShow && Time.frameCount % 150 == 0)
		{
			this.mEmojiShow = false;
			this.mEmojiPanel.SetActive(false);
		}
	}

	public override void UpdateMp(int mp, int maxMp)
	{
		base.UpdateMp(mp, maxMp);
		// Only the local role's HUD fills the MP bar; mp is clamped to maxMp so the fill never
		// exceeds 1.
		if (this.hudType == HUDManager.HUDType.ROLE)
		{
			mp = ((mp <= maxMp) ? mp : maxMp);
			this.mMp.fillAmount = (float)mp / (float)maxMp;
		}
	}

	public override void ChangeGuild(string guildName, int job)
	{
		base.ChangeGuild(guildName, job);
		this.mJobName = TextData.GetText("UI_Guild_05" + (job + 1));
		this.ReBuildName();
		this.UpdateHudText();
	}

	/// <summary>
	/// A PLAYER HUD with its HP background hidden pins the name at y 10. Otherwise the name sits at
	/// half its preferred height plus 10, so a 24-high name sits at 22. The title text and image
	/// are then placed relative to that name position.
	/// </summary>
	private void UpdateHudText()
	{
		if (this.hudType == HUDManager.HUDType.PLAYER)
		{
			if (this.mHpBg.IsActive())
			{
				this.mTextRectTransform.anchoredPosition = new Vector2(this.mTextMesh.rectTransform.anchoredPosition.x, this.mTextMesh.preferredHeight / 2f + 10f);
			}
			else
			{
				this.mTextRectTransform.anchoredPosition = new Vector2(this.mTextMesh.rectTransform.anchoredPosition.x, 10f);
			}
		}
		else
		{
			this.mTextRectTransform.anchoredPosition = new Vector2(this.mTextMesh.rectTransform.anchoredPosition.x, this.mTextMesh.preferredHeight / 2f + 10f);
		}
		this.mTitleTextRectTransform.anchoredPosition = new Vector2(0f, this.mTextMesh.rectTransform.anchoredPosition.y + this.mTextMesh.preferredHeight / 2f + 16f);
		this.mTitleImaRect.anchoredPosition = new Vector2(0f, this.mTextMesh.rectTransform.anchoredPosition.y + this.mTitleIma.preferredHeight / 2f + 16f);
	}

	/// <summary>
	/// The leader flag's visibility feeds UpdateRiskTitle, so the risk title is re-evaluated after
	/// the flag changes.
	/// </summary>
	public override void IsLeader(bool val, int _mask)
	{
		this.Leader = val;
		base.IsLeader(this.Leader, _mask);
		this.flag.gameObject.SetActive(this.Leader);
		this.ChangeflagIma(_mask);
		this.UpdateRiskTitle();
	}

	/// <summary>
	/// Mask 1 shows myflag; any other mask shows otherflag and also hides the risk title.
	/// </summary>
	private void ChangeflagIma(int mask)
	{
		if (mask == 1)
		{
			this.myflag.gameObject.SetActive(true);
			this.otherflag.gameObject.SetActive(false);
		}
		else
		{
			this.myflag.gameObject.SetActive(false);
			this.otherflag.gameObject.SetActive(true);
			this.mRiskTitleIma.transform.localScale = Vector3.zero;
		}
	}

	public override void ShowEmoji(object arg)
	{
		// arg is read as [0] sender guid (long), [1] emoji tag (byte), [2] face tag (string) and
		// [3] a bool; entries of other types make the casts throw.
		ArrayList arrayList = (ArrayList)arg;
		if (this.ownerUnit == null)
		{
			return;
		}
		long ownerGuid = this.ownerUnit.DataObject.QueryPropInt64("RGuid");
		long roleGuid = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("RGuid");
		// When [3] is false and an emoji is still showing, a new emoji from the local role is
		// refused with a tip instead of being played.
		if (!(bool)arrayList[3] && this.mEmojiShow && (long)arrayList[0] == roleGuid)
		{
			ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetTextByLua("UI_chatToMore001"));
			return;
		}
		// Every HUD receives the event, but only the one whose owner's RGuid matches the sender
		// plays the animation.
		if (ownerGuid == (long)arrayList[0])
		{
			LogManager.Instance.Log(new object[]
			{
				" ShowEmoji " + ownerGuid
			});
			List<Sprite> emojiAnimation = this.GetEmojiAnimation((byte)arrayList[1], (string)arrayList[2]);
			if (emojiAnimation == null)
			{
				return;
			}
			this.mEmojiPanel.SetActive(true);
            this.mEmojiAni.SpriteFrames = emojiAnimation;
            this.mEmojiAni.Play();
			this.mSpritlist = emojiAnimation;
		}
        base.ShowEmoji(arg);
		this.mEmojiShow = true;
	}

	/// <summary>
	/// Finds the InlineManager in a parent once and caches it. Returns the sprites of the first
	/// group whose tag equals faceTag, or null when there is no manager, no list for the tag, or no
	/// matching group.
	/// </summary>
	private List<Sprite> GetEmojiAnimation(byte tag, string faceTag)
	{
		if (this.mInlineMgr == null)
		{
			this.mInlineMgr = base.GetComponentInParent<InlineManager>();
		}
		if (this.mInlineMgr == null)
		{
			return null;
		}
		List<SpriteInforGroup> spritListByTag = this.mInlineMgr.GetSpritListByTag(tag);
		if (spritListByTag == null)
		{
			return null;
		}
		SpriteInforGroup spriteInforGroup = null;
		foreach (SpriteInforGroup current in spritListByTag)
		{
			if (current.tag == faceTag)
			{
				spriteInforGroup = current;
				break;
			}
		}
		List<Sprite> result = null;
		if (spriteInforGroup != null)
		{
			result = new List<Sprite>();
			foreach (SpriteInfor current2 in spriteInforGroup.listSpriteInfor)
			{
				result.Add(current2.sprite);
			}
		}
		return result;
	}

	/// <summary>
	/// Replays the stored frames each time the animation ends, which keeps the emoji looping until
	/// Update hides the panel.
	/// </summary>
	private void EmojiAnimOver()
	{
		this.mEmojiAni.SpriteFrames = this.mSpritlist;
		this.mEmojiAni.Play();
	}

	/// <summary>
	/// Deactivates every emoticon child first, so at most one child named by emoji is active
	/// afterwards. mEmoticonShow records the state for ShowChildrenStatus.
	/// </summary>
	public void ShowEmoji(bool show, string emoji)
	{
		if (this.mEmoticon != null)
		{
			for (int i = 0; i < this.mEmoticon.childCount; i++)
			{
				if (this.mEmoticon.GetChild(i).gameObject.activeSelf)
				{
					this.mEmoticon.GetChild(i).gameObject.SetActive(false);
				}
			}
			if (!this.mEmoticon.gameObject.activeSelf && show)
			{
				this.mEmoticonShow = true;
				this.mEmoticon.gameObject.SetActive(true);
			}
			else if (!show && this.mEmoticon.gameObject.activeSelf)
			{
				this.mEmoticon.gameObject.SetActive(false);
			}
			if (show)
			{
				Transform transform = this.mEmoticon.Find(emoji);
				if (transform != null)
				{
					transform.gameObject.SetActive(true);
				}
			}
			else
			{
				this.mEmoticonShow = false;
			}
		}
	}

	/// <summary>
	/// The bubble height becomes the text's preferred height plus 20, with a floor of 90, so text
	/// 50 high gives 90 and text 100 high gives 120. On show this method only records mSpeakShow;
	/// within this class the bubble is made active by ShowChildrenStatus.
	/// </summary>
	public void ShowSpeakUI(bool show, string content)
	{
		if (this.mSpeakImage != null)
		{
			if (show)
			{
				this.mSpeakContent.TextIndent = 0f;
				this.mSpeakContent.text = content;
				this.mSpeakContent.TextDirty = true;
				Vector2 sizeDelta = this.mSpeakImage.rectTransform.sizeDelta;
				sizeDelta.y = Mathf.Max(this.mSpeakContent.preferredHeight + 20f, 90f);
				this.mSpeakImage.rectTransform.sizeDelta = sizeDelta;
			}
			else
			{
				this.mSpeakShow = false;
			}
			if (!this.mSpeakImage.gameObject.activeSelf && show)
			{
				this.mSpeakShow = true;
			}
			else if (!show && this.mSpeakImage.gameObject.activeSelf)
			{
				this.mSpeakImage.gameObject.SetActive(false);
				this.mSpeakContent.text = string.Empty;
			}
		}
	}

	public void ShowPK(bool show)
	{
		if (this.mPKFlag != null)
		{
			if (!this.mPKFlag.gameObject.activeSelf && show)
			{
				this.mPKFlag.gameObject.SetActive(true);
			}
			else if (!show && this.mPKFlag.gameObject.activeSelf)
			{
				this.mPKFlag.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Returns true when the role's TeamProtect is 0.
	/// </summary>
	private bool IsTeamProtect(IUnitObject roleObj)
	{
		int teamProtect = roleObj.TeamProtect;
		if (teamProtect == 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true only when the role's GuildProtect is 0 and both units share the same nonzero
	/// guild guid, so guildless units are never protected.
	/// </summary>
	private bool IsGuildProtect(IUnitObject roleObj, IUnitObject playerObj)
	{
		int guildProtect = roleObj.GuildProtect;
		if (guildProtect == 0)
		{
			long guildGuid = roleObj.GuildGuid;
			long guildGuid2 = playerObj.GuildGuid;
			if (guildGuid != 0L && guildGuid == guildGuid2)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Only the local role's HUD follows the name-display option; other HUDs ignore the event.
	/// </summary>
	private void OnRoleHudVisbleChange(object obj = null)
	{
		if (this.hudType == HUDManager.HUDType.ROLE)
		{
			bool gameOptions_RoleNameDisplay = PlayerPrefsManager.Instance.GameOptions_RoleNameDisplay;
			this.AllowClose.SetActive(gameOptions_RoleNameDisplay);
		}
	}

	private void SetWarTeamIcon()
	{
		if (this.ownerUnit == null || this.ownerUnit.DataObject == null)
		{
			return;
		}
		int teamType = this.ownerUnit.DataObject.QueryPropInt("WorldWarSquadType");
		this.OnNarutoWarTeamChange(teamType);
	}

	/// <summary>
	/// Types 1 to 4 show teamFlag[teamType - 1], so type 3 uses index 2; any other value hides the
	/// icon by zero scale.
	/// </summary>
	public void OnNarutoWarTeamChange(int teamType)
	{
		if (teamType > 0 && teamType <= 4)
		{
			this.mWarTeamIcon.transform.localScale = Vector3.one;
			this.mWarTeamIcon.SpriteName = this.teamFlag[teamType - 1];
		}
		else
		{
			this.mWarTeamIcon.transform.localScale = Vector3.zero;
		}
	}

	/// <summary>
	/// True only when the owner is a dead PlayerObject in the local role's world-war camp and the
	/// local role's world-war team status is 2.
	/// </summary>
	private bool GetPlayerCureTeamStatus()
	{
		if (UnitObjectManager.Instance.mRoleObject == null)
		{
			return false;
		}
		if (this.ownerUnit == null || !(this.ownerUnit is PlayerObject))
		{
			return false;
		}
		if (!this.ownerUnit.IsDead)
		{
			return false;
		}
		RoleObject mRoleObject = UnitObjectManager.Instance.mRoleObject;
		if (mRoleObject.mWorldWarCamp != this.ownerUnit.mWorldWarCamp || mRoleObject.mWorldWarTeamStatus != 2)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Swaps the name group for the revive unit only on a change of state. The war canvas is sorted
	/// one above the joystick panel, so the revive button draws over it.
	/// </summary>
	public void SetPlayerCureTeamIcon()
	{
		if (this.GetPlayerCureTeamStatus())
		{
			if (!this.mWarUnit.gameObject.activeSelf)
			{
				this.AllowClose.SetActive(false);
				this.mWarUnit.gameObject.SetActive(true);
				IView view = GUIManager.Instance.GetView("JoyStickPanel");
				if (view != null)
				{
					this.mWarCanvas.sortingOrder = view.SortOrder + 1;
				}
			}
		}
		else if (this.mWarUnit.gameObject.activeSelf)
		{
			this.AllowClose.SetActive(true);
			this.mWarUnit.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Forwards the owner to listeners of the cure event; the click handler is attached in Awake
	/// and detached in OnDestroy.
	/// </summary>
	private void OnClickReviveHandler(GameObject go)
	{
		ClientEventManager.Instance.DispatchEvent("NarutoBattleCurePlayer", this.ownerUnit);
	}

	/// <summary>
	/// Shows the sum of wood and medicine counts only in the battle scene mode; 2 wood and 3
	/// medicine display as "【5】", and a zero total hides the counter.
	/// </summary>
	private void GatherNumShow()
	{
		if (this.ownerUnit == null || this.ownerUnit.DataObject == null)
		{
			return;
		}
		int medicineCount = this.ownerUnit.DataObject.QueryPropInt("WorldWarMedicineCount");
		int woodCount = this.ownerUnit.DataObject.QueryPropInt("WorldWarWoodCount");
		int gatherCount = woodCount + medicineCount;
		if (gatherCount > 0 && GameSceneManager.Instance.SceneModel() == SceneMode.NarutoBattleScene)
		{
			if (!this.mGatherObj.gameObject.activeSelf)
			{
				this.mGatherObj.gameObject.SetActive(true);
			}
			this.SetGatherObjPos();
			this.mGatherText.text = "【" + gatherCount + "】";
		}
		else if (this.mGatherObj.gameObject.activeSelf)
		{
			this.mGatherObj.gameObject.SetActive(false);
		}
	}
    
    /// <summary>
    /// The counter sits at y 24 while a title is shown and at y 4 otherwise, so it clears the
    /// title.
    /// </summary>
    private void SetGatherObjPos()
    {
        Vector3 position = Vector3.zero;
		if (this.mTitleObj.activeSelf)
		{
			position.y = 24f;
			this.mGatherObj.transform.localPosition = position;
		}
		else
		{
			position.y = 4f;
			this.mGatherObj.transform.localPosition = position;
		}
	}

	/// <summary>
	/// Rebuilding the name runs GatherNumShow among the other icon refreshes.
	/// </summary>
	public void ShowNarutoBattleGather()
	{
		this.ReBuildName();
	}
}
