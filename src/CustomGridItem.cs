/*
 * Acts as one cell of a CustomGrid: it keeps its data and its wrap and real indices and pushes
 * each non-null data value to a Lua callback registered under onsetdata. Clicks are reported to
 * the owner grid before the inherited mSelect callback is called.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class CustomGridItem : CellRenderer, IPointerClickHandler
{
    protected CustomGrid mOwner;
    protected CustomGridData mData;
    protected int mWrapIndex;
    protected int mRealIndex;
    protected Action<CustomGridData> mSetData;
    protected Vector2 mDownPos = Vector2.zero;

    public CustomGrid Owner { get { return mOwner; } set { mOwner = value; } }
    public CustomGridData Data
    {
        get
        {
            return mData;
        }
        set
        {
            mData = value;
            if (mData != null && mSetData != null)
            {
                mSetData(mData);
            }
        }
    }
    public int WrapIndex { get { return mWrapIndex; } set { mWrapIndex = value; } }
    public int RealIndex { get { return mRealIndex; } set { mRealIndex = value; } }

    public void OnPointerClick(PointerEventData eventData)
    {
        OnClickItem();

        if (mSelect != null)
        {
            mSelect(true);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Presses on cells whose data carries no AppendData are not tracked.
        if(mData.AppendData == null)
        {
            return;
        }
        mDownPos = eventData.position;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if(mData.AppendData == null)
        {
            return;
        }
        // A release counts only when it lands at exactly the press position, so any movement
        // between down and up is ignored.
        if (mDownPos != eventData.position)
        {
            return;
        }

        mDownTime = Time.time;
        ++mDownCount;
    }

    public virtual void UpdateData()
    {
        
    }

    protected override void SubClassReg()
    {
        base.SubClassReg();
        mScript.Get("onsetdata", out mSetData);
    }

    protected override void SubClassUnReg()
    {
        base.SubClassUnReg();
        // Clearing the callback stops the Data setter from calling into Lua after unregistration.
        mSetData = null;
    }

    protected virtual void OnClickItem()
    {
        Owner.OnClickItem(this);
    }
}
