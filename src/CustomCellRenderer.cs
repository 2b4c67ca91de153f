/*
 * A list cell that reads an "onsetdata" callback from mScript when registered and clears it when
 * unregistered. It passes every newly assigned Data to that callback, and on a pointer click it
 * asks its owning CustomList to select it.
 */
using System;
using XLua;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class CustomCellRenderer : CellRenderer, IPointerClickHandler {
	protected override void SubClassReg ()
	{
		base.SubClassReg ();
		mScript.Get ("onsetdata", out mSetData);
	}

	protected override void SubClassUnReg ()
	{
		base.SubClassUnReg ();
		mSetData = null;
	}

	public CustomList Owner {
		get {
			return mOwner;
		}
		set {
			mOwner = value;
		}
	}

	public CustomListData Data {
		get {
			return mData;
		}
		set {
			mData = value;
			if (mSetData != null) {
				mSetData (mData);
			}
		}
	}

	public void OnPointerClick (PointerEventData eventData)
	{
		OnClickItem ();
	}

	protected virtual void OnClickItem ()
	{
		// This relies on Owner, which CustomList.GenerateListView sets on each cell it places.
		Owner.SelectItem (this);
	}
	private CustomList mOwner;
	private CustomListData mData;
	private Action<CustomListData> mSetData;
}
