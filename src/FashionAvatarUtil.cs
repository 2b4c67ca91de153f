/*
 * Shows or hides the fashion parts of a character model, recolors them, and attaches jewelry to
 * its bones. PreloadData stages the model, fashion and jewelry data that GetModelLoadPath and
 * LoadFashion read. SetModel must run before LoadFashion, because part lookups go through mModel.
 * Visibility and material changes walk chains of part records linked by child IDs, and each walk
 * stops at a record whose subId matches the first record's. The worn jewelry IDs are kept in
 * mJewelryParts, and jewelry objects are taken from and returned to the pool manager.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

// 模型的头身饰选择工具
[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class FashionAvatarUtil
{
    /// <summary>
    /// Fashion whose part tables drive visibility and recoloring; UpdateFashionID sets it when a
    /// color load starts.
    /// </summary>
    public int mFashionID;

    GameObject mModel;
    /// <summary>
    /// Instantiated copy of the loaded color material, used when no cutter is set; it is destroyed
    /// before a new one is made and in Destroy.
    /// </summary>
    Material matFashionColor;
    /// <summary>
    /// Null and empty both mean no jewelry; after LoadJewelry it holds the kept IDs followed by the
    /// newly added ones.
    /// </summary>
    List<int> mJewelryParts; // 当前骨骼上的宝石ID
    /// <summary>
    /// Staged by PreloadData and read by GetModelLoadPath and LoadFashion; ClearFashion resets the
    /// staged fields.
    /// </summary>
    string mPreModelID;
    public int mPreFashionID;
    string mPreFashionParts;
    string mPreJewelryParts;
    /// <summary>
    /// Last requested color path; LoadFashionColor compares against it to skip reloading the same
    /// material.
    /// </summary>
    string mOldColor;
    /// <summary>
    /// Selects the per-job part tables. PutOnJewelry indexes its offset arrays with mJob - 1, so
    /// placing jewelry needs a value of 1 or more.
    /// </summary>
    byte mJob;
    /// <summary>
    /// Reused buffer for GetJewelrys, emptied on each call.
    /// </summary>
    StringBuilder mStrBuilder = new StringBuilder();
    /// <summary>
    /// When set, color loading gives each part its own material copy and notifies the cutter,
    /// instead of sharing matFashionColor.
    /// </summary>
    ModelCutter mCutter;

    public void SetModel(GameObject model)
    {
        mModel = model;
    }

    public void SetCutter (ModelCutter cutter)
    {
        mCutter = cutter;
    }

    /// <summary>
    /// Stages data for a later GetModelLoadPath and LoadFashion; the layer argument is not stored.
    /// </summary>
    public void PreloadData(string modelID, int fashionID = 0, string fashionParts = null, string jewelryParts = null, byte job = 1, string layer = "Effect")
    {
        mPreModelID = modelID;
        mPreFashionID = fashionID;
        mPreFashionParts = fashionParts;
        mPreJewelryParts = jewelryParts;
        mJob = job;
    }

    /// <summary>
    /// Restages only the fashion ID and parts; the model ID and jewelry list keep their earlier
    /// values.
    /// </summary>
    public void PreviewLoadData(int fashionID, string fashionParts, string jewelryParts)
    {
        mPreFashionID = fashionID;
        mPreFashionParts = fashionParts;
    }

    /// <summary>
    /// ClearJewelry runs before mModel is dropped, because it does nothing once mModel is null.
    /// </summary>
    public void Destroy()
    {
        ClearJewelry();
        mModel = null;
        mCutter = null;
        if (matFashionColor != null)
        {
            Object.Destroy(matFashionColor);
        }
        mJewelryParts = null;
    }

    /// <summary>
    /// Returns whether the ID changed; the caller here ignores the result.
    /// </summary>
    bool UpdateFashionID(int fashionID)
    {
        if (mFashionID == fashionID)
        {
            return false;
        }
        mFashionID = fashionID;
        return true;
    }

    /// <summary>
    /// Records the fashion ID and picks the material path: the fashion's ColorPath, or defaultPath
    /// (the model ID from LoadFashionColor) when the fashion is not in the table.
    /// </summary>
    string UpdateFashionColor(int fashionID, string defaultPath)
    {
        UpdateFashionID(fashionID);
        FashionItem fi = FashionData.GetFashionItem(fashionID);
        if (fi != null)
        {
            return fi.ColorPath;
        }
        else
        {
            return defaultPath;
        }
    }

    /// <summary>
    /// A null or empty string passes null on, which makes every sub-part of the current fashion
    /// visible.
    /// </summary>
    void UpdateFashionParts(string parts)
    {
        List<int> cutParts = null;
        if (!string.IsNullOrEmpty(parts))
        {
            cutParts = StringParseUntil.ParseStr2IntList(parts, ',');
        }
        SetFashionCutParts(cutParts);
    }

    /// <summary>
    /// Reads mFashionID, so UpdateFashionID must already have run, as LoadFashionColor ensures.
    /// </summary>
    void SetFashionCutParts(List<int> parts)
    {
        List<List<int>> fps = FashionData.GetAllSubParts(mFashionID);
        if (fps == null)
        {
            return;
        }
        else if (parts == null)
        {
            // With no selection, every sub-part in every group of the fashion is shown.
            for (int i = 0, max1 = fps.Count; i < max1; ++i)
            {
                var fs = fps[i];
                for (int m = 0, max2 = fs.Count; m < max2; ++m)
                {
                    FashionPartItem fpi = FashionPartData.GetPartItemByID(fs[m]);
                    if (fpi != null)
                    {
                        SetFashionPartsVisible(fpi.path, true);
                    }
                }
            }
        }
        else
        {
            for (int i = 0, max = parts.Count; i < max; ++i)
            {
                FashionPartItem fpi = FashionPartData.GetPartItemByID(parts[i]);
                if (fpi != null)
                {
                    // Example: part 5 with subId 0 has child 6 (subId 2), which has child 7 (subId
                    // 0). Part 5 is shown, 6 is hidden, and the walk stops at 7, leaving it
                    // unchanged.
                    int subID = fpi.subId;
                    SetFashionPartsVisible(fpi.path, subID == 0);
                    // The chain is followed through child IDs. The loop ends on a matching subId,
                    // a child of 0 or a child missing from the table.
                    while (fpi != null && fpi.child > 0)
                    {
                        fpi = FashionPartData.GetPartItemByID(fpi.child);
                        if (fpi != null)
                        {
                            if (subID == fpi.subId)
                            {
                                break;
                            }
                            SetFashionPartsVisible(fpi.path, false);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Assigns one shared material to each path of the fashion's color parts for this job, walking
    /// child chains as SetFashionCutParts does. A color part with no sub-part list ends the whole
    /// pass.
    /// </summary>
    void ChangeFashionColor(Material newMat)
    {
        List<int> colorParts = FashionData.GetColorPartsByID(mFashionID);
        if (colorParts == null)
        {
            return;
        }
        for (int i = 0, max = colorParts.Count; i < max; ++i)
        {
            int colorPart = colorParts[i];
            List<FashionPartItem> fpis = FashionPartData.GetSubPartsByJobAndPart(mJob, colorPart);
            if (fpis == null)
            {
                return;
            }
            for (int m = 0, max2 = fpis.Count; m < max2; ++m)
            {
                var fpi = fpis[m];
                if (fpi != null)
                {
                    int subID = fpi.subId;
                    SetNewMaterial(fpi.path, newMat);
                    while (fpi != null && fpi.child > 0)
                    {
                        fpi = FashionPartData.GetPartItemByID(fpi.child);
                        if (fpi != null)
                        {
                            if (subID == fpi.subId)
                            {
                                break;
                            }
                            SetNewMaterial(fpi.path, newMat);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Uses the same walk as ChangeFashionColor, but gives each renderer its own instance. Each
    /// instance is cloned from the one assigned just before it, so no two renderers share a
    /// material.
    /// </summary>
    void ChangeFashionColorEachMaterial(Material newMat)
    {
        List<int> colorParts = FashionData.GetColorPartsByID(mFashionID);
        if (colorParts == null)
        {
            return;
        }
        for (int i = 0, max = colorParts.Count; i < max; ++i)
        {
            int colorPart = colorParts[i];
            List<FashionPartItem> fpis = FashionPartData.GetSubPartsByJobAndPart(mJob, colorPart);
            if (fpis == null)
            {
                return;
            }
            for (int m = 0, max2 = fpis.Count; m < max2; ++m)
            {
                var fpi = fpis[m];
                if (fpi != null)
                {
                    int subID = fpi.subId;
                    newMat = UnityEngine.Object.Instantiate(newMat);
                    SetNewMaterial(fpi.path, newMat);
                    while (fpi != null && fpi.child > 0)
                    {
                        fpi = FashionPartData.GetPartItemByID(fpi.child);
                        if (fpi != null)
                        {
                            if (subID == fpi.subId)
                            {
                                break;
                            }
                            newMat = UnityEngine.Object.Instantiate(newMat);
                            SetNewMaterial(fpi.path, newMat);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The renderer's current material is destroyed before the new one is assigned. A child found
    /// at path is expected to carry a SkinnedMeshRenderer.
    /// </summary>
    void SetNewMaterial(string path, Material newMat)
    {
        Transform fashion = mModel.transform.Find(path);
        if (fashion != null)
        {
            Material mat = fashion.GetComponent<SkinnedMeshRenderer>().material;
            if (mat != null)
            {
                Object.Destroy(mat);
            }
            fashion.GetComponent<SkinnedMeshRenderer>().material = newMat;
        }
    }

    /// <summary>
    /// Missing paths are ignored, and SetActive is called only when the state actually changes.
    /// </summary>
    void SetFashionPartsVisible(string fashionPath, bool val)
    {
        Transform fashion = mModel.transform.Find(fashionPath);
        if (fashion != null && fashion.gameObject.activeSelf != val)
        {
            fashion.gameObject.SetActive(val);
        }
    }
    #region Jewelry

    /// <summary>
    /// Compares the parsed IDs with mJewelryParts. It returns the IDs to add, sets putOffParts to
    /// the IDs to remove, and stores the new set with kept IDs first. Example: old [1,2,3] and
    /// parts "2,4" give putOffParts [1,3], a return of [4], and mJewelryParts [2,4].
    /// </summary>
    List<int> UpdateJewlryParts(string parts, out List<int> putOffParts)
    {
        // Empty input takes off everything currently worn.
        if (string.IsNullOrEmpty(parts))
        {
            if (mJewelryParts != null)
            {
                putOffParts = mJewelryParts;
            }
            else
            {
                putOffParts = null;
            }
            mJewelryParts = null;
            return null;
        }
        else
        {
            List<int> newPartList = StringParseUntil.ParseStr2IntList(parts, ',');
            if (mJewelryParts != null)
            {
                putOffParts = new List<int>();
                List<int> newParts = new List<int>();
                for (int i = mJewelryParts.Count - 1; i >= 0; --i)
                {
                    int oldPart = mJewelryParts[i];
                    if (newPartList.Contains(oldPart))
                    {
                        mJewelryParts.RemoveAt(i);
                        newPartList.Remove(oldPart);
                        newParts.Add(oldPart);
                    }
                }
                // After the kept IDs are removed, what remains in the old list is what must come
                // off.
                putOffParts = mJewelryParts;
                newParts.AddRange(newPartList);
                mJewelryParts = newParts;
                return newPartList;
            }
            else
            {
                // When nothing is tracked yet, every parsed ID is new, and the returned list is
                // the same object as mJewelryParts.
                putOffParts = null;
                mJewelryParts = newPartList;
                return mJewelryParts;
            }
        }
    }

    /// <summary>
    /// Joins the IDs with commas; for example, [2,4] gives "2,4". A null list gives null, and an
    /// empty list gives an empty string.
    /// </summary>
    public string GetJewelrys()
    {
        mStrBuilder.Remove(0, mStrBuilder.Length);
        if (mJewelryParts == null)
        {
            return null;
        }
        for (int i = 0, max = mJewelryParts.Count; i < max; ++i)
        {
            if (i < max - 1)
            {
                mStrBuilder.Append(mJewelryParts[i]);
                mStrBuilder.Append(',');
            }
            else
            {
                mStrBuilder.Append(mJewelryParts[i]);
            }
        }
        return mStrBuilder.ToString();
    }

    /// <summary>
    /// Replaces the jewelry on the same part with jewelryID, or appends it when that part is free;
    /// re-wearing an ID already worn changes nothing. The ID must exist in the table, since its
    /// Part is read.
    /// </summary>
    public void PutOnSingleJewelry(int jewelryID)
    {
        FashionJewelrysItem item = FashionJewelrysData.GetJewelryItemByID(jewelryID);
        bool found = false;
        if (mJewelryParts == null)
        {
            mJewelryParts = new List<int>();
        }
        for (int i = 0, max = mJewelryParts.Count; i < max; ++i)
        {
            FashionJewelrysItem hadItem = FashionJewelrysData.GetJewelryItemByID(mJewelryParts[i]);
            if (hadItem != null && hadItem.Part == item.Part)
            {
                if (hadItem.ID != jewelryID)
                {
                    // Called without remove, so the slot stays in the list and is overwritten with
                    // the new ID.
                    PutOffSingleJewelry(hadItem.ID);
                    mJewelryParts[i] = jewelryID;
                    AddJewelry(jewelryID);
                }
                found = true;
                break;
            }
        }
        if (!found)
        {
            mJewelryParts.Add(jewelryID);
            AddJewelry(jewelryID);
        }
    }

    /// <summary>
    /// Pools the attached object for one worn ID, and with remove also drops it from the list;
    /// mJewelryParts must be non-null.
    /// </summary>
    public void PutOffSingleJewelry(int jewelryID, bool remove = false)
    {
        for (int i = 0, max = mJewelryParts.Count; i < max; ++i)
        {
            if (mJewelryParts[i] == jewelryID)
            {
                if (remove)
                {
                    mJewelryParts.RemoveAt(i);
                }
                RemoveJewelry(jewelryID);
                break;
            }
        }
    }

    /// <summary>
    /// Pools whatever is the first child of the jewelry's bone, not a specific instance; IDs of 0
    /// or below are skipped.
    /// </summary>
    void RemoveJewelry(int jewelryID)
    {
        if (jewelryID > 0)
        {
            FashionJewelrysItem jewelryItem = FashionJewelrysData.GetJewelryItemByID(jewelryID);
            if (jewelryItem != null)
            {
                Transform bone = FindSelfBone(jewelryItem.Part);
                if (bone != null && bone.childCount > 0)
                {
                    PoolManager.Instance.AddPool(bone.GetChild(0).gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Reuses a pooled instance of the item's resource when one is available. Otherwise it loads
    /// the prefab asynchronously and passes the resource name and jewelry record to
    /// OnLoadJewelryComplete.
    /// </summary>
    void AddJewelry(int jewelryID)
    {
        bool needLoaded = true;
        if (jewelryID > 0)
        {
            FashionJewelrysItem jewelryItem = FashionJewelrysData.GetJewelryItemByID(jewelryID);
            if (jewelryItem != null)
            {
                ItemDataItem item = ItemData.GetItem(jewelryItem.ItemID);
                if (item != null)
                {
                    if (PoolManager.Instance.InPool(item.Resource))
                    {
                        GameObject inst = PoolManager.Instance.GetPool(item.Resource);
                        if (inst != null)
                        {
                            PutOnJewelry(inst, jewelryItem);
                            needLoaded = false;
                        }
                    }
                    if (needLoaded)
                    {
                        // Index 0 holds the resource name and index 1 the jewelry record;
                        // OnLoadJewelryComplete reads them in that order.
                        ArrayList list = new ArrayList();
                        list.Add(item.Resource);
                        list.Add(jewelryItem);
                        IResManager.Instance.LoadAsset(item.Resource, OnLoadJewelryComplete, list, ".prefab", true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Removals run before additions because RemoveJewelry pools a bone's first child, so adding
    /// first could pool a piece that was just attached from the pool.
    /// </summary>
    public void LoadJewelry(string parts)
    {
        List<int> putOffParts = null;
        List<int> newParts = UpdateJewlryParts(parts, out putOffParts);
        if (putOffParts != null)
        {
            for (int i = 0, max = putOffParts.Count; i < max; ++i)
            {
                int jewelryID = putOffParts[i];
                RemoveJewelry(jewelryID);
            }
        }
        if(newParts != null)
        {
            for(int i = 0, max = newParts.Count; i < max; ++i)
            {
                int jewelryID = newParts[i];
                AddJewelry(jewelryID);
            }
        }
    }
    #endregion Jewelry

    /// <summary>
    /// Builds the path from the arrow or plain role prefix plus the fashion's ModelID, falling back
    /// to mPreModelID when there is no fashion or it is not in the table. mPreModelID must be
    /// non-null.
    /// </summary>
    public string GetModelLoadPath()
    {
        string modelPath = string.Empty;
        bool useArrow = mPreModelID.Contains(ResourcesDefine.mArrowFlag);
        string prePath = ResourcesDefine.mCharacterRolePath;
        if (useArrow)
        {
            prePath = ResourcesDefine.mCharacterRoleArrowPath;
        }
        if (mPreFashionID > 0)
        {
            FashionItem fi = FashionData.GetFashionItem(mPreFashionID);
            if(fi != null)
            {
                modelPath = prePath + fi.ModelID;
            }
            else
            {
                modelPath = prePath + mPreModelID;
            }
        }
        else
        {
            modelPath = prePath + mPreModelID;
        }
        return modelPath;
    }

    /// <summary>
    /// Applies the same rule as the overload above, but to explicit arguments instead of staged
    /// fields.
    /// </summary>
    public string GetModelLoadPath(string modleId, int fashionID)
    {
        string modelPath = string.Empty;
        bool useArrow = modleId.Contains(ResourcesDefine.mArrowFlag);
        string prePath = ResourcesDefine.mCharacterRolePath;
        if (useArrow)
        {
            prePath = ResourcesDefine.mCharacterRoleArrowPath;
        }
        if (fashionID > 0)
        {
            FashionItem fi = FashionData.GetFashionItem(fashionID);
            if (fi != null)
            {
                modelPath = prePath + fi.ModelID;
            }
            else
            {
                modelPath = prePath + modleId;
            }
        }
        else
        {
            modelPath = prePath + modleId;
        }
        return modelPath;
    }

    /// <summary>
    /// The fashion ID and part visibility are updated on every call, even when the color load is
    /// then skipped.
    /// </summary>
    public void LoadFashionColor(int fashionID, string parts, string modelID)
    {
        string path = UpdateFashionColor(fashionID, modelID);
        UpdateFashionParts(parts);
        // A color path equal to the last one skips the reload.
        if (mOldColor == path)
        {
            return;
        }
        mOldColor = path;
        // mOldColor is set before this check, so an empty path is remembered as well.
        if (string.IsNullOrEmpty(path))
        {
            return;
        }
        // The fashion ID is passed as the callback argument.
        IResManager.Instance.LoadAsset(ResourcesDefine.mFashionColorPath + path, OnLoadFashionColor, fashionID, ".mat", true);
    }

    /// <summary>
    /// Color and parts are applied only for a positive staged fashion ID; jewelry is reconciled on
    /// every call.
    /// </summary>
    public void LoadFashion()
    {
        if (mPreFashionID > 0)
        {
            LoadFashionColor(mPreFashionID, mPreFashionParts, mPreModelID);
        }
        LoadJewelry(mPreJewelryParts);
    }

    /// <summary>
    /// Results that arrive after the model is gone are ignored. With a cutter, each part gets its
    /// own clone and the cutter receives the fashion ID; otherwise one shared clone is kept in
    /// matFashionColor.
    /// </summary>
    void OnLoadFashionColor(Object o, object args)
    {
        if (o == null || mModel == null)
        {
            return;
        }
        // Taken from the load argument; this local hides the field of the same name.
        int mFashionID = (int)args;
        if (matFashionColor != null)
        {
            GameObject.Destroy(matFashionColor);
        }

        if(mCutter != null)
        {
            ChangeFashionColorEachMaterial(o as Material);
            mCutter.ChangeMaterial(mFashionID);
            mCutter.ResetMaterials();
        }
        else
        {
            matFashionColor = GameObject.Instantiate(o as Material);
            ChangeFashionColor(matFashionColor);
        }
    }

    /// <summary>
    /// Empties the tracking list and pools the first child under each jewelry bone for this job,
    /// whatever is attached there.
    /// </summary>
    public void ClearJewelry()
    {
        if (mModel == null)
        {
            return;
        }
        mJewelryParts = null;
        List<FashionJewelryPartItem> parts = FashionJewelryPartData.GetJewelryPartsByJob(mJob);
        if (parts != null)
        {
            for (int i = 0, max = parts.Count; i < max; ++i)
            {
                FashionJewelryPartItem item = parts[i];
                if (item != null)
                {
                    Transform bone = mModel.transform.Find(item.path);
                    if (bone != null && bone.childCount > 0)
                    {
                        PoolManager.Instance.AddPool(bone.GetChild(0).gameObject);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clearing mOldColor makes the next LoadFashionColor reload its material even for the same
    /// path.
    /// </summary>
    public void ClearFashion()
    {
        GameObject.Destroy(mModel);
        mOldColor = null;
        mPreModelID = string.Empty;
        mPreFashionID = 0;
        mPreFashionParts = string.Empty;
        mPreJewelryParts = string.Empty;
        mJob = 0;
    }

    /// <summary>
    /// Maps a jewelry part to its bone for the current job; the result is null when the model, the
    /// record or the path is missing.
    /// </summary>
    Transform FindSelfBone(int part)
    {
        if (mModel == null)
        {
            return null;
        }
        FashionJewelryPartItem partItem = FashionJewelryPartData.GetItemByID(mJob, (byte)part);
        Transform bone = null;
        if (partItem != null)
        {
            bone = mModel.transform.Find(partItem.path);
        }
        return bone;
    }

    void OnLoadJewelryComplete(Object o, object args)
    {
        ArrayList list = args as ArrayList;
        FashionJewelrysItem item = list[1] as FashionJewelrysItem;
        // Each loaded prefab gets a new instance, named with the resource path from the argument
        // list.
        GameObject jewelry = GameObject.Instantiate(o as GameObject);
        jewelry.name = list[0] as string;
        PutOnJewelry(jewelry, item);
    }

    /// <summary>
    /// Parents the object to the part's bone, applies the per-job offsets at index mJob - 1, and
    /// moves it to the model-view layer. With no bone, the object goes straight to the pool.
    /// </summary>
    void PutOnJewelry(GameObject go, FashionJewelrysItem item)
    {
        Transform bone = FindSelfBone(item.Part);
        if (bone != null)
        {
            Transform trans = go.transform;
            go.transform.SetParent(bone);
            trans.localScale = Vector3.one;
            trans.localPosition = item.localPos[mJob - 1];
            trans.localRotation = Quaternion.Euler(item.localRot[mJob - 1]);
            GameTools.SetLayer(trans, LayerMask.NameToLayer(GameDefine.LayerMask_ModelView));
        }
        else
        {
            PoolManager.Instance.AddPool(go);
        }
    }
}
