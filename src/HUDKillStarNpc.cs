/*
 * Drives the name label and fight icon of a world-space HUD shown over an NPC. Init or name
 * updates wrap the name in a colour tag (ReBuildName) and then write it to the Text
 * (UpdateTextColor). ShowNpcState and ShowChildrenStatus work together on the fight icon's
 * visibility, and LateUpdate shrinks the visible icon with camera distance. Release clears the
 * state so the object can be reused. Each overridable method first checks its static
 * DelegateBridge; when one is set, the call goes to it and the C# body is skipped.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class HUDKillStarNpc : HUD
{
    public HUDKillStarNpc()
    {
        // Starts with no NPC state (-1) and unit icon scale, so the fight icon stays hidden until
        // ShowNpcState is called with 2.
        Vector3 vector = Vector3.one;
        this.mTaskFlag = string.Empty;
        this.mIconScale = vector;
        this.NpcState = -1;
        if (_c__Hotfix0_ctor != null)
        {
            _c__Hotfix0_ctor.__Gen_Delegate_Imp10(this);
        }
    }

    protected override void Awake()
    {
        if (__Hotfix0_Awake != null)
        {
            __Hotfix0_Awake.__Gen_Delegate_Imp10(this);
            return;
        }
        base.Awake();
        // Both children must exist under the HUD transform; Find returns null otherwise and
        // GetComponent would then throw.
        this.mFightIcon = this.mTransform.Find("fightIcon").GetComponent<Image>();
        this.mTextMesh = this.mTransform.Find("Name").GetComponent<Text>();
        // int.Parse throws if the configured value is missing or not an integer, so Awake would
        // stop before the HUD type is set.
        this.cameraDistance = int.Parse(GameData.GetGameData("NpcNameDistance"));
        this.hasFuncIcon = true;
        this.hudType = HUDManager.HUDType.KILLSTARNPC;
    }

    public override void ShowNpcState(int arg)
    {
        if (__Hotfix0_ShowNpcState != null)
        {
            __Hotfix0_ShowNpcState.__Gen_Delegate_Imp57(this, arg);
            return;
        }
        base.ShowNpcState(arg);
        this.NpcState = arg;
        // Only state 2 shows the fight icon; any other value, including -1, hides it. The child is
        // found again if the cached reference is null.
        if (arg == 2)
        {
            if (this.mFightIcon == null)
            {
                this.mFightIcon = this.mTransform.Find("fightIcon").GetComponent<Image>();
            }
            this.mFightIcon.gameObject.SetActive(true);
            return;
        }
        if (this.mFightIcon == null)
        {
            this.mFightIcon = this.mTransform.Find("fightIcon").GetComponent<Image>();
        }
        this.mFightIcon.gameObject.SetActive(false);
    }

    public override void UpdateHudName(Transform owner, string sName)
    {
        if (__Hotfix0_UpdateHudName != null)
        {
            __Hotfix0_UpdateHudName.__Gen_Delegate_Imp59(this, owner, sName);
            return;
        }
        // The duplicate check runs before the empty-name substitution, so passing null again when
        // the label already says "unknown" still rebuilds the same text.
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

    public override void UpdateHudTaskFlag(Transform owner, string taskFlag)
    {
        if (__Hotfix0_UpdateHudTaskFlag != null)
        {
            __Hotfix0_UpdateHudTaskFlag.__Gen_Delegate_Imp59(this, owner, taskFlag);
            return;
        }
        // Only stores the flag; the text and icon are left as they are, and Release resets it to
        // empty.
        if (this.mTaskFlag == taskFlag)
        {
            return;
        }
        this.mTaskFlag = taskFlag;
    }

    public override void InitHUD(Transform owner, string sName, int quality, HUDManager.HUDType type)
    {
        if (__Hotfix0_InitHUD != null)
        {
            __Hotfix0_InitHUD.__Gen_Delegate_Imp802(this, owner, sName, quality, type);
            return;
        }
        // Unlike UpdateHudName, this overload keeps a null or empty name as given, so the label
        // can end up with an empty colour tag.
        base.InitHUD(owner, sName, quality, type);
        this.mName = sName;
        this.ReBuildName();
        this.UpdateTextColor();
    }

    public override void InitHUD(Transform owner, string name, int hp, int maxHp, HUDManager.HUDType type)
    {
        if (__Hotfix1_InitHUD != null)
        {
            __Hotfix1_InitHUD.__Gen_Delegate_Imp801(this, owner, name, hp, maxHp, type);
            return;
        }
        base.InitHUD(owner, name, hp, maxHp, type);
        this.mName = name;
        this.ReBuildName();
        this.UpdateTextColor();
    }

    private void ReBuildName()
    {
        if (__Hotfix0_ReBuildName != null)
        {
            __Hotfix0_ReBuildName.__Gen_Delegate_Imp10(this);
            return;
        }
        // Builds the rich-text string only; nothing is shown until UpdateTextColor copies it into
        // the Text component.
        this.mConnectedStr = GameTools.StringBuilder(new object[]
        {
            "<color=#b2dd93>",
            this.mName,
            "</color>"
        });
    }

    private void UpdateTextColor()
    {
        if (__Hotfix0_UpdateTextColor != null)
        {
            __Hotfix0_UpdateTextColor.__Gen_Delegate_Imp10(this);
            return;
        }
        // Without an owner unit and its data object the label keeps its previous text, so a name
        // set too early appears only when a later call, such as ShowChildrenStatus(true), runs
        // this again.
        if (this.ownerUnit == null || this.ownerUnit.DataObject == null)
        {
            return;
        }
        this.mTextMesh.text = this.mConnectedStr;
    }

    public override void Release()
    {
        if (__Hotfix0_Release != null)
        {
            __Hotfix0_Release.__Gen_Delegate_Imp10(this);
            return;
        }
        base.Release();
        if (this.mFightIcon != null)
        {
            this.mFightIcon.gameObject.SetActive(false);
        }
        this.mTaskFlag = string.Empty;
        // Returns the HUD to its default visible state so a reused instance does not keep a hidden
        // label or a stale name from its previous owner.
        this.mShow = true;
        this.mName = string.Empty;
        this.mConnectedStr = string.Empty;
        this.mTextMesh.text = string.Empty;
        if (!this.mTextMesh.gameObject.activeSelf)
        {
            this.mTextMesh.gameObject.SetActive(true);
        }
    }

    protected override void OnDestroy()
    {
        if (__Hotfix0_OnDestroy != null)
        {
            __Hotfix0_OnDestroy.__Gen_Delegate_Imp10(this);
            return;
        }
        base.OnDestroy();
        this.mFightIcon = null;
        this.mTextMesh = null;
    }

    public override void ShowChildrenStatus(bool val)
    {
        if (__Hotfix0_ShowChildrenStatus != null)
        {
            __Hotfix0_ShowChildrenStatus.__Gen_Delegate_Imp51(this, val);
            return;
        }
        base.ShowChildrenStatus(val);
        // Order matters: the label's visibility is set first, the fight icon follows it only in
        // state 2, and the icon is then forced off whenever the label is hidden.
        this.mTextMesh.gameObject.SetActive(val);
        if (this.NpcState == 2)
        {
            this.mFightIcon.gameObject.SetActive(val);
        }
        if (!this.mTextMesh.gameObject.activeSelf)
        {
            this.mFightIcon.gameObject.SetActive(false);
        }
        if (val)
        {
            // Re-applies the stored name when the children are shown, in case the owner data was
            // missing when the name was set.
            this.UpdateTextColor();
        }
    }

    public override void ShowFuncIconStatus(bool val)
    {
        if (__Hotfix0_ShowFuncIconStatus != null)
        {
            __Hotfix0_ShowFuncIconStatus.__Gen_Delegate_Imp51(this, val);
            return;
        }
        base.ShowFuncIconStatus(val);
    }

    protected override void LateUpdate()
    {
        if (__Hotfix0_LateUpdate != null)
        {
            __Hotfix0_LateUpdate.__Gen_Delegate_Imp10(this);
            return;
        }
        base.LateUpdate();
        // The icon is rescaled every frame only while it is visible, so a hidden icon keeps its
        // last scale.
        if (this.mFightIcon != null && this.mFightIcon.gameObject.activeSelf)
        {
            this.ScaleIcon(this.mFightIcon.transform);
        }
    }

    private void ScaleIcon(Transform tf)
    {
        if (__Hotfix0_ScaleIcon != null)
        {
            __Hotfix0_ScaleIcon.__Gen_Delegate_Imp55(this, tf);
            return;
        }
        if (CameraManager.Instance != null && CameraManager.Instance.mCurrentCamerTransform != null)
        {
            float distance = Vector3.Distance(this.mOwner.position, CameraManager.Instance.mCurrentCamerTransform.position);
            // The scale shrinks linearly with camera distance and is clamped to [0.5, 1]. With
            // funcIconDistance 30: distance 15 gives 0.5 - 0.1 = 0.4 and a scale of 0.6; distance
            // 0 gives 1.1, clamped to 1; distance 60 or more gives 0.5.
            float scale = distance / this.funcIconDistance;
            scale -= 0.1f;
            scale = Mathf.Clamp(1f - scale, 0.5f, 1f);
            // The cached vector is filled in place and then assigned, so all three axes always
            // match.
            this.mIconScale.z = scale;
            this.mIconScale.y = scale;
            this.mIconScale.x = scale;
            tf.localScale = this.mIconScale;
            return;
        }
        // With no active camera the icon falls back to full size.
        tf.localScale = Vector3.one;
    }

    /// <summary>
    /// These wrappers give code reached through the bridges a way to run the base class
    /// implementations, since base calls cannot be made from outside the class.
    /// </summary>
    public void __callBase_Awake()
    {
        base.Awake();
    }

    public void __callBase_ShowNpcState(int arg)
    {
        base.ShowNpcState(arg);
    }

    public void __callBase_UpdateHudName(Transform owner, string sName)
    {
        base.UpdateHudName(owner, sName);
    }

    public void __callBase_UpdateHudTaskFlag(Transform owner, string taskFlag)
    {
        base.UpdateHudTaskFlag(owner, taskFlag);
    }

    public void __callBase_InitHUD(Transform owner, string sName, int quality, HUDManager.HUDType type)
    {
        base.InitHUD(owner, sName, quality, type);
    }

    public void __callBase_InitHUD(Transform owner, string name, int hp, int maxHp, HUDManager.HUDType type)
    {
        base.InitHUD(owner, name, hp, maxHp, type);
    }

    public void __callBase_Release()
    {
        base.Release();
    }

    public void __callBase_OnDestroy()
    {
        base.OnDestroy();
    }

    public void __callBase_ShowChildrenStatus(bool val)
    {
        base.ShowChildrenStatus(val);
    }

    public void __callBase_ShowFuncIconStatus(bool val)
    {
        base.ShowFuncIconStatus(val);
    }

    public void __callBase_LateUpdate()
    {
        base.LateUpdate();
    }

    private Text mTextMesh;

    private Image mFightIcon;

    private string mTaskFlag;

    private Vector3 mIconScale;

    /// <summary>
    /// Holds the last argument passed to ShowNpcState; ShowChildrenStatus reads it to decide
    /// whether the fight icon follows the label's visibility.
    /// </summary>
    private int NpcState;

    /// <summary>
    /// One bridge per overridable method; the two InitHUD overloads use separate fields, numbered 0
    /// and 1.
    /// </summary>
    private static DelegateBridge _c__Hotfix0_ctor;

    private static DelegateBridge __Hotfix0_Awake;

    private static DelegateBridge __Hotfix0_ShowNpcState;

    private static DelegateBridge __Hotfix0_UpdateHudName;

    private static DelegateBridge __Hotfix0_UpdateHudTaskFlag;

    private static DelegateBridge __Hotfix0_InitHUD;

    private static DelegateBridge __Hotfix1_InitHUD;

    private static DelegateBridge __Hotfix0_ReBuildName;

    private static DelegateBridge __Hotfix0_UpdateTextColor;

    private static DelegateBridge __Hotfix0_Release;

    private static DelegateBridge __Hotfix0_OnDestroy;

    private static DelegateBridge __Hotfix0_ShowChildrenStatus;

    private static DelegateBridge __Hotfix0_ShowFuncIconStatus;

    private static DelegateBridge __Hotfix0_LateUpdate;

    private static DelegateBridge __Hotfix0_ScaleIcon;
}
