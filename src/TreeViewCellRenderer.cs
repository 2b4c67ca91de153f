/*
 * A tree-view row that toggles its expanded state on pointer clicks and asks its owning TreeView
 * to generate or remove child rows, then refresh. Changes to data, expansion and style go to
 * optional script callbacks. SubClassReg fetches these by name and SubClassUnReg clears them, so
 * each is skipped while absent. Top-level rows (Hierarchy 0) first call the owner's CloseOldNode,
 * while deeper rows toggle directly. The list of child renderers is emptied on Release and
 * OnDisable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class TreeViewCellRenderer : CellRenderer, IPointerClickHandler
{
    TreeView mOwner;
    TreeViewData mData;
    bool mIsExpanding;
    /// <summary>
    /// Child renderers added through AddChild, read by index and matched by data in Contains.
    /// </summary>
    protected List<TreeViewCellRenderer> mChildren = new List<TreeViewCellRenderer>();
    protected TreeViewCellRenderer mParent;
    /// <summary>
    /// Depth of the row; 0 selects the top-level click path in OnPointerClick.
    /// </summary>
    int mHierarchy;
    Action<TreeViewData> mSetData;
    Action<bool> mExpandChange;
    Action<string, string> mSetStyle;

    protected override void SubClassReg()
    {
        base.SubClassReg();

        // Missing keys leave the delegate null, and every caller checks for null before invoking.
        mScript.Get("onsetdata", out mSetData);
        mScript.Get("onexpandchange", out mExpandChange);
        mScript.Get("setstyle", out mSetStyle);

    }

    protected override void SubClassUnReg()
    {
        base.SubClassUnReg();

        mSetData = null;
        mExpandChange = null;
        mSetStyle = null;
    }

    public TreeView Owner
    {
        get { return mOwner; }
        set { mOwner = value; }
    }

    public TreeViewData Data
    {
        set
        {
            mData = value;
            if (mSetData != null)
                mSetData(mData);
        }

        get
        {
            return mData;
        }
    }

    public bool IsExpanding
    {
        get { return mIsExpanding; }
        set
        {
            mIsExpanding = value;
            if (mExpandChange != null)
                mExpandChange(mIsExpanding);
        }
    }

    public int Hierarchy
    {
        set { mHierarchy = value; }
        get { return mHierarchy; }
    }

    public TreeViewCellRenderer Parent
    {
        get { return mParent; }
        set { mParent = value; }
    }

    public void SetStyle(string name, string type)
    {
        if (mSetStyle != null)
            mSetStyle(name, type);
    }


    public void OnPointerClick(PointerEventData eventData)
    {
        // A collapsed root row calls CloseOldNode and then expands itself, while an expanded root
        // row only calls CloseOldNode and is not toggled here.
        if (Hierarchy == 0)
        {
            if (!IsExpanding)
            {
                Owner.CloseOldNode();
                OnClickItem();
            }
            else
                Owner.CloseOldNode();

        }
        else
        {
            OnClickItem();
        }
    }

    /// <summary>
    /// Flips IsExpanding first, which fires the expand callback, then builds or removes children to
    /// match the new state; the owner is refreshed and notified either way.
    /// </summary>
    public virtual void OnClickItem()
    {
        IsExpanding = !IsExpanding;

        if (IsExpanding)
        {
            Owner.GenerateChildNodes(this, Data);
        }
        else
        {
            Owner.RemoveChildNodes(this);
        }
        Owner.RefreshTreeView();
        Owner.OnClickItem(this);
    }

    /// <summary>
    /// Collapses and removes children only when expanded, but always refreshes the owner.
    /// </summary>
    public void Close()
    {
        if (IsExpanding)
        {
            IsExpanding = false;
            Owner.RemoveChildNodes(this);
        }
        Owner.RefreshTreeView();
    }

    public void AddChild(TreeViewCellRenderer item)
    {
        mChildren.Add(item);
    }

    protected override void Release()
    {
        CleanChildren();
        base.Release();
    }

    protected override void OnDisable()
    {
        CleanChildren();
        base.OnDisable();
    }

    public int GetChildCount()
    {
        if (mChildren == null)
            return 0;

        return mChildren.Count;
    }

    /// <summary>
    /// Returns null at or past Count; a negative index reaches the list indexer, which throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public TreeViewCellRenderer GetChildrenByIndex(int index)
    {
        if (index >= mChildren.Count)
            return null;
        else
            return mChildren[index];
    }

    public void CleanChildren()
    {
        mChildren.Clear();
    }

    public bool Contains(TreeViewData data)
    {
        var count = GetChildCount();
        if(count>0)
        {
            for (int i = 0; i < count;i++)
            {
                // Reference comparison, since TreeViewData defines no equality, so a distinct
                // instance with the same ID does not match.
                if (GetChildrenByIndex(i).Data == data)
                    return true;
            }
        }
        return false;
    }
}
