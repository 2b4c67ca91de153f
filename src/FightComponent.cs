/*
 * Drives a combat unit's hit feedback and temporary looks. Hurt takes incoming damage, starts a
 * rim flash on NPCs, shows floating numbers, dispatches combat events and can cancel the role's
 * transfer. The rim flash and a separately cached _Alpha material both step down each frame from
 * Update. Two dictionaries snapshot each skinned renderer's material array, one for NPCs and one
 * for roles or players; they are the rim targets and the source that ResetMat restores after stone
 * or invisibility materials replace slots. UnitObject must be set before Init, and Clear must run
 * while it is still set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class FightComponent : MonoBehaviour
{
    public IUnitObject UnitObject { get; set; }
    /// <summary>
    /// Each NPC skinned renderer mapped to the material array it held when the dictionary was
    /// built; InitRenderer builds it lazily, once.
    /// </summary>
    Dictionary<SkinnedMeshRenderer, Material[]> mNpcRenderers;
    /// <summary>
    /// Same snapshot for roles and players; InitRoleRendererOnPutCloth rebuilds it.
    /// </summary>
    Dictionary<SkinnedMeshRenderer, Material[]> mRoleRenderers;

    /// <summary>
    /// Current rim intensity while fading; FadeRim lowers it by mRimIntensityIndex on each frame.
    /// </summary>
    float mRimIntensity = 0;
    // 强度最大值
    float mRimIntensityMax = 4.5f;
    // 强度变更速度
    float mRimIntensityIndex = 0.48f;

    // 范围
    float mRimPower = 0.60f;
    // 范围最大值
    float mRimPowerMax = 2.5f;
    // 范围变更速度
    float mRimPowerIndex = 0.15f;

    // 受伤颜色渐变
    bool mRimFading = false;

    /// <summary>
    /// Cached renderer and material for the _Alpha fade started by OnPlayWYEffect; mWeiyi_Speed is
    /// subtracted from mWeiyi_Alpha on each frame.
    /// </summary>
    SkinnedMeshRenderer mWaiyiSmr;
    Material mWeiyi_mat;
    bool mWeiyi_Playing = false;
    float mWeiyi_Speed = 0.015f;
    float mWeiyi_Alpha = 0f;

    /// <summary>
    /// Object from the last finished invisibility effect load; it is destroyed before a new load
    /// and by Clear.
    /// </summary>
    GameObject mInvisibleEffect;

    /// <summary>
    /// Call after UnitObject is assigned, because InitRenderer returns early without it. The resets
    /// match the field initializers, but existing renderer dictionaries are kept, since
    /// InitRenderer only builds a missing one.
    /// </summary>
    public void Init()
    {
        InitRenderer();

        // 初始化各种值
        mRimIntensity = 0f;
        mRimIntensityMax = 4.5f;
        mRimIntensityIndex = 0.48f;

        mRimPower = 0.60f;
        mRimPowerMax = 2.5f;
        mRimPowerIndex = 0.15f;

        mRimFading = false;

        mWaiyiSmr = null;
        mWeiyi_mat = null;
        mWeiyi_Playing = false;

        mWeiyi_Speed = 0.015f;
        mWeiyi_Alpha = 0f;
    }

    /// <summary>
    /// Builds only the dictionary that matches the unit's kind, and only while it is null, so
    /// repeated calls from BeHurtRim and the material callbacks keep the first snapshot. A unit
    /// that is neither an NPC nor a role or player gets no dictionary.
    /// </summary>
    void InitRenderer()
    {
        if (null == UnitObject || null == UnitObject.Transform) { return; }

        // NPC受伤mat
        if (UnitObject is NpcObject)
        {
            if (null == mNpcRenderers)
            {
                mNpcRenderers = new Dictionary<SkinnedMeshRenderer, Material[]>();
                var smrs = UnitObject.Transform.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < smrs.Length; i++)
                {
                    // Unity's materials getter returns the renderer's instanced materials;
                    // ResetMat later reassigns this stored array.
                    mNpcRenderers.Add(smrs[i], smrs[i].materials);
                }
            }
        }
        // 角色隐身等mat
        else if (UnitObject is PlayerObject || UnitObject is RoleObject)
        {
            if (null == mRoleRenderers)
            {
                mRoleRenderers = new Dictionary<SkinnedMeshRenderer, Material[]>();
                var smrs = UnitObject.Transform.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < smrs.Length; i++)
                {
                    mRoleRenderers.Add(smrs[i], smrs[i].materials);
                }
            }
        }
    }

    /// <summary>
    /// Unlike InitRenderer, this always replaces the role dictionary, so renderers added by a
    /// clothing change join the snapshot with whatever materials they hold right now.
    /// </summary>
    public void InitRoleRendererOnPutCloth()
    {
        if (UnitObject is PlayerObject || UnitObject is RoleObject)
        {
            mRoleRenderers = new Dictionary<SkinnedMeshRenderer, Material[]>();
            var smrs = UnitObject.Transform.GetComponentsInChildren<SkinnedMeshRenderer>();
            for (int i = 0; i < smrs.Length; i++)
            {
                mRoleRenderers.Add(smrs[i], smrs[i].materials);
            }
        }
    }

    // 伤害
    public void Hurt(IUnitObject sender, int damage, int damageCate, int type = 1)
    {
        // 受击红边
        if (damage < 0)
        {
            // Negative damage is HP loss. The rim flashes only if the unit survives by the Hp read
            // here, before ChangeHp: Hp 100 with damage -30 gives 70, so it flashes; damage -100
            // gives 0, so it doesn't. The two listed model IDs never flash.
            if (UnitObject.ModelId != "10810022" && UnitObject.ModelId != "10810024") // 黑膜
            {
                long currhp = UnitObject.DataObject.QueryPropInt64("Hp");
                if (currhp + damage > 0)
                {
                    BeHurtRim();
                }
            }            
            if (UnitObject is RoleObject)
            {                
                long currhp = UnitObject.DataObject.QueryPropInt64("Hp");
                long maxhp = UnitObject.DataObject.QueryPropInt64("MaxHp") + UnitObject.DataObject.QueryPropInt64("MaxHpAdd");
                // The role's low-HP flag compares Hp with MaxHp plus MaxHpAdd: 40 of 1000 is 0.04,
                // below 0.05, so true is dispatched; otherwise false is.
                if ((float)currhp / (float)maxhp < 0.05f)
                {
                    ClientEventManager.Instance.DispatchEvent("Role_HpHurt", true);
                }
                else
                {
                    ClientEventManager.Instance.DispatchEvent("Role_HpHurt", false);
                }
            }
        }
        // 血量扣减值
        ChangeHp(sender, damage, damageCate, type);
        // 主角受到玩家或特定NPC攻击时取消传送
        bool cancelTran = false;
        if (sender is PlayerObject && UnitObject is RoleObject && damage < 0)
        {
            cancelTran = true;
        }
        // Only NPC types 3, 7 and 15 cancel the role's transfer; hits from other NPCs leave it
        // running.
        if (sender is NpcObject && UnitObject is RoleObject && damage < 0 && sender.DataObject != null) {
            int npcType = sender.NpcType;
            if (npcType == 3 || npcType == 7 || npcType == 15)
            {
                cancelTran = true;
            }
        }
        // 主角触发战斗，发送战斗事件
        if (UnitObject is RoleObject)
        {
            // Dispatched on every call for the role, including heals and zero damage.
            ClientEventManager.Instance.DispatchEvent("RoleBeHurtEvent", null);
        }
        
        if (cancelTran && UnitObject is RoleObject)
        {
            UnitObject.IsTransfer = false;
        }        
    }

    /// <summary>
    /// Doesn't write Hp; it only shows the floating number and dispatches the ChumpDamage and combo
    /// events.
    /// </summary>
    void ChangeHp(IUnitObject sender, int changeHp, int damageCate, int type = 1)
    {
        if (changeHp < System.Int32.MinValue || changeHp > System.Int32.MaxValue)
        {
            LogManager.Instance.LogError("ChangeHp Exception:", changeHp);
            return;
        }

        // 已死亡
        if (UnitObject.IsDead)
        {
            return;
        }
        if (sender is RoleObject || UnitObject is RoleObject || sender is CarrierNpcObject)
        {            
            // Event NPCs other than type 14 return here, which also skips the combo event below.
            if (UnitObject is EventNpcObject && UnitObject.NpcType != 14)
            {
                return;
            }
            // The absolute value is shown, so a -50 hit and a +50 heal both display 50; type is
            // passed through unchanged.
            UnitObject.ShowBloodNumber(Mathf.Abs(changeHp), type);
            // 角色攻打NPC
            if (sender is RoleObject && UnitObject.NpcType == 14)
            {
                if (type == 1 || type == 18 || type == 27)
                {
                    // The payload is the signed value, so a hit arrives negative.
                    ClientEventManager.Instance.DispatchEvent("ChumpDamage", changeHp);
                }
            }
        }

        // combo
        if (damageCate == 2 || damageCate == 3)
        {
            // A combo message needs damage category 2 or 3 from the role or a carrier NPC, with
            // type 1, 17 or 18.
            if (sender is RoleObject || sender is CarrierNpcObject)
            {
                if (type == 1 || type == 17 || type == 18)
                {
                    ClientEventManager.Instance.DispatchEvent("MainPanel_ComboMsg", null);
                }
            }
        }
    }

    // 播放死亡特效
    public void PlayDeadEffect()
    {
        // 低画质关闭死亡特效
        if (PlayerPrefsManager.Instance.GameOptions_Quality == "Low")
        { return; }

        // Only NPCs whose Script is NormalNpc or SkillNpc get an effect, looked up by ConfigID; a
        // missing NpcItem or a DeadEffect of 0 plays nothing.
        if (UnitObject is NpcObject)
        {
            string scriptName = UnitObject.DataObject.QueryPropString("Script");
            long configId = UnitObject.DataObject.QueryPropInt64("ConfigID");
            if (scriptName == "NormalNpc" || scriptName == "SkillNpc")
            {
                NpcItem ni = NpcData.GetNpcItem(configId);
                if (null != ni && 0 != ni.DeadEffect)
                {
                    EffectManager.Instance.PlayEffect(UnitObject, UnitObject.Position, ni.DeadEffect);
                }
            }
        }
    }

    #region Rim

    /// <summary>
    /// Runs each frame once BeHurtRimComplete sets mRimFading. From 4.5, intensity drops 0.48 per
    /// frame and goes below zero on frame 10 (4.5 - 4.8 = -0.3). It is clamped there, and
    /// SetRimValue(false) clears mRimFading, so later frames return early before power's 13-step
    /// clamp at 0.60 is reached.
    /// </summary>
    void FadeRim()
    {
        if (!mRimFading)
        {
            return;
        }

        if (null == mNpcRenderers)
        {
            return;
        }

        mRimIntensity -= mRimIntensityIndex;
        mRimPower -= mRimPowerIndex;

        if (mRimIntensity < 0)
        {
            mRimIntensity = 0;
            SetRimValue(false);
        }
        if (mRimPower < 0.60f)
        {
            mRimPower = 0.60f;
            SetRimValue(false);
        }

        // Writes the faded values to every snapshot material, without the Waiyi shader skip that
        // SetRimValue applies.
        foreach (KeyValuePair<SkinnedMeshRenderer, Material[]> kvp in mNpcRenderers)
        {
            if (kvp.Value != null)
            {
                for (int i = 0; i < kvp.Value.Length; i++)
                {
                    if (kvp.Value[i] != null)
                    {
                        MaterialUtil.SetRimIntensity(kvp.Value[i], mRimIntensity);
                        MaterialUtil.SetRimPower(kvp.Value[i], mRimPower);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rim flashes apply to plain NPCs only: roles, players and EventNpc scripts are skipped, as is
    /// Low quality.
    /// </summary>
    void BeHurtRim()
    {
        if (UnitObject is RoleObject || UnitObject is PlayerObject)
        {
            return;
        }
        if (UnitObject == null || UnitObject.DataObject == null)
        {
            return;
        }
        if (UnitObject is NpcObject)
        {
            string scriptName = UnitObject.DataObject.QueryPropString("Script");
            if (scriptName == "EventNpc")
            {
                return;
            }
        }
        if (PlayerPrefsManager.Instance.GameOptions_Quality == "Low")
        { return; }
        InitRenderer();
        if (null == mNpcRenderers)
        {
            return;
        }

        // Each hit restarts from the peak, so a hit during a fade jumps back to full strength.
        mRimIntensity = mRimIntensityMax;
        mRimPower = mRimPowerMax;

        SetRimValue(true);

        // The timer key is per unit Ident; while it exists, further hits only restore the peak and
        // no second timer is queued. Clear removes the same key.
        string key = GameTools.StringBuilder("BeHurtRim", UnitObject.Ident);
        if (TimerManager.Instance.HasTimer(key))
        {
            return;
        }
        TimerManager.Instance.AddOnceTimer(key, 0.3f, BeHurtRimComplete, null);
    }
    void BeHurtRimComplete(params object[] args)
    {
        mRimFading = true;
    }

    /// <summary>
    /// true applies the rim color and the Max values rather than the current fields; false writes
    /// the resting 0 intensity and 0.60 power and stops the fade. Materials whose shader name
    /// contains Waiyi are left untouched by both.
    /// </summary>
    void SetRimValue(bool rim)
    {
        if (!rim)
        {
            mRimFading = false;
        }
        if (null == mNpcRenderers)
        {
            return;
        }
        foreach (KeyValuePair<SkinnedMeshRenderer, Material[]> kvp in mNpcRenderers)
        {
            if (kvp.Value != null)
            {
                for (int i = 0; i < kvp.Value.Length; i++)
                {
                    if (kvp.Value[i] != null)
                    {
                        //如果是卡通参透
                        if (kvp.Value[i].shader.name.Contains("Waiyi"))
                        {
                            continue;
                        }

                        if (rim)
                        {
                            MaterialUtil.SetRimColor(kvp.Value[i], new Color32(81, 161, 255, 255));
                            MaterialUtil.SetRimIntensity(kvp.Value[i], mRimIntensityMax);
                            MaterialUtil.SetRimPower(kvp.Value[i], mRimPowerMax);
                        }
                        else
                        {
                            MaterialUtil.SetRimIntensity(kvp.Value[i], 0f);
                            MaterialUtil.SetRimPower(kvp.Value[i], 0.60f);
                        }
                    }
                }
            }
        }
    }

    #endregion

    #region Invisible

    // 设置隐身
    // 角色和NPC透明度设置
    public void SetInvisible(bool visible)
    {
    }

    // 播放隐藏特效
    public void PlayInvisibleEffect()
    {
        if (null != mInvisibleEffect)
        {
            UIEffectManager.DestoryEffect(mInvisibleEffect);
            mInvisibleEffect = null;
        }
        // The load is asynchronous, so mInvisibleEffect is set only when
        // LoadInvisibleEffectComplete runs.
        UIEffectManager.GetUIEffect(ResourcesDefine.mRoleInvisableEffect, LoadInvisibleEffectComplete, GUIManager.Instance.ExtendEffectParent, false);
    }
    void LoadInvisibleEffectComplete(GameObject go)
    {
        mInvisibleEffect = go;
    }
    public void DestroyInvisibleEffect()
    {
        if (null != mInvisibleEffect)
        {
            UIEffectManager.DestoryEffect(mInvisibleEffect);
            mInvisibleEffect = null;
        }
    }

    // 加载隐藏材质
    void LoadInvisibleMatComplate(UnityEngine.Object o, object obj)
    {
        InitRenderer();

        // Only role renderers holding exactly one material are eligible, and only the one whose
        // name matches this type gets the loaded material. A renderer with any other count is
        // logged and left as is.
        GameDefine.InvisibleMatType matType = (GameDefine.InvisibleMatType)obj;
        foreach (KeyValuePair<SkinnedMeshRenderer, Material[]> kvp in mRoleRenderers)
        {
            if (kvp.Key.materials != null && kvp.Key.materials.Length == 1)
            {
                if (EqualsMat(kvp.Key, matType))
                {
                    Material[] mats = new Material[1];
                    mats[0] = o as Material;
                    kvp.Key.materials = mats;
                }

                continue;
            }

            LogManager.Instance.LogError(kvp.Key.name, "->材质错误，每个蒙皮对应一个材质");
        }
    }

    /// <summary>
    /// Pairs renderer names with types, WQ with WQ and Model with MODEL; any other name never
    /// matches.
    /// </summary>
    bool EqualsMat(SkinnedMeshRenderer smr, GameDefine.InvisibleMatType matType)
    {
        if (smr.name == "WQ" && matType == GameDefine.InvisibleMatType.WQ)
        {
            return true;
        }

        if (smr.name == "Model" && matType == GameDefine.InvisibleMatType.MODEL)
        {
            return true;
        }

        return false;
    }
    #endregion
    // 将石化特效设置到Model上
    public void SetEffectStone(bool stone)
    {
        // Stone swaps in a material that is loaded asynchronously; false puts the snapshot arrays
        // back through ResetMat.
        InitRenderer();

        if (stone)
        {
            string strMaterial = GameTools.StringBuilder(ResourcesDefine.mCharacterMatEffectStone);
            IResManager.Instance.LoadAsset(strMaterial, LoadStoneMatComplate, null, ".mat", true);
        }
        else
        {
            ResetMat();
        }
    }

    void LoadStoneMatComplate(UnityEngine.Object o, object obj)
    {
        InitRenderer();

        // NPCs use the NPC snapshot, and every other unit uses the role one.
        Dictionary<SkinnedMeshRenderer, Material[]> renderers = UnitObject is NpcObject ? mNpcRenderers : mRoleRenderers;
        if (null == renderers)
        {
            return;
        }
        foreach (KeyValuePair<SkinnedMeshRenderer, Material[]> kvp in renderers)
        {
            if (kvp.Key.materials != null && kvp.Key.materials.Length > 0)
            {
                // Only slot 0 gets the stone material, so a renderer with 3 slots keeps slots 1
                // and 2. The snapshot dictionary isn't touched, which lets ResetMat restore the
                // originals.
                Material[] mats = new Material[kvp.Key.materials.Length];
                mats[0] = o as Material;
                for (int i = 1; i < kvp.Key.materials.Length; i++)
                {
                    mats[i] = kvp.Key.materials[i];
                }
                kvp.Key.materials = mats;
            }
        }
    }

    // 重置边缘光
    public void ResetRim()
    {
        if (UnitObject is NpcObject)
        {
            SetRimValue(false);
        }
    }

    /// <summary>
    /// Gives each renderer back the array captured in its snapshot, undoing stone or invisibility
    /// swaps. NPCs use the NPC dictionary, and all other units use the role one.
    /// </summary>
    public void ResetMat()
    {
        if (UnitObject is NpcObject)
        {
            if (null == mNpcRenderers)
            {
                return;
            }
            foreach (KeyValuePair<SkinnedMeshRenderer, Material[]> kvp in mNpcRenderers)
            {
                if (kvp.Value != null)
                {
                    for (int i = 0; i < kvp.Value.Length; i++)
                    {
                        kvp.Key.materials = kvp.Value;
                    }
                }
            }
        }
        else
        {
            if (null == mRoleRenderers)
            {
                return;
            }
            foreach (KeyValuePair<SkinnedMeshRenderer, Material[]> kvp in mRoleRenderers)
            {
                if (kvp.Value != null)
                {
                    for (int i = 0; i < kvp.Value.Length; i++)
                    {
                        kvp.Key.materials = kvp.Value;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 播放尾流特效
    /// </summary>
    public void OnPlayWYEffect()
    {
        // Pauses the fade while the material is looked up; alpha restarts at 1.
        this.mWeiyi_Playing = false;
        this.mWeiyi_Alpha = 1f;

        if (this.mWeiyi_mat != null)
        {
            this.mWeiyi_mat.SetFloat("_Alpha", this.mWeiyi_Alpha);
        }

        // The lookup runs only on the first call: the first skinned renderer under this object,
        // then its first material whose shader name contains Waiyi. If none matches, mWeiyi_mat
        // stays null and Update never fades.
        if (null == this.mWaiyiSmr)
        {
            this.mWaiyiSmr = this.GetComponentInChildren<SkinnedMeshRenderer>();

            Material[] mats = this.mWaiyiSmr.materials;

            for (int i = 0; i < mats.Length; i++)
            {
                if (mats[i].shader.name.Contains("Waiyi"))
                {
                    this.mWeiyi_mat = mats[i];
                    break;
                }
            }
        }

        this.mWeiyi_Playing = true;
    }

    /// <summary>
    /// Both fades step per frame, not per second. Starting from alpha 1 at 0.015 per frame, alpha
    /// is 0.01 after 66 frames; on frame 67 it drops below zero, is clamped to 0 and playback
    /// stops.
    /// </summary>
    void Update()
    {
        this.FadeRim();

        if (this.mWeiyi_Playing && this.mWeiyi_mat != null)
        {
            this.mWeiyi_Alpha -= this.mWeiyi_Speed;

            if (this.mWeiyi_Alpha <= 0f)
            {
                this.mWeiyi_Alpha = 0f;
                this.mWeiyi_Playing = false;
            }

            this.mWeiyi_mat.SetFloat("_Alpha", this.mWeiyi_Alpha);
        }
    }

    void ResetWaiyi()
    {
        if (this.mWaiyiSmr != null && this.mWeiyi_mat != null)
        {
            this.mWeiyi_mat.SetFloat("_Alpha", 1f);
        }
    }

    /// <summary>
    /// The resets run while UnitObject is still set, because ResetRim and ResetMat branch on its
    /// type and the timer key needs its Ident. After that the fields return to their initial
    /// values, while the renderer dictionaries are kept.
    /// </summary>
    public void Clear()
    {
        this.ResetWaiyi();

        this.ResetRim();
        this.ResetMat();
        
        // 移除受伤红边计时器
        TimerManager.Instance.RemoveTimer(GameTools.StringBuilder("BeHurtRim", this.UnitObject.Ident), false);

        UnitObject = null;

        DestroyInvisibleEffect();

        mRimIntensity = 0f;
        mRimIntensityMax = 4.5f;
        mRimIntensityIndex = 0.48f;

        mRimPower = 0.60f;
        mRimPowerMax = 2.5f;
        mRimPowerIndex = 0.15f;

        mRimFading = false;

        mWaiyiSmr = null;
        mWeiyi_mat = null;
        mWeiyi_Playing = false;

        mWeiyi_Speed = 0.015f;
        mWeiyi_Alpha = 0f;
    }
}
