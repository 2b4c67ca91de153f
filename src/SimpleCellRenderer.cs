/*
 * A CellRenderer that stores any data object and passes each assignment to the Lua onsetdata
 * function. On a pointer click it reports the data to an ISelectItem on the parent transform and
 * to the Lua onselectitem function. The parent lookup runs on the first click and is cached, even
 * when it finds nothing.
 */
using UnityEngine;
using XLua;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;

/// <summary>
/// 简单ScrollView项，支持请求lua数据
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class SimpleCellRenderer : CellRenderer, IPointerClickHandler
{
    private object mData;
    private Action<object> mSetData;
    private ISelectItem mSelectFunc;
    private Action<object> mSelectLCall;
    private int mIndex;
    private bool mLookup;

    [Hotfix]
    public object Data
    {
        get
        {
            return this.mData;
        }
        set
        {
            this.mData = value;
            // Lua receives the value on every set, including null.
            if (mSetData != null)
            {
                mSetData(this.mData);
            }
        }
    }

    [Hotfix]
    public int Index
    {
        get
        {
            return this.mIndex;
        }
        set
        {
            this.mIndex = value;
        }
    }

    [Hotfix]
    protected override void SubClassReg()
    {
        base.SubClassReg();
        this.mScript.Get("onsetdata", out this.mSetData);
        this.mScript.Get("onselectitem", out this.mSelectLCall);
    }

    [Hotfix]
    protected override void SubClassUnReg()
    {
        base.SubClassUnReg();
        this.mSetData = null;
        this.mSelectFunc = null;
        // Reset so a later click searches the parent again.
        this.mLookup = false;
        this.mSelectLCall = null;
    }
    [Hotfix]
    public void OnPointerClick(PointerEventData eventData)
    {
        // The lookup is attempted only once per registration, so a parent ISelectItem added later
        // is not seen until mLookup is reset.
        if (!mLookup)
        {
            mLookup = true;
            this.mSelectFunc = transform.parent.GetComponent<ISelectItem>();
        }
        // Both listeners receive the same data, the C# one first.
        if (this.mSelectFunc != null && this.mSelectFunc.onSelectItem != null)
        {
            this.mSelectFunc.onSelectItem(this.Data);
        }
        if (this.mSelectLCall != null)
        {
            this.mSelectLCall(this.Data);
        }
    }
}
