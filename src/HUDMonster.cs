using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class HUDMonster : HUD
{
	public HUDMonster()
	{
		this.mWorldEffectName = "UI_RJDZ_chakelapaoxuli";
	}

	protected override void Awake()
	{
		base.Awake();
		this.mHp = this.mTransform.Find("HpBg/Hp").GetComponent<Image>();
		this.mHpSpriteName = this.mTransform.Find("HpBg/Hp").GetComponent<UGUISpriteName>();
		this.mTextMesh = this.mTransform.Find("Name").GetComponent<Text>();
		this.mHardMosterIcon = this.mTransform.Find("Name/Icon").GetComponent<Image>();
		this.mSpiteName = this.mHardMosterIcon.GetComponent<UGUISpriteName>();
		this.mHpBgRect = this.mTransform.Find("HpBg").GetComponent<RectTransform>();
		this.mShield1 = this.mTransform.Find("HpBg/Shield1").GetComponent<Image>();
		this.mShield2 = this.mTransform.Find("HpBg/Shield2").GetComponent<Image>();
		this.mSpeakImage = this.mTransform.Find("speak").GetComponent<Image>();
		this.mSpeakContent = this.mTransform.Find("speak/speakContent").GetComponent<InlineText>();
		this.mEmoticon = this.mTransform.Find("emoticon");
		this.mWarCanvas = this.mTransform.Find("WarUnit").GetComponent<Canvas>();
		this.mWarUnit = this.mTransform.Find("WarUnit").GetComponent<RectTransform>();
		this.mSealUnit = this.mTransform.Find("WarUnit/Seal").GetComponent<RectTransform>();
		this.mSealImage = this.mTransform.Find("WarUnit/Seal/SealBg").GetComponent<Image>();
		this.mSealRateImage = this.mTransform.Find("WarUnit/Seal/SealImage").GetComponent<Image>();
		this.mChargeUnit = this.mTransform.Find("WarUnit/Charge").GetComponent<RectTransform>();
		this.mChargeImage = this.mTransform.Find("WarUnit/Charge/ChargeBg").GetComponent<Image>();
		this.mChargeRateImage = this.mTransform.Find("WarUnit/Charge/ChargeImage").GetComponent<Image>();
		this.cameraDistance = int.Parse(GameData.GetGameData("NpcNameDistance"));
		this.cameraDistance = int.Parse(GameData.GetGameData("NpcDistance"));
		this.hudType = HUDManager.HUDType.MONSTER;
		UGUIEventListener.Get(this.mSealImage.gameObject).onClick = new GameObjectDelegate(this.OnClickSealHandler);
		UGUIEventListener.Get(this.mChargeImage.gameObject).onClick = new GameObjectDelegate(this.OnClickChargeHandler);
	}

	public override void UpdateHudName(Transform owner, string sName)
	{
		if (this.mName == sName)
		{
			return;
		}
		if (string.IsNullOrEmpty(sName))
		{
			sName = "unknown";
		}
		this.mName = sName;
		this.ReBuildName();
		this.UpdateTextColor();
	}

	public override void InitHUD(Transform owner, string name, int quality, HUDManager.HUDType type)
	{
		base.InitHUD(owner, name, quality, type);
		this.mName = name;
		this.ReBuildName();
		this.UpdateTextColor();
		if (type == HUDManager.HUDType.BOSS)
		{
			this.ShowChildrenStatus(true);
			this.usePropertyShow = false;
		}
		else if (type == HUDManager.HUDType.MONSTER)
		{
			this.ShowChildrenStatus(true);
			this.usePropertyShow = false;
		}
	}

	public override void InitHUD(Transform owner, string name, int hp, int maxHp, HUDManager.HUDType type)
	{
		base.InitHUD(owner, name, hp, maxHp, type);
		this.mName = name;
		this.ReBuildName();
		this.UpdateTextColor();
		if (type == HUDManager.HUDType.BOSS)
		{
			this.ShowChildrenStatus(true);
			this.usePropertyShow = false;
		}
		else if (type == HUDManager.HUDType.MONSTER)
		{
			this.ShowChildrenStatus(true);
			this.usePropertyShow = false;
		}
	}

	public override void UpdateShield(int shield)
	{
		base.UpdateShield(shield);
		this.SetShield(shield);
	}

	private void SetShield(int shield)
	{
		if (this.ownerUnit == null)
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
			this.mHp.fillAmount = (float)hp / (float)maxHp;
		}
		else if ((long)shield + hp <= maxHp)
		{
			hp = ((hp <= maxHp) ? hp : maxHp);
			this.mHp.fillAmount = (float)hp / (float)maxHp;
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
			float shieldFill = (float)shield / (float)maxHp;
			this.mShield2.fillAmount = shieldFill;
		}
	}

	public override void ChangeProperty(int val)
	{
	}

	private void UpdateTextColor()
	{
		this.mTextMesh.text = this.mConnectedStr;
		this.mTextMesh.rectTransform.sizeDelta = new Vector2(this.mTextMesh.preferredWidth + 8f, this.mTextMesh.preferredHeight + 4f);
	}

	private void ReBuildName()
	{
		if (this.ownerUnit == null)
		{
			return;
		}
		this.npcItem = NpcData.GetNpcItem(this.ownerUnit.ConfigId);
		this.SetName();
		this.UpdateIconIndicate();
	}

	private void PrivateSetBloodStatus(bool val)
	{
		if (val)
		{
			if (!this.mHpBgRect.gameObject.activeSelf && !this.mForceHide)
			{
				this.mHpBgRect.gameObject.SetActive(true);
			}
		}
		else if (this.mHpBgRect.gameObject.activeSelf)
		{
			this.mHpBgRect.gameObject.SetActive(false);
		}
	}

	public void SetName()
	{
		if (UnitObjectManager.Instance.mRoleObject == null)
		{
			return;
		}
		string displayName = this.SetCarrierName();
		bool isTeammate = UnitObjectManager.Instance.IsTeam(UnitObjectManager.Instance.mRoleObject, this.ownerUnit);
		if (this.ownerUnit.DataObject.QueryPropInt64("ExcluOtherGUID") == UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("RGuid") || isTeammate)
		{
			this.mConnectedStr = GameTools.StringBuilder(new object[]
			{
				"<color=#ffd71c>",
				displayName,
				"</color>"
			});
			this.mHpSpriteName.SpriteName = "xuetiao_lan";
		}
		else
		{
			this.mHpSpriteName.SpriteName = "xuetiao_guai";
			string nameColor = this.ownerUnit.DataObject.QueryPropString("NameColor");
			if (!string.IsNullOrEmpty(nameColor))
			{
				this.mConnectedStr = GameTools.StringBuilder(new object[]
				{
					"<color=#",
					nameColor,
					">",
					displayName,
					"</color>"
				});
				if (nameColor == "b2dd93")
				{
					this.PrivateSetBloodStatus(false);
				}
				else
				{
					this.PrivateSetBloodStatus(true);
				}
			}
			else
			{
				this.PrivateSetBloodStatus(true);
				if (this.ownerUnit.DataObject.QueryPropInt("Initiative") == 1)
				{
					if (this.npcItem != null && !string.IsNullOrEmpty(this.npcItem.NamePrefix))
					{
						if (UnitObjectManager.Instance.mRoleObject.mIsConvoyLordState)
						{
							this.mConnectedStr = GameTools.StringBuilder(new object[]
							{
								"<color=#ff444c>",
								displayName,
								"</color>"
							});
						}
						else
						{
							this.mConnectedStr = GameTools.StringBuilder(new object[]
							{
								"<color=#ffd71c>",
								displayName,
								"</color>"
							});
						}
					}
					else
					{
						this.mConnectedStr = GameTools.StringBuilder(new object[]
						{
							"<color=#ff444c>",
							displayName,
							"</color>"
						});
					}
				}
				else
				{
					this.mConnectedStr = GameTools.StringBuilder(new object[]
					{
						"<color=#ffd71c>",
						displayName,
						"</color>"
					});
				}
			}
			if (this.npcItem != null && !string.IsNullOrEmpty(this.npcItem.NamePrefix))
			{
				this.mConnectedStr = string.Format(TextData.GetCharacterTextUseColor(this.npcItem.NamePrefix), this.mConnectedStr);
			}
		}
	}

	public override void ChangeNameColorByProperty()
	{
		base.ChangeNameColorByProperty();
		if (this.npcItem == null)
		{
			this.npcItem = NpcData.GetNpcItem(this.ownerUnit.ConfigId);
		}
		this.SetName();
	}

	private void UpdateIconIndicate()
	{
		if (this.npcItem == null)
		{
			this.npcItem = NpcData.GetNpcItem(this.ownerUnit.ConfigId);
		}
		if (this.npcItem != null)
		{
			this.mHardMosterIcon.gameObject.SetActive(true);
			if (this.npcItem.Taplogo > 0)
			{
				if (this.npcItem.Taplogo == 1)
				{
					this.mSpiteName.SpriteName = "jingying";
				}
				else if (this.npcItem.Taplogo == 2)
				{
					this.mSpiteName.SpriteName = "boss";
				}
			}
			else
			{
				this.mHardMosterIcon.gameObject.SetActive(false);
			}
		}
	}

	public override void SetBloodBarVisible(bool val)
	{
		base.SetBloodBarVisible(val);
		if (val)
		{
			this.PrivateSetBloodStatus(true);
			this.mForceHide = false;
		}
		else
		{
			this.mForceHide = true;
			this.PrivateSetBloodStatus(false);
		}
	}

	public override void UpdateHp(int hpRatio)
	{
		if (this.ownerUnit != null && this.ownerUnit.DataObject != null)
		{
			if (this.ownerUnit.DataObject.QueryPropInt("Dead") == 1)
			{
				hpRatio = 0;
			}
			long maxHp = this.ownerUnit.DataObject.QueryPropInt64("MaxHp") + this.ownerUnit.DataObject.QueryPropInt64("MaxHpAdd");
			long hp = this.ownerUnit.DataObject.QueryPropInt64("Hp");
			this.mHp.fillAmount = (float)hp / (float)maxHp;
			if (this.ownerUnit.BuffComponent != null)
			{
				int damageAbsorb = this.ownerUnit.BuffComponent.GetDamageAbsorb();
				this.SetShield(damageAbsorb);
			}
		}
	}

	private void Update()
	{
		if (this.mHp != null)
		{
			long maxHp = this.ownerUnit.DataObject.QueryPropInt64("MaxHp") + this.ownerUnit.DataObject.QueryPropInt64("MaxHpAdd");
			long hp = this.ownerUnit.DataObject.QueryPropInt64("Hp");
			float hpFill = (float)hp / (float)maxHp;
			if (!Mathf.Approximately(this.mHp.fillAmount, hpFill))
			{
				this.mHp.fillAmount = hpFill;
			}
		}
		this.SetWarUnitPosition();
	}

	public override void Release()
	{
		base.Release();
		this.mShow = true;
		this.mForceHide = false;
		this.mTextMesh.text = string.Empty;
		this.PrivateSetBloodStatus(true);
		if (!this.mTextMesh.gameObject.activeSelf)
		{
			this.mTextMesh.gameObject.SetActive(true);
		}
		if (this.mChargeUnit.gameObject.activeSelf)
		{
			this.mChargeUnit.gameObject.SetActive(false);
		}
		if (this.mSealUnit.gameObject.activeSelf)
		{
			this.mSealUnit.gameObject.SetActive(false);
		}
		if (this.mSealEffect != null)
		{
			UnityEngine.Object.Destroy(this.mSealEffect);
		}
	}

	protected override void OnDestroy()
	{
		UGUIEventListener.Get(this.mSealImage.gameObject).onClick = null;
		base.OnDestroy();
		this.mTextMesh = null;
	}

	public override void ShowChildrenStatus(bool val)
	{
		base.ShowChildrenStatus(val);
		this.mTextMesh.gameObject.SetActive(val);
		this.PrivateSetBloodStatus(val);
		this.SetWarUnitVisible(val);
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
		this.SetHpAndNameTextColorByForce(val);
		if (val)
		{
			this.UpdateTextColor();
		}
	}

	public void SetHpAndNameTextColorByForce(bool val)
	{
		if (!val)
		{
			return;
		}
		if (this.ownerUnit is CarrierNpcObject)
		{
			return;
		}
		bool flag = UnitObjectManager.Instance.IsTeam(UnitObjectManager.Instance.mRoleObject, this.ownerUnit);
		if (flag)
		{
			if (GameSceneManager.Instance.SceneModel() == SceneMode.NarutoBattleScene)
			{
				this.mHpSpriteName.SpriteName = "xuetiao_lan";
				this.PrivateSetBloodStatus(true);
			}
			else
			{
				this.PrivateSetBloodStatus(false);
			}
		}
		else
		{
			this.mHpSpriteName.SpriteName = "xuetiao_guai";
			this.PrivateSetBloodStatus(true);
		}
		this.SetName();
	}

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

	public void ShowSpeakUI(bool show, string content)
	{
		if (this.mSpeakImage != null)
		{
			if (show)
			{
				this.mSpeakContent.text = content;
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
				this.mSpeakContent.text = string.Empty;
				this.mSpeakImage.gameObject.SetActive(false);
			}
		}
	}

	private string SetCarrierName()
	{
		if (this.mCarrierStatus && this.ownerUnit.linkObj != null && this.ownerUnit.linkObj.target != null && !this.mName.Contains(this.ownerUnit.linkObj.target.Name))
		{
			return GameTools.StringBuilder(new object[]
			{
				this.mName,
				"(",
				this.ownerUnit.linkObj.target.Name,
				")"
			});
		}
		if (this.ownerUnit != null && this.ownerUnit.Script == "TrapNpc")
		{
			return string.Empty;
		}
		return this.mName;
	}

	public void CarrierName(bool status)
	{
		this.mCarrierStatus = status;
		this.SetName();
	}

	private bool GetSealStatus()
	{
		if (UnitObjectManager.Instance.mRoleObject == null || this.ownerUnit == null || this.ownerUnit.DataObject == null)
		{
			return false;
		}
		RoleObject mRoleObject = UnitObjectManager.Instance.mRoleObject;
		if (mRoleObject.IsDead)
		{
			return false;
		}
		if (mRoleObject.mWorldWarTeamStatus != 3)
		{
			return false;
		}
		if (this.ownerUnit.Script != "WorldWarBattleNpc" && this.ownerUnit.Script != "WorldWarCannon")
		{
			return false;
		}
		if (this.ownerUnit.Script == "WorldWarCannon" && mRoleObject.mWorldWarCamp == this.ownerUnit.mWorldWarCamp)
		{
			return false;
		}
		if (mRoleObject.mWorldWarCamp == this.ownerUnit.mWorldWarCamp)
		{
			return false;
		}
		NpcItem npcItem = NpcData.GetNpcItem(this.ownerUnit.ConfigId);
		if (npcItem == null || npcItem.WarSealType == 0)
		{
			return false;
		}
		int sealStatus = this.ownerUnit.DataObject.QueryPropInt("WorldWarSealStatus");
		if (sealStatus == 1)
		{
			return false;
		}
		if (npcItem.WarSealType == 1)
		{
			return true;
		}
		if (npcItem.WarSealType == 2 && this.ownerUnit.IsDead)
		{
			return true;
		}
		return false;
	}

	private void SetSealImageStatus()
	{
		if (this.GetSealStatus())
		{
			if (!this.mSealUnit.gameObject.activeSelf)
			{
				this.mSealUnit.gameObject.SetActive(true);
				this.SetWarUnitSortOrder();
				this.SetSeal();
				this.SetSealEffect();
			}
		}
		else if (this.mWarUnit.gameObject.activeSelf)
		{
			this.mSealUnit.gameObject.SetActive(false);
		}
	}

	private void SetWarUnitSortOrder()
	{
		IView view = GUIManager.Instance.GetView("JoyStickPanel");
		if (view != null)
		{
			this.mWarCanvas.sortingOrder = view.SortOrder + 1;
		}
	}

	private void SetSeal()
	{
		if (this.ownerUnit == null || this.ownerUnit.DataObject == null)
		{
			return;
		}
		NpcItem npcItem = NpcData.GetNpcItem(this.ownerUnit.ConfigId);
		if (npcItem == null || npcItem.WarSealMaxNum == 0)
		{
			return;
		}
		int seal = this.ownerUnit.DataObject.QueryPropInt("WorldWarSealPoints");
		this.SetSealRate(seal, npcItem.WarSealMaxNum);
	}

	public void SetSealRate(int seal, int maxSeal)
	{
		this.mSealRateImage.fillAmount = (float)seal / (float)maxSeal;
	}

	private void SetWarUnitPosition()
	{
		if (this.ownerUnit == null)
		{
			return;
		}
		if (this.ownerUnit.HitPoint == null || this.ownerUnit.HeadPoint == null)
		{
			return;
		}
		if (!this.mSealUnit.gameObject.activeSelf && !this.mChargeUnit.gameObject.activeSelf)
		{
			return;
		}
		Vector3 position = this.ownerUnit.HitPoint.position;
		Vector2 vector = this.mWarUnit.anchoredPosition;
		if (CameraManager.Instance.mCurrentCamera != null && this.mCanvasIns != null)
		{
			RectTransformUtility.ScreenPointToLocalPointInRectangle(this.mTransform, CameraManager.Instance.mCurrentCamera.WorldToScreenPoint(position), this.mCanvasIns.worldCamera, out this.currPos);
			this.mWarUnit.anchoredPosition = this.currPos;
		}
	}

	private void SetWarUnitVisible(bool status)
	{
		if (status)
		{
			this.SetSealImageStatus();
			this.SetChargeImageStatus();
		}
		else
		{
			if (this.mSealUnit.gameObject.activeSelf)
			{
				this.mSealUnit.gameObject.SetActive(false);
			}
			if (this.mChargeUnit.gameObject.activeSelf)
			{
				this.mChargeUnit.gameObject.SetActive(false);
			}
		}
	}

	private void OnClickSealHandler(GameObject obj)
	{
		ClientEventManager.Instance.DispatchEvent("NarutoBattleSealNpc", this.ownerUnit);
	}

	private void OnClickChargeHandler(GameObject obj)
	{
		ClientEventManager.Instance.DispatchEvent("NarutoBattleChargeNpc", this.ownerUnit);
	}

	public bool GetChargeStatus()
	{
		if (UnitObjectManager.Instance.mRoleObject == null || this.ownerUnit == null || this.ownerUnit.DataObject == null)
		{
			return false;
		}
		RoleObject mRoleObject = UnitObjectManager.Instance.mRoleObject;
		if (mRoleObject.IsDead)
		{
			return false;
		}
		if (this.ownerUnit.Script != "WorldWarCannon")
		{
			return false;
		}
		if (mRoleObject.mWorldWarCamp != this.ownerUnit.mWorldWarCamp)
		{
			return false;
		}
		if (this.ownerUnit.mChargeStatus)
		{
			return false;
		}
		return true;
	}

	private void SetChargeImageStatus()
	{
		if (this.GetChargeStatus())
		{
			if (!this.mChargeUnit.gameObject.activeSelf)
			{
				this.mChargeUnit.gameObject.SetActive(true);
				this.SetWarUnitSortOrder();
				this.SetCharge();
				this.SetChargeEffect();
			}
		}
		else if (this.mChargeUnit.gameObject.activeSelf)
		{
			this.mChargeUnit.gameObject.SetActive(false);
		}
	}

	public void SetChargeRate(int charge, int maxCharge)
	{
		this.mChargeRateImage.fillAmount = (float)charge / (float)maxCharge;
	}

	private void SetCharge()
	{
		if (this.ownerUnit == null || this.ownerUnit.DataObject == null)
		{
			return;
		}
		NpcItem npcItem = NpcData.GetNpcItem(this.ownerUnit.ConfigId);
		if (npcItem == null || npcItem.WarChargeMaxNum == 0)
		{
			return;
		}
		int charge = this.ownerUnit.DataObject.QueryPropInt("WorldWarChargePoints");
		this.SetChargeRate(charge, npcItem.WarChargeMaxNum);
	}

	public void SetChargeEffect()
	{
		RoleObject mRoleObject = UnitObjectManager.Instance.mRoleObject;
		if (mRoleObject == null)
		{
			return;
		}
		if (!this.GetChargeStatus())
		{
			return;
		}
		if (mRoleObject.mWorldWarCamp != this.ownerUnit.mWorldWarCamp)
		{
			return;
		}
		if (this.ownerUnit == null || this.ownerUnit.DataObject == null)
		{
			return;
		}
		if (!this.ownerUnit.DataObject.FindRecord("WorldWarChargeMemberRec"))
		{
			return;
		}
		int recordRows = this.ownerUnit.DataObject.GetRecordRows("WorldWarChargeMemberRec");
		if (recordRows <= 0)
		{
			this.SetWorldEffect(this.mChargeEffect, false, 2);
		}
		else
		{
			this.SetWorldEffect(this.mChargeEffect, true, 2);
		}
	}

	public void SetSealEffect()
	{
		RoleObject mRoleObject = UnitObjectManager.Instance.mRoleObject;
		if (mRoleObject == null)
		{
			return;
		}
		if (!this.GetSealStatus())
		{
			return;
		}
		if (mRoleObject.mWorldWarTeamStatus != 3)
		{
			return;
		}
		if (this.ownerUnit == null || this.ownerUnit.DataObject == null)
		{
			return;
		}
		if (!this.ownerUnit.DataObject.FindRecord("WorldWarSealMemberRec"))
		{
			return;
		}
		int recordRows = this.ownerUnit.DataObject.GetRecordRows("WorldWarSealMemberRec");
		if (recordRows <= 0)
		{
			this.SetWorldEffect(this.mSealEffect, false, 1);
		}
		else
		{
			this.SetWorldEffect(this.mSealEffect, true, 1);
		}
	}

	private void SetWorldEffect(GameObject effect, bool status, int type)
	{
		if (status)
		{
			if (effect == null)
			{
				IResManager.Instance.LoadUIAsset(GameTools.StringBuilder(new object[]
				{
					ResourcesDefine.mUIEffectPath,
					this.mWorldEffectName
				}), new LoadComplete(this.LoadEffectComplete), type, ".prefab");
			}
			else
			{
				effect.SetActive(true);
			}
		}
		else if (effect != null)
		{
			effect.SetActive(false);
		}
	}

	private void LoadEffectComplete(UnityEngine.Object o, object obj)
	{
		if (o == null)
		{
			return;
		}
		int num = (int)obj;
		if (num == 1)
		{
			this.mSealEffect = (UnityEngine.Object.Instantiate(o) as GameObject);
			this.mSealEffect.transform.SetParent(this.mSealUnit);
			this.mSealEffect.transform.localScale = Vector3.one;
			this.mSealEffect.transform.localPosition = Vector3.zero;
		}
		else
		{
			this.mChargeEffect = (UnityEngine.Object.Instantiate(o) as GameObject);
			this.mChargeEffect.transform.SetParent(this.mChargeUnit);
			this.mChargeEffect.transform.localScale = Vector3.one;
			this.mChargeEffect.transform.localPosition = Vector3.zero;
		}
	}

	private Image mHp;

	private UGUISpriteName mHpSpriteName;

	private Text mTextMesh;

	private RectTransform mHpBgRect;

	private Image mShield1;

	private Image mShield2;

	private Image mSpeakImage;

	private InlineText mSpeakContent;

	private Transform mEmoticon;

	private NpcItem npcItem;

	private Image mHardMosterIcon;

	private UGUISpriteName mSpiteName;

	private RectTransform mWarUnit;

	private RectTransform mSealUnit;

	private Canvas mWarCanvas;

	private Image mSealImage;

	private Image mSealRateImage;

	private RectTransform mChargeUnit;

	private Image mChargeImage;

	private Image mChargeRateImage;

	private bool mForceHide;

	private bool mCarrierStatus;

	private GameObject mSealEffect;

	private GameObject mChargeEffect;

	private string mWorldEffectName;
}
