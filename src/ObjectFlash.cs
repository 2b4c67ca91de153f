/*
 * Makes a hit unit flash by appending a shared rim material as an extra slot on every renderer
 * under the object, then fading it out over mfShowTime. ModelChange records each renderer's normal
 * materials and builds a longer array with the rim slot added. ResetTime swaps in those longer
 * arrays and restarts the clock, and Update lowers _AllPower each frame. Disabling the component
 * puts the normal materials back. The component stays disabled between flashes, so enabling it is
 * what starts a flash.
 */
using System;

/// <summary>
/// 怪物受击变色闪烁
/// </summary>
[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class ObjectFlash : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// 角色闪烁的材质
    /// </summary>
    UnityEngine.Material rimMat;
    /// <summary>
    /// 角色蒙皮渲染器
    /// </summary>
    UnityEngine.Renderer[] mSkinnedMeshRender;
    /// <summary>
    /// 闪烁时间
    /// </summary>
    float mfCurTime;
    /// <summary>
    /// 显示时间总和
    /// </summary>
    public float mfShowTime;

    /// <summary>
    /// Indexed like mSkinnedMeshRender; an entry stays null when its renderer was null at build
    /// time.
    /// </summary>
    UnityEngine.Material[][] normalMats = null;
    UnityEngine.Material[][] attackedMats;

    public ObjectFlash()
    {
        mfShowTime = 0.3f;
    }

    /// <summary>
    /// 重置时间
    /// </summary>
    public void ResetTime()
    {
        // A call made while a flash is running is ignored, so repeated hits do not restart the
        // fade.
        if (enabled) return;
        // Enabling fires OnEnable, which rebuilds the material arrays through ModelChange from the
        // normal materials, before the rim is applied and Update fades it.
        this.enabled = true;
        for (int i = 0; i < mSkinnedMeshRender.Length; i++)
        {
            if (mSkinnedMeshRender[i] == null) continue;
            mSkinnedMeshRender[i].materials = attackedMats[i];
        }
        rimMat.SetFloat("_AllPower", 2);
        mfCurTime = 0;
    }

    public void ModelChange(IUnitObject cobj, bool castShadow = true)
    {
        if (rimMat == null)
        {
            // Built once and shared by every renderer's rim slot, so one SetFloat on it changes
            // the flash on all renderers; OnDestroy destroys it.
            rimMat = new UnityEngine.Material(UnityEngine.Shader.Find("Effect/TransparentRim"));
            rimMat.SetColor("_RimColor", Allocator.CreateColor(0.082f, 0.259f, 0.435f, 1f));
            rimMat.SetColor("_InnerColor", Allocator.CreateColor(1f, 1f, 1f, 1f));
            rimMat.SetFloat("_InnerColorPower", 0.474f);
            rimMat.SetFloat("_RimPower", 0);
            rimMat.SetFloat("_AlphaPower", 1.42f);
            rimMat.SetFloat("_AllPower", 2);
        }

        // The true argument includes inactive children, so renderers that are hidden at rebuild
        // time still get both arrays.
        mSkinnedMeshRender = this.gameObject.GetComponentsInChildren<UnityEngine.Renderer>(true);
        normalMats = new UnityEngine.Material[mSkinnedMeshRender.Length][];
        attackedMats = new UnityEngine.Material[mSkinnedMeshRender.Length][];

        UnityEngine.Material[] mats = null;
        for (int i = 0; i < mSkinnedMeshRender.Length; i++)
        {
            if (mSkinnedMeshRender[i] == null) continue;
            mats = mSkinnedMeshRender[i].materials;
            normalMats[i] = new UnityEngine.Material[mats.Length];
            attackedMats[i] = new UnityEngine.Material[mats.Length + 1];
            for (int j = 0; j < mats.Length; j++)
            {
                normalMats[i][j] = mats[j];
                attackedMats[i][j] = normalMats[i][j];
            }
            // The rim material takes the extra last slot, after the normal ones; a renderer with 2
            // materials gets a 3-slot array.
            attackedMats[i][mats.Length] = rimMat;
        }
    }

    void Start()
    {
        // Turning off in Start keeps the flash idle until ResetTime. The resulting OnDisable
        // restores the normal materials captured by the OnEnable that ran just before.
        enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        mfCurTime += UnityEngine.Time.deltaTime;
        if (mfCurTime < mfShowTime)
        {
            // Fades linearly from 2 to 0; with mfShowTime 0.3, at 0.15 s the power is 2 -
            // 2*0.15/0.3 = 1.
            rimMat.SetFloat("_AllPower", 2 - 2 * mfCurTime / mfShowTime);
        }
        else
        {
            // Disabling triggers OnDisable, which ends the flash by restoring the normal
            // materials.
            enabled = false;
        }
    }

    void OnEnable()
    {
        ModelChange(null);
    }

    void OnDisable()
    {
        if (mSkinnedMeshRender == null || normalMats == null)
        {
            return;
        }
        for (int i = 0; i < mSkinnedMeshRender.Length; i++)
        {
            if (mSkinnedMeshRender[i] == null) continue;
            // Entries left null by ModelChange are skipped.
            if (normalMats.Length > i && normalMats[i] != null)
            {
                mSkinnedMeshRender[i].materials = normalMats[i];
            }
        }
    }

    void OnDestroy()
    {
        // The rim material was created here with new Material, so it is destroyed explicitly; the
        // rest only drops references.
        UnityEngine.Object.Destroy(rimMat);
        rimMat = null;
        if (mSkinnedMeshRender != null)
        {
            for (int i = 0; i < mSkinnedMeshRender.Length; ++i)
            {
                mSkinnedMeshRender[i] = null;
            }
            mSkinnedMeshRender = null;
        }
        if (normalMats != null)
        {
            for (int i = 0; i < normalMats.Length; ++i)
            {
                if (normalMats[i] != null)
                {
                    for (int j = 0; j < normalMats[i].Length; ++j)
                    {
                        normalMats[i][j] = null;
                    }
                    normalMats[i] = null;
                }
            }
            normalMats = null;
        }
        if (attackedMats != null)
        {
            for (int i = 0; i < attackedMats.Length; ++i)
            {
                if (attackedMats[i] != null)
                {
                    for (int j = 0; j < attackedMats[i].Length; ++j)
                    {
                        attackedMats[i][j] = null;
                    }
                    attackedMats[i] = null;
                }
            }
            attackedMats = null;
        }
    }
}
