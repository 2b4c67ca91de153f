using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// An endless scrolled list (this object is a ScrollRect's content): Init(count) makes enough
/// items from goItemPrefab to fill viewCount lines plus one, and as the content moves the items
/// that leave the view are moved to the entries coming into it. Each item is a UIWarpContentItem,
/// which places itself with getLocalPositionByIndex and hands its entry to mOnInitializeItem.
/// </summary>
[LuaCallCSharp]
public class UIWarpContent : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    [CSharpCallLua]
    public delegate void OnInitializeItem(GameObject go, int dataIndex);

    public Arrangement arrangement = Arrangement.Vertical;
    /// <summary>
    /// Items to a line: a row when Vertical, a column when Horizontal.
    /// </summary>
    public int maxPerLine = 1;
    public float cellWidth = 100f;
    public float cellHeight = 100f;
    public float cellWidthSpace;
    public float cellHeightSpace;
    public int viewCount = 5;
    public GameObject goItemPrefab;

    public OnInitializeItem mOnInitializeItem;

    private int mDataCount;
    private int mFirstLine;
    private List<UIWarpContentItem> mItems = new List<UIWarpContentItem>();

    private int PerLine
    {
        get { return maxPerLine > 0 ? maxPerLine : 1; }
    }

    /// <summary>
    /// The local position of entry index: lines go down (Vertical) or right (Horizontal) from the
    /// top left, a cell plus its spacing apart.
    /// </summary>
    public Vector3 getLocalPositionByIndex(int index)
    {
        int line = index / PerLine;
        int column = index % PerLine;
        if (arrangement == Arrangement.Vertical)
            return new Vector3(column * (cellWidth + cellWidthSpace), -line * (cellHeight + cellHeightSpace), 0f);
        return new Vector3(line * (cellWidth + cellWidthSpace), -column * (cellHeight + cellHeightSpace), 0f);
    }

    public void Init(int dataCount)
    {
        mDataCount = dataCount < 0 ? 0 : dataCount;
        RectTransform rect = transform as RectTransform;
        int lines = (mDataCount + PerLine - 1) / PerLine;
        if (rect != null)
        {
            if (arrangement == Arrangement.Vertical)
                rect.sizeDelta = new Vector2(rect.sizeDelta.x, lines * (cellHeight + cellHeightSpace));
            else
                rect.sizeDelta = new Vector2(lines * (cellWidth + cellWidthSpace), rect.sizeDelta.y);
        }
        int need = Mathf.Min(mDataCount, (viewCount + 1) * PerLine);
        while (mItems.Count < need && goItemPrefab != null)
        {
            GameObject go = Instantiate(goItemPrefab, transform, false);
            UIWarpContentItem item = go.GetComponent<UIWarpContentItem>();
            if (item == null)
                item = go.AddComponent<UIWarpContentItem>();
            item.WarpContent = this;
            mItems.Add(item);
        }
        mFirstLine = FirstLine();
        for (int i = 0; i < mItems.Count; i++)
            Place(mItems[i], mFirstLine * PerLine + i);
    }

    void Update()
    {
        if (mItems.Count == 0)
            return;
        int firstLine = FirstLine();
        if (firstLine == mFirstLine)
            return;
        mFirstLine = firstLine;
        int first = firstLine * PerLine;
        int last = first + mItems.Count - 1;
        // Items still in the window keep their entry; the others take the entries left free.
        bool[] taken = new bool[mItems.Count];
        List<UIWarpContentItem> free = new List<UIWarpContentItem>();
        for (int i = 0; i < mItems.Count; i++)
        {
            int index = mItems[i].Index;
            if (index >= first && index <= last && index < mDataCount)
                taken[index - first] = true;
            else
                free.Add(mItems[i]);
        }
        for (int i = 0; i < taken.Length && free.Count > 0; i++)
        {
            if (taken[i])
                continue;
            Place(free[free.Count - 1], first + i);
            free.RemoveAt(free.Count - 1);
        }
    }

    private void Place(UIWarpContentItem item, int index)
    {
        bool show = index < mDataCount;
        item.gameObject.SetActive(show);
        if (show)
            item.Index = index;
    }

    private int FirstLine()
    {
        RectTransform rect = transform as RectTransform;
        if (rect == null)
            return 0;
        float scroll = arrangement == Arrangement.Vertical ? rect.anchoredPosition.y / (cellHeight + cellHeightSpace)
            : -rect.anchoredPosition.x / (cellWidth + cellWidthSpace);
        int maxFirst = Mathf.Max(0, (mDataCount + PerLine - 1) / PerLine - mItems.Count / PerLine);
        return Mathf.Clamp(Mathf.FloorToInt(scroll), 0, maxFirst);
    }
}
