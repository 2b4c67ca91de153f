/*
 * Gives each fashion sub-part found under this model an invisible box collider, its own material
 * instance and its part record. These are kept in parallel lists that share one index per part.
 * The tailor property hides listed parts, and highlighting changes rim and FrontV values on a part
 * and its child chain. While ShowCutting is on, Update moves FrontV up and down on unhighlighted
 * materials and rim intensity on highlighted ones. SetFashionID must run before Start, and
 * ChangeMaterial supplies the highlight limits and FrontV step.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary> 
/// 可切割模型
/// </summary>
public class ModelCutter : MonoBehaviour
{

    private Transform mSelfTF;
    private bool mShowCutting = false;
    /// <summary>
    /// Bounds that FrontV swings between in Update. ChangeMaterial overwrites both, and
    /// ResetMaterials replaces the minimum with the first material's current _FrontV.
    /// </summary>
    private float mFrontVMinVal = -1f;
    private float mFrontVMaxVal = 1.9F;

    /// <summary>
    /// Rim power read from the first registered material and restored when a part is unhighlighted
    /// or cutting is turned off.
    /// </summary>
    private float mRmMinPower;
    /// <summary>
    /// Rim power applied to highlighted parts; it stays 0 until ChangeMaterial finds a fashion
    /// item.
    /// </summary>
    private float mRimMaxPrower;

    /// <summary>
    /// Current animated rim intensity for highlighted parts, moving by 0.5 per frame between the
    /// min and max below.
    /// </summary>
    private float mRimIntensityVal;
    private float mRimIntensityMinVal;
    private float mRimIntensityMaxVal;

    //cut size
    private float mFrontVCurrVal = 1.35f;
    /// <summary>
    /// -1 doubles as a "not yet read" marker, so Start copies shader defaults only from the first
    /// material while this is still -1.
    /// </summary>
    private float mDefaultFrontVVal = -1f;
    /// <summary>
    /// FrontV change per frame; for example, at 0.05 a full pass from -1 to 1.9 takes about 58
    /// frames.
    /// </summary>
    private float mDeltaVal = 0.05F;
    /// <summary>
    /// Start reads this from the first material; ShowCutting restores it when switched off and sets
    /// 0 when switched on.
    /// </summary>
    private float mSpecRange = 0.5F;


    //collider
    List<BoxCollider> mColliders;

    //bone
    List<Transform> mPartTransform;

    //materials
    List<Material> mMaterials;

    /// <summary>
    /// Must stay in step with mColliders, mPartTransform, mMaterials and mHighLightFlags: index i
    /// in each refers to the same part.
    /// </summary>
    List<FashionPartItem> mFashionPartItems;

    //cut or high light
    private List<int> mHighLightFlags;

    /// <summary>
    /// Direction flags for the FrontV and rim-intensity swings; true means increasing.
    /// </summary>
    private bool mAdder = true;
    private bool mHighLightAdd = true;

    private int mFashionID = 0;

    /// <summary>
    /// Id of the last highlighted part, or -1 when none has been highlighted; ResetHightLight
    /// unhighlights it.
    /// </summary>
    private int mOldPart = -1;
    private void Awake()
    {
        mSelfTF = transform;
        // Lists are created here rather than in Start, so they exist even when Start returns early
        // for a fashion without sub-parts.
        mMaterials = new List<Material>();

        mColliders = new List<BoxCollider>();
        mPartTransform = new List<Transform>();
        mFashionPartItems = new List<FashionPartItem>();

        mHighLightFlags = new List<int>();
    }

    /// <summary>
    /// Only takes effect if called before Start, which reads the sub-parts for this id once.
    /// </summary>
    public void SetFashionID(int fashionID)
    {
        mFashionID = fashionID;
    }

    // Use this for initialization
    void Start()
    {
        List<List<int>> allSubparts = FashionData.GetAllSubParts(mFashionID);
        // With no sub-parts nothing is registered and every list stays empty.
        if(allSubparts == null)
        {
            return;
        }
        int length = allSubparts.Count;
        for (int i = 0; i < length; ++i)
        {
            List<int> ids = allSubparts[i];
            int count = ids.Count;
            for (int j = 0; j < count; ++j)
            {
                FashionPartItem item = FashionPartData.GetPartItemByID(ids[j]);
                if (item != null)
                {
                    // Sub-parts whose path is not found under this model get no index and are
                    // ignored by all later lookups.
                    Transform tf = mSelfTF.Find(item.path);
                    if (tf != null)
                    {
                        // A cube primitive comes with a BoxCollider; its renderer is disabled so
                        // only the collider remains in effect on the ModelView layer.
                        GameObject t = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        t.layer = LayerMask.NameToLayer("ModelView");
                        t.transform.SetParent(tf, false);
                        t.GetComponent<Renderer>().enabled = false;

                        BoxCollider collider = t.transform.GetComponent<BoxCollider>();
                        t.transform.localScale = item.colliderSize;
                        t.transform.localRotation = Quaternion.Euler(item.colliderRot);
                        t.transform.localPosition = item.colliderOff;
                        // Naming the cube after the part lets a hit collider's name be passed to
                        // GetIndex or SetBoneVisible.
                        t.name = tf.name;

                        mColliders.Add(collider);


                        // Reading .material gives this renderer its own material instance, so
                        // later SetFloat calls affect only this part. A SkinnedMeshRenderer on the
                        // part is assumed.
                        Material mt = tf.GetComponent<SkinnedMeshRenderer>().material;
                        if (mDefaultFrontVVal == -1f)
                        {
                            mDefaultFrontVVal = mt.GetFloat("_FrontV");
                            mFrontVCurrVal = mDefaultFrontVVal;
                            mRmMinPower = mt.GetFloat("_RimPower");
                            mRimIntensityMinVal = mt.GetFloat("_RimIntensity");
                            mRimIntensityVal = mRimIntensityMinVal;
                            mSpecRange = mt.GetFloat("_SpecRange");

                        }
                        mMaterials.Add(mt);

                        mPartTransform.Add(tf);

                        mFashionPartItems.Add(item);

                        // 0 means not highlighted, so Update animates FrontV on this part.
                        mHighLightFlags.Add(0);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads limits from the given fashion item rather than mFashionID; no material is touched
    /// until highlighting or Update uses the values.
    /// </summary>
    public void ChangeMaterial(int fashionID)
    {
        FashionItem fashionItem = FashionData.GetFashionItem(fashionID);
        if (fashionItem != null)
        {
            mFrontVMinVal = fashionItem.FrontVMin;
            mFrontVMaxVal = fashionItem.FrontV;
            mRimMaxPrower = fashionItem.RimPower;
            mRimIntensityMaxVal = fashionItem.RimIntensity;
            mDeltaVal = fashionItem.flash;
        }
    }

    /// <summary>
    /// Re-fetches each part's material instance and drops all highlight flags. The first non-null
    /// material sets the FrontV minimum and the rim baselines, while mDefaultFrontVVal keeps its
    /// Start value.
    /// </summary>
    public void ResetMaterials()
    {
        bool flag = false;
        mMaterials.Clear();
        mHighLightFlags.Clear();

        int length = mPartTransform.Count;
        Material t;
        for (int i = 0; i < length; i++)
        {
            t = mPartTransform[i].GetComponent<SkinnedMeshRenderer>().material;
            if (!flag && t != null)
            {
                flag = true;
                mFrontVMinVal = t.GetFloat("_FrontV");
                mFrontVCurrVal = mFrontVMinVal;
                mRmMinPower = t.GetFloat("_RimPower");
                mRimIntensityMinVal = t.GetFloat("_RimIntensity");
                mRimIntensityVal = mRimIntensityMinVal;
            }
            mMaterials.Add(t);
            mHighLightFlags.Add(0);
        }
    }

    void OnDestroy()
    {
        mSelfTF = null;
        if (mMaterials != null)
        {
            mMaterials.Clear();
        }
        if (mColliders != null)
        {
            mColliders.Clear();
        }

        if (mPartTransform != null)
        {
            mPartTransform.Clear();
        }

        if (mHighLightFlags != null)
        {
            mHighLightFlags.Clear();
        }
    }


    /// <summary>
    /// Turning cutting off writes the stored defaults back to every material. Turning it on only
    /// zeroes _SpecRange, and Update does the animating.
    /// </summary>
    public bool ShowCutting
    {
        get { return mShowCutting; }
        set
        {
            mShowCutting = value;

            if (!mShowCutting)
            {
                
                int length = mMaterials.Count;
                for (int i = 0; i < length; i++)
                {
                    if (mMaterials[i] != null)
                    {
                        mMaterials[i].SetFloat("_FrontV", mDefaultFrontVVal);
                        mMaterials[i].SetFloat("_RimPower", mRmMinPower);
                        mMaterials[i].SetFloat("_RimIntensity", mRimIntensityMinVal);
                        mMaterials[i].SetFloat("_SpecRange", mSpecRange);
                    }
                }
            }
            else
            {
                int length = mMaterials.Count;
                for (int i = 0; i < length; i++)
                {
                    if (mMaterials[i] != null)
                    {
                        mMaterials[i].SetFloat("_SpecRange", 0f);
                    }
                }
            }
        }
    }


    public void ResetFashionParts()
    {
        // Exits when no role data is available, leaving parts unchanged.
        if (UnitObjectManager.Instance == null || UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
        {
            return;
        }
        string tailorID = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropString("tailor");

        // Restores every part first, so the tailor list fully defines which parts are hidden
        // afterwards.
        SetFashionCutParts(null);

        if (string.IsNullOrEmpty(tailorID))
        {
            return;
        }
        // For example "3,5" gives parts 3 and 5, and each is hidden along with its child chain.
        List<int> tempTailorList = StringParseUntil.ParseStr2IntList(tailorID, ',');

        SetFashionCutParts(tempTailorList);
    }
    public void UpdateFashionParts()
    {
        if (UnitObjectManager.Instance == null || UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
        {
            return;
        }
        string tailorID = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropString("tailor");
        // Unlike ResetFashionParts, parts are restored only when the tailor string is empty;
        // otherwise previously hidden parts stay hidden.
        if (string.IsNullOrEmpty(tailorID))
        {
            SetFashionCutParts(null);
            return;
        }
        List<int> tempTailorList = StringParseUntil.ParseStr2IntList(tailorID, ',');

        SetFashionCutParts(tempTailorList);
    }

    /// <summary>
    /// Compares against each transform's name, not its path, and returns the first match or -1.
    /// </summary>
    public int GetIndex(string path)
    {
        int length = mPartTransform.Count;
        for (int i = 0; i < length; i++)
        {
            if (mPartTransform[i].name == path)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Only negative indices are guarded, so idx must also be below the number of registered parts.
    /// </summary>
    public FashionPartItem GetPartItem(int idx)
    {
        if (idx > -1)
        {
            return mFashionPartItems[idx];
        }
        return null;
    }

    private void SetFashionCutParts(List<int> parts)
    {
        List<List<int>> allSubparts = FashionData.GetAllSubParts(mFashionID);
        if(allSubparts == null)
        {
            return;
        }
        // A null list restores every registered part whose material is non-null: default FrontV,
        // active object and enabled collider.
        if (parts == null)
        {
            int length = mColliders.Count;
            for (int i = 0; i < length; i++)
            {
                if (mMaterials[i] != null)
                {
                    mMaterials[i].SetFloat("_FrontV", mDefaultFrontVVal);
                    mPartTransform[i].gameObject.SetActive(true);

                    mColliders[i].enabled = true;
                }
            }
        }
        else
        {
            int length = parts.Count;
            for (int i = 0; i < length; i++)
            {
                // Each listed id is hidden, except id 0, which is shown.
                SetFashionPartsVisible(parts[i], (parts[i] == 0));
            }
        }
    }

    private void SetFashionPartsVisible(int partID, bool val)
    {
        FashionPartItem item = FashionPartData.GetPartItemByID(partID);
        if (item != null)
        {
            int subID = item.subId;
            // item.path is matched against transform names, so the part is updated only when a
            // name equals this string.
            int idx = GetIndex(item.path);

            if (idx > -1)
            {
                mMaterials[idx].SetFloat("_FrontV", mDefaultFrontVVal);
                mPartTransform[idx].gameObject.SetActive(val);
                mColliders[idx].enabled = val;
            }

            // Applies the same state along the child chain. It stops at the chain end (child <= 0),
            // at a child missing from the table or at an entry sharing the starting part's subId.
            // Entries not on this model are skipped.
            while (item != null && item.child > 0)
            {
                item = FashionPartData.GetPartItemByID(item.child);
                if (item != null)
                {
                    if (subID == item.subId)
                    {
                        break;
                    }
                    idx = GetIndex(item.path);
                    if (idx > -1)
                    {
                        mMaterials[idx].SetFloat("_FrontV", mDefaultFrontVVal);
                        mPartTransform[idx].gameObject.SetActive(val);
                        mColliders[idx].enabled = val;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Looks up the part by transform name and passes its subId as the part id whose chain is shown
    /// or hidden.
    /// </summary>
    public void SetBoneVisible(string name, bool val)
    {
        int idx = GetIndex(name);
        if (idx > -1)
        {
            FashionPartItem item = mFashionPartItems[idx];
            SetFashionPartsVisible(item.subId, val);
        }
    }

	public void SetHighLightPart(int part)
    {
        // The previous part is unhighlighted before the new one is recorded, so at most one chain
        // is highlighted through this method.
        ResetHightLight();
        mOldPart = part;
        SetFashionPartsHighLight(part, true);
    }

	public void ResetHightLight()
    {
        if (mOldPart > -1)
        {
            SetFashionPartsHighLight(mOldPart, false);
        }
    }

    /// <summary>
    /// Uses the same chain walk as SetFashionPartsVisible. Highlighting sets FrontV to its minimum
    /// and rim power to its maximum and sets the flag to 1. Clearing restores the defaults and sets
    /// the flag to 0.
    /// </summary>
    private void SetFashionPartsHighLight(int partID, bool val)
    {
        FashionPartItem item = FashionPartData.GetPartItemByID(partID);
        if (item != null)
        {
            int subID = item.subId;
            int idx = GetIndex(item.path);
            if (idx > -1)
            {
                if (val)
                {
                    mMaterials[idx].SetFloat("_FrontV", mFrontVMinVal);
                    mMaterials[idx].SetFloat("_RimPower", mRimMaxPrower);
                    mMaterials[idx].SetFloat("_RimIntensity", mRimIntensityMinVal);
                    // The flag makes Update animate rim intensity on this part instead of FrontV.
                    mHighLightFlags[idx] = 1;
                }
                else
                {
                    mMaterials[idx].SetFloat("_FrontV", mDefaultFrontVVal);
                    mMaterials[idx].SetFloat("_RimPower", mRmMinPower);
                    mMaterials[idx].SetFloat("_RimIntensity", mRimIntensityMinVal);
                    mHighLightFlags[idx] = 0;
                }
            }

            while (item != null && item.child > 0)
            {
                item = FashionPartData.GetPartItemByID(item.child);
                if (item != null)
                {
                    if (subID == item.subId)
                    {
                        break;
                    }
                    idx = GetIndex(item.path);
                    if (idx > -1)
                    {
                        if (val)
                        {
                            mMaterials[idx].SetFloat("_FrontV", mFrontVMinVal);
                            mMaterials[idx].SetFloat("_RimPower", mRimMaxPrower);
                            mMaterials[idx].SetFloat("_RimIntensity", mRimIntensityMinVal);
                            mHighLightFlags[idx] = 1;
                        }
                        else
                        {
                            mMaterials[idx].SetFloat("_FrontV", mDefaultFrontVVal);
                            mMaterials[idx].SetFloat("_RimPower", mRmMinPower);
                            mMaterials[idx].SetFloat("_RimIntensity", mRimIntensityMinVal);
                            mHighLightFlags[idx] = 0;
                        }
                    }
                }
            }
        }
    }

    private void Update()
    {
        if (mShowCutting)
        {
            // The value passes the bound by up to one step before turning. With max 1.9 and step
            // 0.05, 1.85 goes to 1.90 and continues, then 1.95 flips the direction, and the next
            // frame gives 1.90.
            if (mAdder)
            {
                mFrontVCurrVal += mDeltaVal;
                if (mFrontVCurrVal > mFrontVMaxVal)
                {
                    mAdder = false;
                }
                
            }
            else
            {
                mFrontVCurrVal -= mDeltaVal;
                if (mFrontVCurrVal < mFrontVMinVal)
                {
                    mAdder = true;
                }
            }

            // Rim intensity swings by a fixed 0.5 per frame regardless of mDeltaVal.
            if (mHighLightAdd)
            {
                mRimIntensityVal += 0.5f;
                if (mRimIntensityVal > mRimIntensityMaxVal)
                {
                    mHighLightAdd = false;
                }
            }
            else
            {
                mRimIntensityVal -= 0.5f;
                if (mRimIntensityVal < mRimIntensityMinVal)
                {
                    mHighLightAdd = true;
                }
            }
            int length = mMaterials.Count;
            for (int i = 0; i < length; i++)
            {
                if (mMaterials[i] != null)
                {
                    // Highlighted parts get only rim intensity, so they keep the FrontV set when
                    // they were highlighted.
                    if (mHighLightFlags[i] == 1)
                    {
                        mMaterials[i].SetFloat("_RimIntensity", mRimIntensityVal);
                    }
                    else
                    {
                        mMaterials[i].SetFloat("_FrontV", mFrontVCurrVal);
                    }
                }
            }
           
        }
    }
}
