/*
 * A node model for the tree view. Each node carries an ID, name, type code, payload and config
 * objects, default-select and red-point flags, and a list of child nodes. Every lookup helper
 * scans only direct children, in list order, and never recurses.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class TreeViewData
{
    object mData;
    string mName;
    object mConf;
    int mType;
    List<TreeViewData> mChildren = new List<TreeViewData>();
    int mID;
    bool mDefaultSelect;
    bool mRedPoint;

    public bool RedPoint
    {
        set { mRedPoint = value; }
        get { return mRedPoint; }
    }
    public int Type
    {
        set { mType = value; }
        get { return mType; }
    }
    public int ID
    {
        set { mID = value; }
        get { return mID; }
    }
    public object Data
    {
        set { mData = value; }
        get { return mData; }
    }
    public object Conf
    {
        set { mConf = value; }
        get { return mConf; }
    }
    public string Name
    {
        set { mName = value; }
        get { return mName; }
    }
    public List<TreeViewData> Children
    {
        set { mChildren = value; }
        get { return mChildren; }
    }
    public bool DefaultSelect
    {
        set { mDefaultSelect = value; }
        get { return mDefaultSelect; }
    }


    public void AddChild(TreeViewData child)
    {
        mChildren.Add(child);
    }

    /// <summary>
    /// Duplicate IDs are allowed; this reports whether any child has the ID.
    /// </summary>
    public bool Contain(int id)
    {
        foreach (var item in mChildren)
        {
            if (item.ID == id)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the first child with the ID, or null when none matches.
    /// </summary>
    public TreeViewData GetChildByID(int id)
    {
        foreach (var item in mChildren)
        {
            if (item.ID == id)
                return item;
        }

        return null;
    }

    public TreeViewData GetChildByIndex(int index)
    {
        // Returns null when index is at or past the count.
        if (mChildren.Count > index)
            return mChildren[index];

        return null;
    }

    public bool HasChildren()
    {
        return mChildren.Count > 0;
    }

    /// <summary>
    /// True when any direct child has DefaultSelect set; grandchildren are not inspected.
    /// </summary>
    public bool HasSelect()
    {
        foreach (var item in mChildren)
        {
            if (item.DefaultSelect)
                return true;
        }
        return false;
    }

}
