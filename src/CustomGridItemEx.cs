/*
 * Holds a tap-counting grid item, a pooled vertical list and the list's entry type. CustomList
 * keeps its entries in Data and its cells in two pools, mFree and mUsed. GenerateListView moves
 * every visible cell back to the pool and then takes one cell per entry. It parents each cell
 * under this object's RectTransform, stacks Type 1 cells by the sum of earlier heights, and sizes
 * the ScrollRect content. After that, mUsed[i] pairs with Data[i], and SetCellDataByID and
 * RemoveCellByID use that pairing when they lay the cells out again.
 */
using System;
using XLua;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
using System.Collections.Generic;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class CustomGridItemEx : CustomGridItem, IPointerDownHandler, IPointerUpHandler {

	/// <summary>
	/// The press position is recorded only for items that carry AppendData, so that OnPointerUp can
	/// compare against it.
	/// </summary>
	public void OnPointerDown (PointerEventData eventData)
	{
		if (mData.AppendData == null) {
			return;
		}
		mDownPos = eventData.position;
	}
	public void OnPointerUp (PointerEventData eventData)
	{
		if (mData.AppendData == null) {
			return;
		}
		// Only a release at the press position counts as a tap, so pointer movement in between, as
		// in a drag, skips the count.
		if (mDownPos != eventData.position) {
			return;
		}
		// Each qualifying tap stamps the time and increments the count.
		mDownTime = Time.time;
		mDownCount += 1;
	}
	
}
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class CustomList : MonoBehaviour {
	/// <summary>
	/// This is the signature of the selection callback, marked so that Lua can supply the handler.
	/// </summary>
	[XLua.CSharpCallLua]
	public delegate void OnSelectItem (CustomListData data);
	/// <summary>
	/// Entries are kept in display order, and GenerateListView builds one cell per entry.
	/// </summary>
	private List<CustomListData> mData = new List<CustomListData> ();
	private RectTransform mRect;

	public List<CustomListData> Data {
		get {
			return mData;
		}
	}

	/// <summary>
	/// Only the data is cleared, and the existing cells stay in place until GenerateListView runs
	/// again.
	/// </summary>
	public void CleanData ()
	{
		mData.Clear ();
	}

	public void AddListData (CustomListData data)
	{
		mData.Add (data);
	}

	public ScrollRect sRect;
	public GameObject prefab;
	/// <summary>
	/// Hidden cells wait here to be reused before any new one is instantiated from prefab.
	/// </summary>
	private List<CustomCellRenderer> mFree = new List<CustomCellRenderer> ();
	private List<CustomCellRenderer> mUsed = new List<CustomCellRenderer> ();
	public OnSelectItem onSelectItem;

	void Awake ()
	{
		mRect = GetComponent<RectTransform> ();
	}

	/// <summary>
	/// Destroys the pooled and visible cell objects, then empties the data.
	/// </summary>
	void OnDestroy ()
	{
		Release (mFree);
		Release (mUsed);
		CleanData ();
	}

	private void Release (List<CustomCellRenderer> container)
	{
		foreach (var item in container) {
			GameObject.Destroy (item.gameObject);
		}
		container.Clear ();
	}

	public void GenerateListView ()
	{
		// Deselects and hides each visible cell and returns it to the free pool, so the rebuild
		// draws from mFree first.
		foreach (var item in mUsed) {
			mFree.Add (item);
			if (item.Select) {
				item.Select = false;
			}
			item.gameObject.SetActive (false);	
		}
		mUsed.Clear ();

		for (int i = 0; i < Data.Count; i++) {
			var node = GetListViewItem ();

			mUsed.Add (node);

			node.transform.SetParent (mRect);
			ResetViewItem (node);

			// A Type 1 cell is placed below all earlier cells at y = -(sum of their heights, plus
			// 1 for each). For example, earlier heights of 40 and 60 give y = -102. Cells of other
			// types stay at the origin set by ResetViewItem.
			if (Data [i].Type == 1) {
				float height = 0;
				if (i > 0) {
					for (int j = 0; j <= i - 1; j++) {
						var cell = mUsed [j];
						height += cell.Height () + 1;
					}
				}
				node.transform.localPosition = new Vector3 (0, -height, 0);
			}
			// Owner is set before Data, because assigning Data fires the cell's onsetdata
			// callback.
			node.Owner = this;
			node.Data = Data [i];
		}

		// The content width comes from the last cell, and the height adds every cell plus 1 for
		// each, whatever its Type. With no entries the content becomes 0 by 0.
		float width = 0;
		float totalHeight = 0;
		foreach (var item in mUsed) {
			width = item.Width ();
			totalHeight += item.Height () + 1;
		}
		sRect.content.sizeDelta = new Vector2 (width, totalHeight);
	}

	private CustomCellRenderer GetListViewItem ()
	{
		CustomCellRenderer res;
		// The first free cell is reused when one exists; otherwise prefab is instantiated, and it
		// must carry a CustomCellRenderer.
		if (mFree.Count > 0) {
			res = mFree [0];
			mFree.RemoveAt (0);
		} else {
			var go = GameObject.Instantiate (prefab);
			res = go.GetComponent<CustomCellRenderer> ();
		}
		return res;
	}

	private void ResetViewItem (CustomCellRenderer item)
	{
		// Resets name, position and scale after reparenting, and reactivates cells that were
		// hidden in the pool.
		item.transform.name = "ListItem";
		item.transform.localPosition = Vector3.zero;
		item.transform.localScale = Vector3.one;

		if (!item.gameObject.activeSelf) {
			item.gameObject.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Marks item as selected, clears the selection on every other visible cell, and then passes
	/// item's data to onSelectItem if one is set.
	/// </summary>
	public void SelectItem (CustomCellRenderer item)
	{
		item.Select = true;
		foreach (var cell in mUsed) {
			if (cell != item) {
				if (cell.Select) {
					cell.Select = false;
				}
			}
		}
		if (onSelectItem != null) {
			onSelectItem (item.Data);
		}
	}

	#region interface
	/// <summary>
	/// Returns the first visible cell whose data ID matches, or null.
	/// </summary>
	public CustomCellRenderer GetCellByDataID (long id)
	{
		foreach (var cell in mUsed) {
			if (cell.Data.ID == id) {
				return cell;
			}
		}
		return null;
	}

	/// <summary>
	/// Every entry with this ID in Data is replaced, but only the first matching cell receives the
	/// new data before the layout is redone.
	/// </summary>
	public void SetCellDataByID (long id, CustomListData renderer)
	{
		//更新数据集中的数据
		for (int i = 0; i < mData.Count; i++) {
			var item = mData [i];
			if (item.ID == id) {
				mData [i] = renderer;
			}
		}
		//更新ui
		var cell = GetCellByDataID (id);
		if (cell != null) {
			cell.Data = renderer;
		}
		//及时改变列表尺寸
		float totalHeight = 0;
		RectTransform parent = null;
		// Pairs mUsed[i] with Data[i], so the two lists must be in step. It resizes the cells'
		// parent and keeps that parent's width.
		for (int i = 0; i < mUsed.Count; i++) {
			var item = mUsed [i];
			var data = Data [i];
			if (item == null || data == null) {
				continue;
			}
			if (parent == null) {
				parent = item.transform.parent.gameObject.GetComponent<RectTransform> ();
			}
			totalHeight += item.Height () + 1;
			if (data.Type == 1) {
				float offsetHeight = 0;
				if (i > 0) {
					for (int j = 0; j <= i - 1; j++) {
						var itemTemp = mUsed [j];
						offsetHeight += itemTemp.Height () + 1;
					}
				}
				item.transform.localPosition = new Vector3 (0, -offsetHeight, 0);
			}
		}
		if (parent != null) {
			parent.sizeDelta = new Vector2 (parent.sizeDelta.x, totalHeight);
		}
	}

	/// <summary>
	/// With one match, the cell is removed whatever its State. With several matches, only those
	/// whose State equals state are removed. Each removed cell is hidden, returned to mFree, and
	/// its data is dropped from Data.
	/// </summary>
	public void RemoveCellByID (long id, int state)
	{
		List<CustomCellRenderer> itemList = new List<CustomCellRenderer> ();
		for (int i = 0; i < mUsed.Count; i++) {
			var item = mUsed [i];
			var data = Data [i];
			if (item == null || data == null) {
				continue;
			}
			if (item.Data.ID == id) {
				itemList.Add (item);
			}
		}
		if (itemList.Count <= 0) {
			return;
		} else if (itemList.Count == 1) {
			var item = itemList [0];
			item.gameObject.gameObject.SetActive (false);
			mFree.Add (item);
			mUsed.Remove (item);
			Data.Remove (item.Data);
		} else if (itemList.Count > 1) {
			for (int i = 0; i < itemList.Count; i++) {
				var item = itemList [i];
				if (item.Data.State == state) {
					item.gameObject.gameObject.SetActive (false);
					mFree.Add (item);
					mUsed.Remove (item);
					Data.Remove (item.Data);
				}
			}
		}
		// Runs the same layout pass as SetCellDataByID over the remaining cells.
		float totalHeight = 0;
		RectTransform parent = null;
		for (int i = 0; i < mUsed.Count; i++) {
			var item = mUsed [i];
			var data = Data [i];
			if (item == null || data == null) {
				continue;
			}
			if (parent == null) {
				parent = item.transform.parent.gameObject.GetComponent<RectTransform> ();
			}
			totalHeight += item.Height () + 1;
			if (data.Type == 1) {
				float offsetHeight = 0;
				if (i > 0) {
					for (int j = 0; j <= i - 1; j++) {
						var itemTemp = mUsed [j];
						offsetHeight += itemTemp.Height () + 1;
					}
				}
				item.transform.localPosition = new Vector3 (0, -offsetHeight, 0);

			}
		}
		if (parent != null) {
			parent.sizeDelta = new Vector2 (parent.sizeDelta.x, totalHeight);
		}
	}

	#endregion interface
}
/// <summary>
/// Holds one list entry. ID keys lookup and removal, State chooses among duplicates in
/// RemoveCellByID, and Type 1 turns on stacked placement.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class CustomListData {
	public object Data {
		get {
			return mData;
		}
		set {
			mData = value;
		}
	}

	public long ID {
		get {
			return mID;
		}
		set {
			mID = value;
		}
	}

	public int State {
		get {
			return mState;
		}
		set {
			mState = value;
		}
	}

	public string Name {
		get {
			return mName;
		}
		set {
			mName = value;
		}
	}

	public object Conf {
		get {
			return mConf;
		}
		set {
			mConf = value;
		}
	}

	public int Type {
		get {
			return mType;
		}
		set {
			mType = value;
		}
	}

	public long Time {
		get {
			return mTime;
		}
		set {
			mTime = value;
		}
	}

	private object mData;
	private string mName;
	private object mConf;
	private int mType;
	private long mID;
	private int mState;
	private long mTime;
}
