/*
 * Binds a list of CustomGridData to pooled instances of a prefab that holds a CustomGridItem.
 * Callers fill Data, then GenerateGridView deactivates every pooled item and binds one item per
 * data entry, creating instances only when the pool runs short. Items report clicks back through
 * OnClickItem, which plays an optional clip and calls the Lua-side delegate.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class CustomGrid : MonoBehaviour
{
    [XLua.CSharpCallLua]
    public delegate void OnClickItemEvent(CustomGridItem item);
    public OnClickItemEvent onClickItem;

    private RectTransform mRect;
    private List<CustomGridData> mData = new List<CustomGridData>();

    public GameObject prefab;
    public string mAtlasPath;

    public AudioClip audioClip;
    [Range(0f, 1f)]
    public float volume = 1f;
    [Range(0f, 2f)]
    public float pitch = 1f;

    /// <summary>
    /// Both maps key items by wrap index; mPoolGrids holds every instance ever created, whether
    /// free or in use.
    /// </summary>
    private Dictionary<int, CustomGridItem> mFreeGrids = new Dictionary<int, CustomGridItem>();
    private Dictionary<int, CustomGridItem> mUsedGrids = new Dictionary<int, CustomGridItem>();
    private List<CustomGridItem> mPoolGrids = new List<CustomGridItem>();

    public List<CustomGridData> Data { get { return mData; } }

    public void ClearData()
    {
        if (mData != null)
        {
            mData.Clear();
        }
    }

    private void Awake()
    {
        mRect = GetComponent<RectTransform>();
    }

    private void OnDestroy()
    {
        Release(mFreeGrids);
        Release(mUsedGrids);
        mPoolGrids.Clear();
        mData.Clear();
    }

    private void Release(Dictionary<int, CustomGridItem> container)
    {
        foreach (var item in container)
        {
            Object.Destroy(item.Value.gameObject);
        }
        container.Clear();
    }

    public void AddGridItem(CustomGridData grid)
    {
        mData.Add(grid);
    }

    public void UpdataGridItem(int wrapIndex, int realIndex, CustomGridData grid)
    {
        // The new data is stored before the used-slot check, so it stays in mData even when the
        // error is logged.
        if (mData.Count <= wrapIndex) return;

        mData[wrapIndex] = grid;
        if (!mUsedGrids.ContainsKey(wrapIndex))
        {
            LogManager.Instance.LogError("CustomGrid function UpdataGridItem Error!");
            return;
        }

        CustomGridItem gridItem = mUsedGrids[wrapIndex];
        // Moving the item to the free map under the same key lets GetGridItem hand this same
        // instance back, so no new instance is created.
        mUsedGrids.Remove(wrapIndex);
        mFreeGrids.Add(wrapIndex, gridItem);

        CustomGridItem item = GetGridItem(wrapIndex);
        mUsedGrids.Add(wrapIndex, item);
        item.transform.SetParent(mRect);

        item.Owner = this;
        item.Data = mData[wrapIndex];
        item.RealIndex = realIndex;
    }

    public void UpdataGridItem(int realIndex, CustomGridData grid)
    {
        foreach (var item in mPoolGrids)
        {
            // Every pooled item whose RealIndex matches is rebound, using its own WrapIndex as the
            // slot.
            if (item.RealIndex != realIndex)
                continue;

            UpdataGridItem(item.WrapIndex, realIndex, grid);
        }
    }

    public void GenerateGridView()
    {
        mFreeGrids.Clear();
        mUsedGrids.Clear();
        for (int i = 0; i < mPoolGrids.Count; ++i)
        {
            // Pooled items are offered again keyed by their position in the pool. Example: with 3
            // pooled items and 5 entries, slots 0 to 2 reuse them and slots 3 and 4 instantiate
            // new ones; with 5 pooled and 3 entries, items 3 and 4 stay inactive.
            mFreeGrids.Add(i, mPoolGrids[i]);
            mPoolGrids[i].gameObject.SetActive(false);
        }

        for (int wrapIndex = 0; wrapIndex < mData.Count; ++wrapIndex)
        {
            CustomGridItem item = GetGridItem(wrapIndex);
            if (mUsedGrids.ContainsKey(wrapIndex))
            {
                mUsedGrids[wrapIndex] = item;
            }
            else
            {
                mUsedGrids.Add(wrapIndex, item);
            }

            item.transform.SetParent(mRect);
            ResetViewItem(item);

            item.Owner = this;
            item.Data = mData[wrapIndex];
            item.RealIndex = wrapIndex;
        }
    }

    private void ResetViewItem(CustomGridItem item)
    {
        item.gameObject.name = item.name;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
        item.gameObject.SetActive(true);
    }

    public CustomGridItem GetGridItem(int wrapIndex)
    {
        CustomGridItem item;
        if (mFreeGrids.Count > 0 && mFreeGrids.ContainsKey(wrapIndex))
        {
            item = mFreeGrids[wrapIndex];
            mFreeGrids.Remove(wrapIndex);
        }
        else
        {
            var go = GameObject.Instantiate(prefab) as GameObject;
            item = go.GetComponent<CustomGridItem>();
            // WrapIndex is only assigned when an instance is created; a reused item keeps the one
            // it was created with.
            item.WrapIndex = wrapIndex;
            mPoolGrids.Add(item);
        }
        return item;
    }

    public void OnClickItem(CustomGridItem item)
    {
        if (onClickItem != null)
        {
            // The sound only plays when a click listener is set.
            OnPlay();
            onClickItem(item);
        }
    }

    public void OnPlay()
    {
        if (audioClip != null)
        {
            UGUITool.PlaySound(audioClip, volume, pitch);
        }
    }

    public void HideAll()
    {
        foreach (var item in mUsedGrids)
        {
            item.Value.gameObject.SetActive(false);
        }
    }

    public void SelectAll(bool on)
    {
        foreach (var item in mUsedGrids)
        {
            item.Value.Select = on;
        }
    }

    public void Select(int index, bool on)
    {
        // Index is a wrap index; a slot that is not in use throws KeyNotFoundException.
        mUsedGrids[index].Select = on;
    }

    public int Count()
    {
        // After GenerateGridView this equals the number of pooled instances, not the number of
        // data entries.
        return mFreeGrids.Count + mUsedGrids.Count;
    }
}
