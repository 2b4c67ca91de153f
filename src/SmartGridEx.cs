using UnityEngine;
using XLua;

/// <summary>
/// A scrolled grid that shows Length entries through the few child items it has: the children are
/// laid on cells of cell_x by cell_y, ConstraintCount cells to a line (a row when Vertical, a column
/// when Horizontal), and as the grid (a ScrollRect's content) moves they are moved on to the lines
/// that come into view and handed their new entry through onInitializeItem(item, child index,
/// entry index). minIndex..maxIndex, when not both 0, bounds the entries shown as well.
/// </summary>
[LuaCallCSharp]
public class SmartGridEx : MonoBehaviour
{
    public enum ArrangeType
    {
        Horizontal,
        Vertical,
    }

    [CSharpCallLua]
    public delegate void OnInitializeItem(GameObject item, int wrapIndex, int realIndex);

    [CSharpCallLua]
    public delegate void OnUpdateIndex(int realIndex);

    public ArrangeType arrangeType = ArrangeType.Vertical;
    public int cell_x = 100;
    public int cell_y = 100;
    public int ConstraintCount = 1;
    public int minIndex;
    public int maxIndex;
    /// <summary>
    /// Follow the scrolling every frame.
    /// </summary>
    public bool updateOffset = true;
    /// <summary>
    /// Keep the scroll position when repositioned.
    /// </summary>
    public bool bfixed;

    public OnInitializeItem onInitializeItem;
    public OnUpdateIndex onUpdateIndex;

    private int mLength;
    private int mFirstLine = -1;
    private int[] mRealIndex = new int[0];

    public int Length
    {
        get { return mLength; }
        set { mLength = value < 0 ? 0 : value; }
    }

    private RectTransform Rect
    {
        get { return transform as RectTransform; }
    }

    private int PerLine
    {
        get { return ConstraintCount > 0 ? ConstraintCount : 1; }
    }

    void Update()
    {
        if (updateOffset)
            UpdateOffset();
    }

    /// <summary>
    /// Sizes the content to Length entries and lays the children out again from the first line
    /// (or, bfixed, from where the grid is scrolled), handing each its entry.
    /// </summary>
    public void RePosition()
    {
        if (!bfixed)
            SetScroll(0f);
        ResizeContent(mLength);
        mFirstLine = -1;
        UpdateOffset();
    }

    /// <summary>
    /// Scrolls back to the first line.
    /// </summary>
    public void ResetPosition()
    {
        SetScroll(0f);
        UpdateOffset();
    }

    /// <summary>
    /// Scrolls so the line holding entry index is the first shown.
    /// </summary>
    public void ScrollTo(int index)
    {
        if (index < 0)
            index = 0;
        SetScroll((index / PerLine) * LineSize);
        UpdateOffset();
    }

    /// <summary>
    /// Sizes the content to hold count entries.
    /// </summary>
    public void ResizeContent(int count)
    {
        RectTransform rect = Rect;
        if (rect == null)
            return;
        int lines = (count + PerLine - 1) / PerLine;
        Vector2 size = rect.sizeDelta;
        if (arrangeType == ArrangeType.Vertical)
        {
            size.x = PerLine * cell_x;
            size.y = lines * cell_y;
        }
        else
        {
            size.x = lines * cell_x;
            size.y = PerLine * cell_y;
        }
        rect.sizeDelta = size;
    }

    /// <summary>
    /// Hands every shown child its entry again.
    /// </summary>
    public void ForceUpdateData()
    {
        for (int i = 0; i < transform.childCount && i < mRealIndex.Length; i++)
        {
            Transform child = transform.GetChild(i);
            if (child.gameObject.activeSelf && onInitializeItem != null)
                onInitializeItem(child.gameObject, i, mRealIndex[i]);
        }
    }

    /// <summary>
    /// Finds the first line in view from how far the grid is scrolled and, when it changed, moves
    /// the children onto the lines from there, hiding those past the entries.
    /// </summary>
    public void UpdateOffset()
    {
        int childCount = transform.childCount;
        int firstLine = Mathf.Max(0, Mathf.FloorToInt(Scroll / LineSize));
        if (firstLine == mFirstLine && mRealIndex.Length == childCount)
            return;
        mFirstLine = firstLine;
        if (mRealIndex.Length != childCount)
            mRealIndex = new int[childCount];

        int first = firstLine * PerLine;
        for (int i = 0; i < childCount; i++)
        {
            int realIndex = first + i;
            mRealIndex[i] = realIndex;
            Transform child = transform.GetChild(i);
            bool show = realIndex < mLength && InBounds(realIndex);
            if (child.gameObject.activeSelf != show)
                child.gameObject.SetActive(show);
            if (!show)
                continue;
            child.localPosition = GetLocalPosition(realIndex);
            if (onInitializeItem != null)
                onInitializeItem(child.gameObject, i, realIndex);
        }
        if (onUpdateIndex != null)
            onUpdateIndex(first);
    }

    /// <summary>
    /// Where the cell of entry index sits in the grid: lines run down (Vertical) or right
    /// (Horizontal) from the top left.
    /// </summary>
    private Vector3 GetLocalPosition(int index)
    {
        int line = index / PerLine;
        int column = index % PerLine;
        if (arrangeType == ArrangeType.Vertical)
            return new Vector3(column * cell_x, -line * cell_y, 0f);
        return new Vector3(line * cell_x, -column * cell_y, 0f);
    }

    private bool InBounds(int realIndex)
    {
        if (minIndex == 0 && maxIndex == 0)
            return true;
        return realIndex >= minIndex && realIndex <= maxIndex;
    }

    private float LineSize
    {
        get { return Mathf.Max(1, arrangeType == ArrangeType.Vertical ? cell_y : cell_x); }
    }

    // How far the content has moved: up for a vertical grid, left for a horizontal one.
    private float Scroll
    {
        get
        {
            RectTransform rect = Rect;
            if (rect == null)
                return 0f;
            return arrangeType == ArrangeType.Vertical ? rect.anchoredPosition.y : -rect.anchoredPosition.x;
        }
    }

    private void SetScroll(float value)
    {
        RectTransform rect = Rect;
        if (rect == null)
            return;
        Vector2 pos = rect.anchoredPosition;
        if (arrangeType == ArrangeType.Vertical)
            pos.y = value;
        else
            pos.x = -value;
        rect.anchoredPosition = pos;
    }
}
