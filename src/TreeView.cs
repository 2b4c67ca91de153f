/*
 * Builds a scrollable tree list from a TreeViewData root by pooling TreeViewCellRenderer
 * instances. Every renderer, at any depth, is parented directly under this object's RectTransform;
 * depth is shown only through horizontal offset, and parent/child links live in the renderers
 * themselves. Expanding a node pulls renderers from the free pool into mUsedItem, and collapsing
 * moves them back. RefreshTreeView must be called afterwards to place them row by row and size the
 * scroll content. Clicks update selection according to needCloseOldNode and then raise onClickItem
 * with the clicked data.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class TreeView : MonoBehaviour
{
    // 定义事件
    [CSharpCallLua]
    public delegate void OnClickItemEvent(TreeViewData item);
    public OnClickItemEvent onClickItem;
    RectTransform mRect;
    TreeViewData mData;
    /// <summary>
    /// Renderers that are hidden and waiting for reuse; mUsedItem holds the ones currently in the
    /// tree. Both lists are destroyed in OnDestroy.
    /// </summary>
    List<TreeViewCellRenderer> mFreeItem = new List<TreeViewCellRenderer>();
    List<TreeViewCellRenderer> mUsedItem = new List<TreeViewCellRenderer>();
    /// <summary>
    /// Running y offset during RefreshTreeView; it starts at 0 and goes negative by one row per
    /// placed item. mHierarchy tracks the deepest Hierarchy placed so the content width can fit it.
    /// </summary>
    float mHeight;
    int mHierarchy;
    /// <summary>
    /// 其他选项的预设体
    /// </summary>
    public GameObject prefab;
    /// <summary>
    /// 节点水平位置偏移量
    /// </summary>
    public float horizontalItemSpace;
    /// <summary>
    /// 节点垂直位置偏移量
    /// </summary>
    public float verticalItemSpace;
    /// <summary>
    /// 单个节点宽度
    /// </summary>
    public float itemWidth;
    /// <summary>
    /// 单个节点的高度
    /// </summary>
    public float itemHeight;
    /// <summary>
    /// 滑动组件
    /// </summary>
    public ScrollRect mScrollRect;
    /// <summary>
    /// 自动展开第一个节点
    /// </summary>
    public bool autoExpandFirst;
    /// <summary>
    /// 是否只展开同一个父节点下的同级的不同孩子节点。false为同一个父节点下的同级的全部孩子节点都可以展开，true为只有选中的孩子节点是展开的
    /// </summary>
    public bool needCloseOldNode;
    // Use this for initialization
    void Awake()
    {
        mRect = GetComponent<RectTransform>();
    }
    void OnDestroy()
    {
        Release(mFreeItem);
        Release(mUsedItem);
    }
    void Release(List<TreeViewCellRenderer> container)
    {
        foreach (var cell in container)
        {
            GameObject.Destroy(cell.gameObject);
        }
    }
    /// <summary>
    /// 获取一个新的其他选项预设体
    /// </summary>
    /// <returns></returns>
    TreeViewCellRenderer GetTreeViewItem()
    {
        TreeViewCellRenderer tvi;
        // Reuses the oldest free renderer first; a new prefab copy is made only when the pool is
        // empty, and that prefab must carry a TreeViewCellRenderer component.
        if (mFreeItem.Count > 0)
        {
            tvi = mFreeItem[0];
            mFreeItem.RemoveAt(0);
        }
        else
        {
            GameObject go = GameObject.Instantiate(prefab);
            tvi = go.GetComponent<TreeViewCellRenderer>();
        }
        return tvi;
    }
    public TreeViewCellRenderer GetTreeViewItemByIDAndType(int id, int type)
    {
        for (int i = 0; i < mUsedItem.Count; i++)
        {
            var item = mUsedItem[i];
            if (item.Data != null && item.Data.ID == id && item.Data.Type == type)
            {
                return item;
            }
        }
        return null;
    }
    /// <summary>
    /// 重置其他选项预设体
    /// </summary>
    /// <param name="item"></param>
    void ResetTreeViewItem(TreeViewCellRenderer item)
    {
        item.transform.name = "TreeViewItem";
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
        item.IsExpanding = false;
        item.gameObject.SetActive(true);
    }
    public void GenerateTreeView()
    {
        // Every current renderer goes back to the pool before the top level is rebuilt, so calling
        // this again replaces the whole tree.
        for (int i = 0; i < mUsedItem.Count; i++)
        {
            var tvi = mUsedItem[i];
            mFreeItem.Add(tvi);
            tvi.gameObject.SetActive(false);
        }
        mUsedItem.Clear();
        for (int i = 0; i < Data.Children.Count; i++)
        {
            TreeViewCellRenderer tvi = GetTreeViewItem();
            mUsedItem.Add(tvi);
            tvi.transform.SetParent(mRect);
            ResetTreeViewItem(tvi);
            tvi.Owner = this;
            var d = Data.Children[i];
            tvi.Hierarchy = 0;
            tvi.Parent = null;
            // ResetTreeViewItem has just cleared IsExpanding, so a root flagged DefaultSelect with
            // children always expands here. The flag is consumed so a later rebuild does not
            // expand that root again. Its children are created before tvi.Data is assigned and
            // take their data from d directly.
            if (d.DefaultSelect && d.Children.Count > 0)
            {
                d.DefaultSelect = false;
                if (!tvi.IsExpanding)
                {
                    tvi.IsExpanding = true;
                    GenerateChildNodes(tvi, d);
                }
            }
            tvi.Data = d;
        }
    }
    public void ShowFirstNodes()
    {
        if (autoExpandFirst && mUsedItem.Count > 0 && !mUsedItem[0].IsExpanding)
        {
            mUsedItem[0].IsExpanding = true;
            GenerateChildNodes(mUsedItem[0], mUsedItem[0].Data);
        }
    }
    public void ExpandNode(int ID, int Type)
    {
        for (int i = 0; i < mUsedItem.Count; i++)
        {
            var tvi = mUsedItem[i];
            if (tvi.Data == null)
                continue;
            if (tvi.Data.ID == ID && tvi.Data.Type == Type && !tvi.IsExpanding)
            {
                tvi.IsExpanding = true;
                GenerateChildNodes(tvi, tvi.Data);
            }
        }
    }
    /// <summary>
    /// i indexes mUsedItem, which mixes all depths in creation order, not only the roots.
    /// </summary>
    public void ShowChildNode(int i)
    {
        if (mUsedItem.Count > i && i >= 0 && !mUsedItem[i].IsExpanding)
        {
            mUsedItem[i].IsExpanding = true;
            GenerateChildNodes(mUsedItem[i], mUsedItem[i].Data);
        }
    }
    public void CloseOldNode()
    {
        // Does nothing unless needCloseOldNode is set; otherwise Close is called on every expanded
        // renderer.
        if (needCloseOldNode)
        {
            //如果有其他节点已展开则取消展开
            for (int i = 0; i < mUsedItem.Count; i++)
            {
                TreeViewCellRenderer tvi = mUsedItem[i];
                if (tvi.IsExpanding)
                {
                    tvi.Close();
                }
            }
        }
    }
    public void ExpandingAllFather()
    {
        // mUsedItem.Count is read on every pass and GenerateChildNodes appends to mUsedItem, so
        // children added during the loop are visited and expanded too. As a result, every
        // generated level down to the leaves ends up expanded.
        for (int i = 0; i < mUsedItem.Count; i++)
        {
            var tvi = mUsedItem[i];
            if (tvi.IsExpanding)
                continue;
            tvi.IsExpanding = true;
            GenerateChildNodes(tvi, tvi.Data);

        }
    }
    /// <summary>
    /// 生成子节点
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="parentData"></param>
    public void GenerateChildNodes(TreeViewCellRenderer parent, TreeViewData parentData)
    {
        if (parentData.Children != null && parentData.Children.Count > 0)
        {
            for (int i = 0; i < parentData.Children.Count; i++)
            {
                GenerateChildItem(parent, parentData.Children[i]);
            }
        }
    }
    public void RemoveChildNodes(TreeViewCellRenderer parent)
    {
        // Only the parent's direct children are hidden and returned to the pool; the mFreeItem
        // check keeps a renderer from being pooled twice.
        int count = parent.GetChildCount();
        if (count > 0)
        {
            for (int i = 0; i < count; i++)
            {
                var item = parent.GetChildrenByIndex(i);
                if (item == null)
                    continue;
                item.gameObject.SetActive(false);
                item.Select = false;
                if (needCloseOldNode)
                {
                    item.Data.DefaultSelect = false;
                }
                if (mUsedItem.Contains(item))
                {
                    mUsedItem.Remove(parent.GetChildrenByIndex(i));
                }
                if (!mFreeItem.Contains(item))
                {
                    mFreeItem.Add(item);
                }
            }
        }
        parent.CleanChildren();
    }
    public void GenerateChildItem(TreeViewCellRenderer parent, TreeViewData data)
    {
        TreeViewCellRenderer tvi = GetTreeViewItem();
        mUsedItem.Add(tvi);
        // All renderers share mRect as their transform parent; the tree shape is kept only through
        // Parent, Hierarchy and AddChild.
        tvi.transform.SetParent(mRect);
        ResetTreeViewItem(tvi);
        tvi.Hierarchy = parent.Hierarchy + 1;
        tvi.Parent = parent;
        tvi.Owner = this;
        tvi.Data = data;
        // A fresh child with no children takes its selected state from the data's DefaultSelect,
        // so a remembered selection reappears after the parent is expanded again.
        if (tvi.GetChildCount() == 0)
            tvi.Select = tvi.Data.DefaultSelect;
        parent.AddChild(tvi);
    }
    public void RefreshTreeView()
    {
        mHeight = 0;
        mHierarchy = 0;
        // Only active root renderers start a walk; children are placed through
        // RefreshTreeViewChild when their parent is expanded, which gives depth-first row order.
        // Example: itemHeight 40 and verticalItemSpace 10 give rows at y 0, -50 and -100 for three
        // visible rows, and a content height of 150; with deepest Hierarchy 2, horizontalItemSpace
        // 20 and itemWidth 200, the width is 240.
        for (int i = 0; i < mUsedItem.Count; i++)
        {
            TreeViewCellRenderer tvi = mUsedItem[i];
            if (!tvi.gameObject.activeSelf || tvi.Parent != null)
                continue;
            mUsedItem[i].Rect.anchoredPosition = new Vector3(tvi.Hierarchy * horizontalItemSpace, mHeight, 0);
            mHeight += -(itemHeight + verticalItemSpace);
            if (tvi.Hierarchy > mHierarchy)
            {
                mHierarchy = tvi.Hierarchy;
            }
            if (tvi.IsExpanding)
                RefreshTreeViewChild(tvi);
        }
        float contentWidth = mHierarchy * horizontalItemSpace + itemWidth;
        float contentHeight = Mathf.Abs(mHeight);
        mScrollRect.content.sizeDelta = new Vector2(contentWidth, contentHeight);
    }
    void RefreshTreeViewChild(TreeViewCellRenderer tvi)
    {
        for (int i = 0; i < tvi.GetChildCount(); i++)
        {
            tvi.GetChildrenByIndex(i).Rect.anchoredPosition = new Vector3(tvi.GetChildrenByIndex(i).Hierarchy * horizontalItemSpace, mHeight, 0);
            mHeight += -(itemHeight + verticalItemSpace);
            if (tvi.GetChildrenByIndex(i).Hierarchy > mHierarchy)
            {
                mHierarchy = tvi.GetChildrenByIndex(i).Hierarchy;
            }
            if (tvi.GetChildrenByIndex(i).IsExpanding)
                RefreshTreeViewChild(tvi.GetChildrenByIndex(i));
        }
        // When needCloseOldNode is false, an expanded node with no children that still carries
        // DefaultSelect is selected again during layout.
        if (!needCloseOldNode)
        {
            if (tvi.Data.DefaultSelect && tvi.GetChildCount() <= 0)
            {
                SelectItem(tvi.Data);
            }
        }
    }
    public void SelectItem(TreeViewData data)
    {
        for (int i = 0; i < mUsedItem.Count; i++)
        {
            TreeViewCellRenderer tvi = mUsedItem[i];
            // Matching is by reference to the data object; the matching renderers end up selected
            // and every other renderer is cleared.
            if (tvi.Data == data)
            {
                tvi.Select = true;
            }
            else if (tvi.Select)
            {
                tvi.Select = false;
            }
        }
    }
    public void OnClickItem(TreeViewCellRenderer item)
    {
        //只展开选项的情况，会操作item的选中状态
        if (needCloseOldNode)
        {
            // Any selected renderer whose Contains check fails for the clicked data is deselected
            // and loses DefaultSelect. The clicked item then becomes selected and remembered.
            for (int i = 0; i < mUsedItem.Count; i++)
            {
                var tvi = mUsedItem[i];
                if (tvi.Select && !tvi.Contains(item.Data))
                {
                    tvi.Select = false;
                    tvi.Data.DefaultSelect = false;
                }
            }
            if (!item.Select)
            {
                item.Select = true;
                item.Data.DefaultSelect = true;
            }
        }
        else
        {
            // In this mode selection changes only for an item reporting no children, and only
            // among renderers at the same Hierarchy, so items at other depths keep their
            // selection.
            if (item.GetChildCount() == 0)
            {
                for (int i = 0; i < mUsedItem.Count; i++)
                {
                    var tvi = mUsedItem[i];
                    if (item.GetChildCount() == 0 && tvi.Hierarchy == item.Hierarchy && tvi.Select)
                    {
                        tvi.Select = false;
                        tvi.Data.DefaultSelect = false;
                    }
                }
                if (!item.Select)
                {
                    item.Select = true;
                    item.Data.DefaultSelect = true;
                }
            }
        }
        // The callback fires on every click in both modes, including clicks that change no
        // selection.
        if (onClickItem != null)
        {
            onClickItem(item.Data);
        }
    }
    public void ForceClickItem(int ID)
    {
        // Matches on ID alone, ignoring Type, and stops at the first match; the renderer's own
        // OnClickItem runs before the view's handling.
        for (int i = 0; i < mUsedItem.Count; i++)
        {
            if (mUsedItem[i].Data.ID == ID)
            {
                mUsedItem[i].OnClickItem();
                OnClickItem(mUsedItem[i]);
                break;
            }
        }
    }
    /// <summary>
    /// 数据
    /// </summary>
    /// <value>The data.</value>
    public TreeViewData Data
    {
        get { return mData; }
        set { mData = value; }
    }
    /// <summary>
    /// 当前显示的列表
    /// </summary>
    /// <value>The renderers.</value>
    public List<TreeViewCellRenderer> Renderers
    {
        // Returns the live mUsedItem list, not a copy, so changes made through it affect the
        // view's bookkeeping.
        get { return mUsedItem; }
    }
}
