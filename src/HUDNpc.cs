/*
 * Drives the overhead display of an NPC. Awake caches child widgets by path. The InitHUD
 * overloads, UpdateHudName and ChangeNameColor store the name and quality, then call ReBuildName
 * and UpdateTextColor to build and show a rich-text label. Units whose Script is WorldWarFlag skip
 * the label and show the WarUnit branch instead, where a flag or summon image is filled from the
 * CampValue property. mSpeakShow and mEmoticonShow record whether the bubble and emoticon were
 * requested, so ShowChildrenStatus(true) restores only those, and Release resets the instance so
 * it can be reused.
 */
using UnityEngine;
using UnityEngine.UI;

[XLua.LuaCallCSharp(XLua.GenFlag.No), XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class HUDNpc : HUD
{
	private UGUISpriteName mTaskRenderer;

	private Image mSpeakImage;

	private InlineText mSpeakContent;

	private Transform mEmoticon;

	private Text mTextMesh;

	private Transform mWarUnit;

	private Image mFlagUnit;

	private UGUISpriteName mFlagSpriteName;

	private Image mFlagImage;

	private Image mSummonUnit;

	private UGUISpriteName mSummonSpriteName;

	private Image mSummonImage;

	/// <summary>
	/// Sprite name for the task icon; when it is empty, ShowFuncIconStatus hides the icon except
	/// for one config id.
	/// </summary>
	private string mTaskFlag = string.Empty;

	/// <summary>
	/// Holds the uniform scale; ScaleIcon overwrites x, y and z each time before assigning it.
	/// </summary>
	private Vector3 mIconScale = Vector3.one;

	/// <summary>
	/// Selects the name colour in ReBuildName; -1, or any value other than 1, 2 or 3, appends no
	/// name at all.
	/// </summary>
	private int mQuality = -1;

	public string TaskFlag
	{
		get
		{
			return mTaskFlag;
		}
		set
		{
			mTaskFlag = value;
		}
	}

	protected override void Awake()
	{
		base.Awake();
		// Each path must exist under the HUD root, or GetComponent on the null Find result throws
		// here.
		mTaskRenderer = ((Component)mTransform.Find("taskIcon")).GetComponent<UGUISpriteName>();
		mTextMesh = ((Component)mTransform.Find("Name")).GetComponent<Text>();
		mSpeakImage = ((Component)mTransform.Find("speak")).GetComponent<Image>();
		mSpeakContent = ((Component)mTransform.Find("speak/speakContent")).GetComponent<InlineText>();
		mWarUnit = mTransform.Find("WarUnit");
		mFlagUnit = ((Component)mTransform.Find("WarUnit/Flag")).GetComponent<Image>();
		mFlagSpriteName = ((Component)mTransform.Find("WarUnit/Flag/FlagSprite")).GetComponent<UGUISpriteName>();
		mFlagImage = ((Component)mTransform.Find("WarUnit/Flag/FlagSprite")).GetComponent<Image>();
		mSummonUnit = ((Component)mTransform.Find("WarUnit/Summon")).GetComponent<Image>();
		mSummonSpriteName = ((Component)mTransform.Find("WarUnit/Summon/SummonSprite")).GetComponent<UGUISpriteName>();
		mSummonImage = ((Component)mTransform.Find("WarUnit/Summon/SummonSprite")).GetComponent<Image>();
		mEmoticon = mTransform.Find("emoticon");
		hasFuncIcon = true;
		cameraDistance = HUDManager.Instance.NpcNameDistance;
		mSpeakShow = false;
		hudType = HUDManager.HUDType.NPC;
	}

	/// <summary>
	/// Rebuilds only when the name differs; null or empty becomes "unknown", so a later empty name
	/// compares unequal again and triggers another rebuild.
	/// </summary>
	public override void UpdateHudName(Transform owner, string sName)
	{
		if (!(mName == sName))
		{
			if (string.IsNullOrEmpty(sName))
			{
				sName = "unknown";
			}
			mName = sName;
			ReBuildName();
			UpdateTextColor();
		}
	}

	/// <summary>
	/// Only stores the flag; the icon sprite changes on the next ShowFuncIconStatus call.
	/// </summary>
	public override void UpdateHudTaskFlag(Transform owner, string taskFlag)
	{
		if (!(mTaskFlag == taskFlag))
		{
			mTaskFlag = taskFlag;
		}
	}

	/// <summary>
	/// Stores the quality so ReBuildName can choose the name colour.
	/// </summary>
	public override void InitHUD(Transform owner, string sName, int quality, HUDManager.HUDType type)
	{
		base.InitHUD(owner, sName, quality, type);
		mName = sName;
		mQuality = quality;
		ReBuildName();
		UpdateTextColor();
	}

	/// <summary>
	/// This overload leaves mQuality as it was, -1 on a fresh instance, in which case no name text
	/// is appended.
	/// </summary>
	public override void InitHUD(Transform owner, string name, int hp, int maxHp, HUDManager.HUDType type)
	{
		base.InitHUD(owner, name, hp, maxHp, type);
		mName = name;
		ReBuildName();
		UpdateTextColor();
	}

	/// <summary>
	/// Builds mConnectedStr from an optional function title line from FuncNpcData followed by the
	/// name coloured by mQuality. For example, quality 2 with a function name gives the title, a
	/// newline, then the name in the second colour. It does nothing when there is no owner unit.
	/// </summary>
	private void ReBuildName()
	{
		if (!(ownerUnit == null))
		{
			// War flag units switch to the WarUnit display and leave the previous label string
			// untouched.
			if (ownerUnit.Script == "WorldWarFlag")
			{
				SetWorldWarState();
				return;
			}
			// Starting from an empty string keeps a repeated rebuild from appending the name
			// twice.
			mWarUnit.gameObject.SetActive(false);
			mConnectedStr = string.Empty;
			FunctionNpcItem functionNpcItem = FuncNpcData.GetFunctionNpcItem(ownerUnit.ConfigId);
			if (functionNpcItem != null && !string.IsNullOrEmpty(functionNpcItem.NpcFunctionName))
			{
				mConnectedStr = GameTools.StringBuilder("<color=#ffb43e>", TextData.GetCharacterText(functionNpcItem.NpcFunctionName), "</color>\n");
			}
			switch (mQuality)
			{
			case 1:
				mConnectedStr += GameTools.StringBuilder("<color=#aafa4b>", mName, "</color>");
				break;
			case 2:
				mConnectedStr += GameTools.StringBuilder("<color=#54de7b>", mName, "</color>");
				break;
			case 3:
				mConnectedStr += GameTools.StringBuilder("<color=#ff0000>", mName, "</color>");
				break;
			}
		}
	}

	/// <summary>
	/// Shows WarUnit only when GetNarutoFlagStatus is true, and hides the label, emoticon, bubble
	/// and task icon. The fill is set only on the change from hidden to shown, so calls made while
	/// WarUnit is already visible do not refresh it.
	/// </summary>
	public void SetWorldWarState()
	{
		if (GetNarutoFlagStatus())
		{
			if (!mWarUnit.gameObject.activeSelf)
			{
				mWarUnit.gameObject.SetActive(true);
				mTextMesh.gameObject.SetActive(false);
				mEmoticon.gameObject.SetActive(false);
				mSpeakImage.gameObject.SetActive(false);
				mTaskRenderer.gameObject.SetActive(false);
				SetWorldImageFill();
			}
		}
		else if (mWarUnit.gameObject.activeSelf)
		{
			mWarUnit.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Type 1 shows the summon image and type 2 the flag image. The sign of CampValue picks the
	/// sprite and its magnitude sets the fill; any other type changes nothing.
	/// </summary>
	public void SetWorldImageFill()
	{
		if (!(ownerUnit == null) && ownerUnit.DataObject != null)
		{
			NpcItem npcItem = NpcData.GetNpcItem(ownerUnit.ConfigId);
			if (npcItem != null)
			{
				// Example: CampValue -250 on a type 2 unit selects the negative-value sprite with
				// a fill of 0.25.
				int num = ownerUnit.DataObject.QueryPropInt("CampValue");
				if (npcItem.WarNpcType == 1)
				{
					mFlagUnit.gameObject.SetActive(false);
					mSummonUnit.gameObject.SetActive(true);
					if (num >= 0)
					{
						mSummonSpriteName.SpriteName = string.Empty;
					}
					else
					{
						mSummonSpriteName.SpriteName = "zhaoji_4";
					}
					SetImageFillValue(mSummonImage, num);
				}
				else if (npcItem.WarNpcType == 2)
				{
					mFlagUnit.gameObject.SetActive(true);
					mSummonUnit.gameObject.SetActive(false);
					if (num >= 0)
					{
						mFlagSpriteName.SpriteName = "zhaoji_6";
					}
					else
					{
						mFlagSpriteName.SpriteName = "zhaoji_7";
					}
					SetImageFillValue(mFlagImage, num);
				}
			}
		}
	}

	/// <summary>
	/// True only when the owner has a data object and its NpcItem has WarNpcType 1 or 2.
	/// </summary>
	private bool GetNarutoFlagStatus()
	{
		if (ownerUnit == null || ownerUnit.DataObject == null)
		{
			return false;
		}
		NpcItem npcItem = NpcData.GetNpcItem(ownerUnit.ConfigId);
		if (npcItem == null)
		{
			return false;
		}
		if (npcItem.WarNpcType == 1 || npcItem.WarNpcType == 2)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Showing re-runs SetWorldWarState instead of forcing WarUnit on, so non-war NPCs stay without
	/// it.
	/// </summary>
	private void SetWorldImageStatus(bool status)
	{
		if (status)
		{
			SetWorldWarState();
		}
		else if (mWarUnit.gameObject.activeSelf)
		{
			mWarUnit.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Treats the absolute value as thousandths, so 500 gives 0.5; Image.fillAmount clamps values
	/// past 1000 to 1.
	/// </summary>
	public void SetImageFillValue(Image sprite, int value)
	{
		sprite.fillAmount = Mathf.Abs(value) * 0.001f;
	}

	/// <summary>
	/// Uses the colour type as the quality and rebuilds the label.
	/// </summary>
	public override void ChangeNameColor(int colorType)
	{
		base.ChangeNameColor(colorType);
		mQuality = colorType;
		ReBuildName();
		UpdateTextColor();
	}

	/// <summary>
	/// Without a data object the label keeps its previous text.
	/// </summary>
	private void UpdateTextColor()
	{
		if (!(ownerUnit == null) && ownerUnit.DataObject != null)
		{
			mTextMesh.text = mConnectedStr;
		}
	}

	/// <summary>
	/// Returns the HUD to a reusable default: label active but empty, task icon and WarUnit hidden,
	/// flag and names cleared. mQuality is not reset.
	/// </summary>
	public override void Release()
	{
		base.Release();
		mTaskRenderer.gameObject.SetActive(false);
		mTaskFlag = string.Empty;
		mShow = true;
		mName = string.Empty;
		mConnectedStr = string.Empty;
		mTextMesh.text = string.Empty;
		if (!mTextMesh.gameObject.activeSelf)
		{
			mTextMesh.gameObject.SetActive(true);
		}
		if (mWarUnit.gameObject.activeSelf)
		{
			mWarUnit.gameObject.SetActive(false);
		}
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		mTaskRenderer = null;
		mTextMesh = null;
	}

	/// <summary>
	/// Hiding turns off every child. Showing turns the bubble and emoticon back on only if their
	/// show flags are set, and re-checks the war state.
	/// </summary>
	public override void ShowChildrenStatus(bool val)
	{
		base.ShowChildrenStatus(val);
		mTextMesh.gameObject.SetActive(val);
		SetWorldImageStatus(val);
		// Always applies when hiding; when showing, applies only if the bubble was requested.
		if ((mSpeakShow && val) || !val)
		{
			if (mSpeakImage != null)
			{
				mSpeakImage.gameObject.SetActive(val);
			}
		}
		if ((mEmoticonShow && val) || !val)
		{
			if (mEmoticon != null)
			{
				mEmoticon.gameObject.SetActive(val);
			}
		}
		if (mTaskRenderer != null)
		{
			GameTools.SafeActive(mTaskRenderer.gameObject, val);
		}
		// Refreshes the label text once it is visible again.
		if (val)
		{
			UpdateTextColor();
		}
	}

	/// <summary>
	/// One config id always shows the task icon with its current sprite. Otherwise an empty flag
	/// hides the icon and a non-empty flag shows it with that sprite name.
	/// </summary>
	public override void ShowFuncIconStatus(bool val)
	{
		base.ShowFuncIconStatus(val);
		if (ownerUnit.ConfigId == 66310002)
		{
			mTaskRenderer.gameObject.SetActive(true);
		}
		else if (string.IsNullOrEmpty(mTaskFlag))
		{
			mTaskRenderer.gameObject.SetActive(false);
		}
		else
		{
			if (!mTaskRenderer.gameObject.activeSelf)
			{
				mTaskRenderer.gameObject.SetActive(true);
			}
			mTaskRenderer.SpriteName = mTaskFlag;
		}
	}

	/// <summary>
	/// Deactivates every child under the emoticon root, then shows the root and the child named
	/// emoji. An unknown name leaves the root visible with no child active. mEmoticonShow is set
	/// true only when the root is switched on, and false on hide.
	/// </summary>
	public void ShowEmoji(bool show, string emoji)
	{
		if (mEmoticon != null)
		{
			for (int i = 0; i < mEmoticon.childCount; i++)
			{
				if (mEmoticon.GetChild(i).gameObject.activeSelf)
				{
					mEmoticon.GetChild(i).gameObject.SetActive(false);
				}
			}
			if (!mEmoticon.gameObject.activeSelf && show)
			{
				mEmoticonShow = true;
				mEmoticon.gameObject.SetActive(true);
			}
			else if (!show && mEmoticon.gameObject.activeSelf)
			{
				mEmoticon.gameObject.SetActive(false);
			}
			if (show)
			{
				Transform transform = mEmoticon.Find(emoji);
				if (transform != null)
				{
					transform.gameObject.SetActive(true);
				}
			}
			else
			{
				mEmoticonShow = false;
			}
		}
	}

	/// <summary>
	/// Sizes the bubble to its text. Height is the preferred height plus 20, at least 76; width is
	/// 140 for text narrower than 140, otherwise 200. For example, preferred 120x30 gives 140x76.
	/// </summary>
	public void ShowSpeakUI(bool show, string content)
	{
		if (mSpeakImage != null)
		{
			if (show)
			{
				mSpeakContent.text = content;
				Vector2 sizeDelta = mSpeakImage.rectTransform.sizeDelta;
				sizeDelta.y = Mathf.Max(mSpeakContent.preferredHeight + 20f, 76f);
				if (mSpeakContent.preferredWidth < 140f)
				{
					sizeDelta.x = 140f;
				}
				else
				{
					sizeDelta.x = 200f;
				}
				mSpeakImage.rectTransform.sizeDelta = sizeDelta;
			}
			else
			{
				mSpeakShow = false;
			}
			// Showing only sets mSpeakShow and does not activate the bubble, which appears on the
			// next ShowChildrenStatus(true). Hiding deactivates the bubble and empties its text.
			if (!mSpeakImage.gameObject.activeSelf && show)
			{
				mSpeakShow = true;
			}
			else if (!show && mSpeakImage.gameObject.activeSelf)
			{
				mSpeakImage.gameObject.SetActive(false);
				mSpeakContent.text = string.Empty;
			}
		}
	}

	/// <summary>
	/// Rescales the task icon every frame, but only while it is active.
	/// </summary>
	protected override void LateUpdate()
	{
		base.LateUpdate();
		if (mTaskRenderer.gameObject.activeSelf && GameTools.SelfSafeActive(mTaskRenderer.gameObject))
		{
			ScaleIcon(((Component)mTaskRenderer).transform);
		}
	}

	/// <summary>
	/// scale = clamp(1 - (distance / funcIconDistance - 0.1), 0.5, 1). For example,
	/// funcIconDistance 20 at distance 10 gives 1 - 0.4 = 0.6, and distances up to 2 keep full
	/// size. Without a camera the scale resets to 1.
	/// </summary>
	private void ScaleIcon(Transform tf)
	{
		if (CameraManager.Instance != null && CameraManager.Instance.mCurrentCamerTransform != null)
		{
			float distance = Vector3.Distance(mOwner.position, CameraManager.Instance.mCurrentCamerTransform.position);
			float scale = distance / funcIconDistance;
			scale -= 0.1f;
			scale = Mathf.Clamp(1f - scale, 0.5f, 1f);
			mIconScale.x = scale;
			mIconScale.z = (mIconScale.y = scale);
			tf.localScale = mIconScale;
		}
		else
		{
			tf.localScale = Vector3.one;
		}
	}

	/// <summary>
	/// The __callBase_ methods call the HUD base implementation directly, bypassing this class's
	/// overrides.
	/// </summary>
	public void __callBase_Awake()
	{
		base.Awake();
	}

	public void __callBase_UpdateHudName(Transform P_0, string P_1)
	{
		base.UpdateHudName(P_0, P_1);
	}

	public void __callBase_UpdateHudTaskFlag(Transform P_0, string P_1)
	{
		base.UpdateHudTaskFlag(P_0, P_1);
	}

	public void __callBase_InitHUD(Transform P_0, string P_1, int P_2, HUDManager.HUDType P_3)
	{
		base.InitHUD(P_0, P_1, P_2, P_3);
	}

	public void __callBase_InitHUD(Transform P_0, string P_1, int P_2, int P_3, HUDManager.HUDType P_4)
	{
		base.InitHUD(P_0, P_1, P_2, P_3, P_4);
	}

	public void __callBase_Release()
	{
		base.Release();
	}

	public void __callBase_OnDestroy()
	{
		base.OnDestroy();
	}

	public void __callBase_ShowChildrenStatus(bool P_0)
	{
		base.ShowChildrenStatus(P_0);
	}

	public void __callBase_ShowFuncIconStatus(bool P_0)
	{
		base.ShowFuncIconStatus(P_0);
	}

	public void __callBase_LateUpdate()
	{
		base.LateUpdate();
	}
}
