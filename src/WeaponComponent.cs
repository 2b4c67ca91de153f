/*
 * A per-unit MonoBehaviour that gathers the unit's left- and right-hand weapon transforms and
 * shows, hides or animates them by name. It also manages one enchant effect attached to a weapon
 * bone. Init must run after UnitObject is set: it finds the transforms and registers this object
 * as a record listener, with different records for a RoleObject than for other units. For players
 * and roles, Init also starts a 0.3-second delayed coroutine that builds the effect from the
 * equip_enchant_rec rows. Record callbacks for that record recreate or return the effect, and
 * Clear releases the list, the effect and the listener registrations.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using BrilaNo;

public class WeaponComponent : MonoBehaviour, IRecord
{
    public IUnitObject UnitObject { get; set; }

    public Transform MainWeapon { get; private set; }

    /// <summary>
    /// Holds the left-hand children L_WQ_1 to L_WQ_n followed by the right-hand R_WQ_1 to R_WQ_n.
    /// It is built in Init and set to null by Clear, so the weapon methods below need Init to have
    /// run.
    /// </summary>
    List<Transform> mWeaponTransformList;

    /// <summary>
    /// The single enchant effect instance. When it is not null, it is returned to the pool before
    /// being replaced or dropped.
    /// </summary>
    GameObject mFMEffect;

    /// <summary>
    /// The bone the enchant effect is parented to. It is looked up once by job and cached until
    /// Clear.
    /// </summary>
    Transform mWQTrans = null;

    Animator mJZAnimator;

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // 查找弓弣动作表现需求使用的Animator
        Transform trans = this.transform.Find("Bip001/WQ");
        if (trans != null)
        {
            mJZAnimator = transform.Find("Bip001/WQ").GetComponent<Animator>();
        }   
        mWeaponTransformList = new List<Transform>();
        Transform t1 = UnitObject.ModelObject.transform.Find("Bip001 L Hand/WQ");
        if (t1 != null)
        {
            int count = t1.childCount;
            // Children are looked up by numbered name rather than by index. A child count of 3
            // searches L_WQ_1 to L_WQ_3, and the first one becomes MainWeapon.
            for (int i = 1; i <= count; i++)
            {
                Transform t = t1.Find("L_WQ_" + i);
                if (i == 1)
                {
                    MainWeapon = t;
                }
                mWeaponTransformList.Add(t);
            }

        }
        Transform t2 = UnitObject.ModelObject.transform.Find("Bip001 R Hand/WQ");
        if (t2 != null)
        {
            int count = t2.childCount;
            for (int i = 1; i <= count; i++)
            {
                Transform t = t2.Find("R_WQ_" + i);
                mWeaponTransformList.Add(t);
            }
        }
        
        // A RoleObject listens under RecordKey.self_flag and other units under their Ident string.
        // Clear unregisters with the same records and keys, so the two lists must be changed
        // together.
        if (UnitObject is RoleObject)
        {
            RecordSystem.RegistRecordCallback(RecordName.equip_enchant_rec, this, RecordKey.self_flag);
            RecordSystem.RegistRecordCallback(RecordName.damage_absorb_rec, this, RecordKey.self_flag);
            RecordSystem.RegistRecordCallback(RecordName.cool_down_rec, this, RecordKey.self_flag);
        }
        else
        {
            RecordSystem.RegistRecordCallback(RecordName.buff_rec, this, UnitObject.Ident.ToString());
            RecordSystem.RegistRecordCallback(RecordName.damage_absorb_rec, this, UnitObject.Ident.ToString());
        }

        // 设置武器附魔
        if (UnitObject is PlayerObject || UnitObject is RoleObject)
        {
            // The enchant effect is built automatically only for PlayerObject and RoleObject
            // units.
            StartCoroutine(DelaySetWeaponFM());
        }
    }

    /// <summary>
    /// Plays the action on every weapon transform with the given name that has an Animator.
    /// </summary>
    public void PlayWeaponAnimator(string name, string action)
    {
        for (int i = 0; i < mWeaponTransformList.Count; i++)
        {
            if (mWeaponTransformList[i].name == name)
            {
                Animator anim = mWeaponTransformList[i].GetComponent<Animator>();
                if (anim!=null)
                    anim.Play(action);
            }          
        }
    }
    /// <summary>
    /// Activates the named weapon and deactivates all the others. Each weapon that goes from active
    /// to hidden spawns the hide effect at its position.
    /// </summary>
    public void ShowWeapon(string name)
    {
        for (int i = 0; i < mWeaponTransformList.Count; i++)
        {
            if (mWeaponTransformList[i].name == name)
            {
                if (!mWeaponTransformList[i].gameObject.activeSelf)
                    mWeaponTransformList[i].gameObject.SetActive(true);
            }
            else
            {
                if (mWeaponTransformList[i].gameObject.activeSelf)
                {                    
                    EffectManager.Instance.PlayEffect(mWeaponTransformList[i].position, ResourcesDefine.mWeaponHideEffect, UnitObject);                    
                    mWeaponTransformList[i].gameObject.SetActive(false);
                }
            }
        }
    }

    public void HideAllWeapon()
    {
        // Only weapons that are currently active are hidden, and the hide effect plays for those
        // only.
        for (int i = 0; i < mWeaponTransformList.Count; i++)
        {
            if (mWeaponTransformList[i].gameObject.activeSelf)
            {
                if (UnitObject != null)
                {
                    EffectManager.Instance.PlayEffect(mWeaponTransformList[i].position, ResourcesDefine.mWeaponHideEffect);
                }
                mWeaponTransformList[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The flag is inverted: true deactivates the effect and false activates it.
    /// </summary>
    public void SetFMEffectShow(bool show)
    {
        if (mFMEffect != null)
        {
            mFMEffect.SetActive(!show);
        }
    }

    public GameObject GetWeaponFMEffect()
    {
        return mFMEffect;
    }

    public void on_record_table(int nRecordCount)
    {
        
    }

    public long GetWeaponFmId()
    {
        // Returns column 3 of the last row whose column 0 holds data. For example, if rows 0 and 2
        // are filled, row 2's value is returned. It returns -1 when the unit or its data object is
        // missing, the record is missing or has no columns, or no row qualifies.
        if (UnitObject == null || UnitObject.DataObject == null)
        {
            return -1;
        }
        else
        {
            BrilaNo.GameRecord rec = UnitObject.DataObject.GetGameRecordByName(RecordName.equip_enchant_rec);
            if (rec == null || rec.GetColcount() == 0)
            {
                return -1;
            }

            long fmId = -1;
            for (int i = 0; i < rec.GetRowCount(); ++i)
            {
                BrilaNo.GameRecordData data = UnitObject.DataObject.QueryRecord(RecordName.equip_enchant_rec, i, 0);
                if (data.Data != null)
                {
                    fmId = UnitObject.DataObject.QueryRecordInt64(RecordName.equip_enchant_rec, i, 3);
                }
            }
            return fmId;
        }
    }

    // 武器附魔延时设置防止特效加载时动作重置
    IEnumerator DelaySetWeaponFM()
    {
        // After the wait, the null check skips creation if a record callback already made the
        // effect.
        yield return new WaitForSeconds(0.3f);

        if (mFMEffect == null)
        {
            BrilaNo.GameRecord rec = UnitObject.DataObject.GetGameRecordByName(RecordName.equip_enchant_rec);
            if (rec == null || rec.GetColcount() == 0)
            {
                yield break;
            }

            // CreateFMEffect is called once for each row whose column 0 holds data, and it reads
            // the enchant id from column 3.
            for (int i = 0; i < rec.GetRowCount(); ++i)
            {
                BrilaNo.GameRecordData data = UnitObject.DataObject.QueryRecord(RecordName.equip_enchant_rec, i, 0);
                if (data.Data != null)
                {
                    long fmId = UnitObject.DataObject.QueryRecordInt64(RecordName.equip_enchant_rec, i, 3);
                    CreateFMEffect(fmId);
                }
            }
        }        
    }

    /// <summary>
    /// Resolves the effect name from the unit's WeaponID property and the enchant id. It then takes
    /// the effect from the pool if one is there, or loads the prefab asynchronously with the bone
    /// as the callback argument.
    /// </summary>
    private void CreateFMEffect(long fmId)
    {
        long weaponId = UnitObject.DataObject.QueryPropInt64(PropDefine.WeaponID);
        string effectName = ItemData.GetEquipEffect(weaponId, fmId);

        int job = UnitObject.Job;

        string effectPath = ResourcesDefine.mSkillEffectPath + "Common/" + effectName;

        if (mWQTrans == null)
        {
            // Jobs 1 to 3 use the model's WQ child and job 4 uses Bip001/WQ/Bone001. Any other job
            // leaves mWQTrans null: a pooled effect is then parented to the scene root, and an
            // async load is dropped by the callback's null check.
            switch (UnitObject.Job)
            {
                case 1:
                    mWQTrans = UnitObject.ModelObject.transform.Find("WQ");
                    break;
                case 2:
                    mWQTrans = UnitObject.ModelObject.transform.Find("WQ");
                    break;
                case 3:
                    mWQTrans = UnitObject.ModelObject.transform.Find("WQ");
                    break;
                case 4:
                    mWQTrans = UnitObject.ModelObject.transform.Find("Bip001/WQ/Bone001");
                    break;
                default:
                    break;
            }
        }

        // A pooled copy is attached at once, while the load path attaches in
        // LoadWeaponFMEffectComplete instead.
        if (PoolManager.Instance.InPool(effectPath))
        {
            mFMEffect = PoolManager.Instance.GetPool(effectPath);

            mFMEffect.transform.SetParent(mWQTrans);
            mFMEffect.transform.localPosition = Vector3.zero;
            mFMEffect.transform.localRotation = Quaternion.identity;
        }
        else
        {
            IResManager.Instance.LoadAsset(effectPath, LoadWeaponFMEffectComplete, mWQTrans, ".prefab", true);
        }
    }

    public void on_record_add_row(string strRecordName, int nRow, int nRows)
    {
        // A newly added enchant row builds its effect immediately from column 3, without the
        // 0.3-second delay.
        if (strRecordName == RecordName.equip_enchant_rec)
        {
            long fmId = UnitObject.DataObject.QueryRecordInt64(RecordName.equip_enchant_rec, nRow, 3);
            CreateFMEffect(fmId);
        }
    }

    void LoadWeaponFMEffectComplete(Object o, object obj)
    {
        // Async load callback: obj is the parent passed to LoadAsset. Nothing is created when
        // either the asset or the parent is missing.
        if (o == null)
        {
            return;
        }
        Transform pare = obj as Transform;
        if (pare == null)
        {
            return;
        }

        mFMEffect = Instantiate(o) as GameObject;

        mFMEffect.transform.SetParent(pare);
        mFMEffect.transform.localPosition = Vector3.zero;
        mFMEffect.transform.localRotation = Quaternion.identity;
    }

    public void on_record_remove_row(string strRecordName, int nRow)
    {
        if (strRecordName == RecordName.equip_enchant_rec)
        {

        }
    }

    public void on_record_grid(string strRecordName, int nCount)
    {
        
    }

    public void on_record_remove_row_before(string strRecordName, int nRow)
    {
        // The effect is returned to the pool before the row disappears, so removing any enchant
        // row drops the current effect.
        if (strRecordName == RecordName.equip_enchant_rec)
        {
            if (mFMEffect != null)
            {
                PoolManager.Instance.AddPool(mFMEffect, false);
                mFMEffect = null;
            }
        }
    }

    public void on_record_single_grid(string strRecordName, int nRow, int nCol)
    {
        // A changed enchant cell rebuilds the effect only when one already exists. If none is
        // present, nothing is created.
        if (strRecordName == RecordName.equip_enchant_rec)
        {
            long fmId = UnitObject.DataObject.QueryRecordInt64(RecordName.equip_enchant_rec, nRow, 3);

            if (mFMEffect != null)
            {
                PoolManager.Instance.AddPool(mFMEffect, false);
                mFMEffect = null;
                CreateFMEffect(fmId);
            }
        }
    }

    public void on_record_clear(string strRecordName)
    {
        // Clearing the enchant record returns the effect to the pool without creating a new one.
        if (strRecordName == RecordName.equip_enchant_rec)
        {
            if (mFMEffect != null)
            {
                PoolManager.Instance.AddPool(mFMEffect, false);
                mFMEffect = null;
            }
        }
    }

    /// <summary>
    /// 弓弣表现 - 播放弓弣蓄力动作
    /// </summary>
    public void OnArrowJZEvent(string actionName)
    {
        // Does nothing when Init found no Animator at Bip001/WQ.
        if (mJZAnimator != null)
        {
            mJZAnimator.Play(actionName);   
        }
    }

    public void Clear()
    {
        if (mWeaponTransformList != null)
        {
            mWeaponTransformList.Clear();
            mWeaponTransformList = null;
        }

        if (mFMEffect != null)
        {
            PoolManager.Instance.AddPool(mFMEffect, false);
            mFMEffect = null;
        }

        MainWeapon = null;
        mWQTrans = null;
        mJZAnimator = null;

        // UnitObject is still read here for the type check and the Ident, so it must be set when
        // Clear runs.
        if (UnitObject is RoleObject)
        {
            RecordSystem.UnRegistRecordCallback(RecordName.equip_enchant_rec, this, RecordKey.self_flag);
            RecordSystem.UnRegistRecordCallback(RecordName.damage_absorb_rec, this, RecordKey.self_flag);
            RecordSystem.UnRegistRecordCallback(RecordName.cool_down_rec, this, RecordKey.self_flag);
        }
        else
        {
            RecordSystem.UnRegistRecordCallback(RecordName.buff_rec, this, UnitObject.Ident.ToString());
            RecordSystem.UnRegistRecordCallback(RecordName.damage_absorb_rec, this, UnitObject.Ident.ToString());
        }
    }
}
