/*
 * Shows a scrolling list of variably sized items while reusing the children already under this
 * object as a pool: each logical SmartCustomGridItem borrows a child only while its rectangle
 * overlaps the parent ScrollRect's viewport. Awake finds the ScrollRect, stores its world corners
 * and hooks WrapContent to its scroll event; the first WrapContent builds the pool.
 * AddSmartCustomGridItem lays new items out from a neighbour's edges and rewraps, and WrapContent
 * shows newly visible items and hides ones that left. onInitItem and onResetItem let callers fill
 * and reset each borrowed child.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[LuaCallCSharp, Hotfix]
public class SmartCustomGrid : MonoBehaviour
{
	/// <summary>
	/// delat_x also sets the x of every vertical-layout item, and delat_y the y of every
	/// horizontal-layout item.
	/// </summary>
	public int delat_x = 10; // 列间距
	public int delat_y = 10; // 行间距


	public enum ArrangeType {
		Horizontal, // 水平
		Vertical,   // 垂直
	}

	public ArrangeType arrangeType;

	public Vector3 CenterPos
	{
		get { return _centerPos; }
	}

	#region Delegate
	/// <summary>
	/// wrapIndex receives the pool slot, the key of the borrowed child, and realIndex the item's
	/// index in the logical list.
	/// </summary>
	[CSharpCallLua]
	public delegate void OnInitializeItem(GameObject item, int wrapIndex, int realIndex);

	[CSharpCallLua]
	public delegate void OnUpdateIndex(int realIndex);

	[CSharpCallLua]
	public delegate void OnUpdateScroll(float value);

    #endregion
    #region Method

    public OnInitializeItem onInitItem;
    public OnInitializeItem onResetItem;

    public OnUpdateIndex onUpdateIndex ;
    public OnUpdateScroll onUpdateScroll;

    #endregion
    #region Props
    // center position

    private Vector3 _centerPos;


    private Transform mTrans;
	private RectTransform mRTrans;
	private ScrollRect mScroll;


	// totalChild
	private Dictionary<int, RectTransform> mTotalChild = new Dictionary<int, RectTransform>();

	// usedChild
	private List<int> mUsedChild = new List<int>();
	/// <summary>
	/// Slot indices of children no item currently borrows; the first one is handed out when no
	/// cached slot fits.
	/// </summary>
	private List<int> mFreeChild = new List<int>();

	// warp
	private int[] mCashList;

	// all items
	private List<SmartCustomGridItem> mGrids = new List<SmartCustomGridItem>();

    // warp 
    private int firstIndex;
    /// <summary>
    /// Together with firstIndex, bounds the run of items last found visible; WrapContent starts its
    /// scans from these two values.
    /// </summary>
    private int lastIndex;

	// scrollrect size
	private Vector2 SR_size = Vector2.zero;
    private Vector3[] conners = new Vector3[4];
	/// <summary>
	/// Viewport corners in world space and in this content's space, ordered top-left, top-right,
	/// bottom-left, bottom-right; the local copy is refreshed before each visibility check because
	/// scrolling moves the content.
	/// </summary>
	private Vector3[] conner_local = new Vector3[4];

	private bool inited = false;

	private bool findHead;
	private bool findLast;
	#endregion

	#region UnityCallback
	void Awake()
	{
		InitValue();
	}

	void Start()
	{

	}
	#endregion

	/// <summary>
	/// Turns each current child into a free slot with no cached item, then ResetChildPosition binds
	/// child i to item i for each visible item within the pool's size.
	/// </summary>
	void InitList()
	{
		mTotalChild.Clear();
		mFreeChild.Clear();
		mCashList = new int[mTrans.childCount];
		for (int i = 0, count = mTrans.childCount; i < count; i++)
		{
			mTotalChild[i] = mTrans.GetChild(i).transform as RectTransform;
			mFreeChild.Add(i);
			mCashList[i] = -1;
		}
        firstIndex = 0;
        lastIndex = 0;
        ResetChildPosition();
	}

	private int _index;


    [ContextMenu("TestSmartCustomGridItem")]
    public void TestSmartCustomGridItem()
    {
        Transform tr = transform;
        Vector3 size = new Vector3(0, 50, 0);
        AddSmartCustomGridItem(size, false);

        var v3 = tr.localPosition;
        v3.y = v3.y - 50 - delat_y;
        tr.localPosition = v3;
        tr.rectTransform().sizeDelta = new Vector2(tr.rectTransform().sizeDelta.x ,tr.rectTransform().sizeDelta.y - 50 - delat_y);
    }

    [ContextMenu("TestInitValue")]
    public void TestInitValue()
    {
        InitValue();
    }


	/// <summary>
	/// Places the new item next to the current last item (forward) or first item; its stored point
	/// is its top-left corner, with y falling downward in vertical layout. Vertical example,
	/// delat_y 10: appending below a bottom edge at -110 gives y -120; prepending a 50-high item
	/// above a top at 0 gives y 50 + 0 + 10 = 60.
	/// </summary>
	public void AddSmartCustomGridItem(Vector3 size, bool forward)
	{
		Vector3 pos = Vector3.zero;

		if (arrangeType == ArrangeType.Horizontal)
		{
			if (forward)
			{
                // 在后面插入item
				if (mGrids.Count > 0)
					pos.x = mGrids[mGrids.Count - 1].board[1].x + delat_x;
			}
			else
			{
                // 在前面插入item
				if (mGrids.Count > 0)
					pos.x = mGrids[0].board[0].x - delat_x - size.x;
				else
					pos.x = -delat_x - size.x;
            }

			pos.y = delat_y;
		}
		else
		{
			if(forward)
            {
                if (mGrids.Count > 0)
                {
                    // 在后面添加item
                    var obj = mGrids[mGrids.Count - 1];
                    pos.y = mGrids[mGrids.Count - 1].board[2].y - delat_y;
					lastIndex++;
                }
                    
            }
			else
            {
				// 在前面添加item
				pos.y = size.y;
				if (mGrids.Count > 0)
				{
					pos.y += mGrids[0].board[0].y + delat_y;

					// 线性表的头部添加元素需要手动计算新元素在线性表里的索引
					firstIndex++; 
				}
            }

			pos.x = delat_x;
		}

		SmartCustomGridItem item = SmartCustomGridItem.CreatItem(pos, size, arrangeType);

		if (forward)
			mGrids.Add(item);
		else
			mGrids.Insert(0, item);

		if (gameObject.activeSelf)
			WrapContent();
	}

	/// <summary>
	/// Re-sends onInitItem for each item whose slot index is not negative, refreshing content
	/// without moving any child.
	/// </summary>
	public void UpdateAllItem()
	{
	
		for (int i = 0; i < mGrids.Count; i++)
		{
			int idx = mGrids[i].GetGridItemIndex();
			if (idx < 0)
				continue;

			if (mTotalChild != null && mTotalChild.ContainsKey(idx))
			{
                RectTransform item = mTotalChild[idx];
				UpdateItemOn(item, idx, i);
			}

		}
	}

	/// <summary>
	/// Frees the first item's child and, in vertical layout, raises the content by that item's
	/// height plus delat_y so the rest close the gap, e.g. 60 for a 50-high item with delat_y 10.
	/// </summary>
	public void RemoveSmartCustomGridItemAtFirst()
	{
        if(mGrids.Count > 0)
		{
			float offset = mGrids[0].size.y + delat_y;
			int idx = mGrids[0].GetGridItemIndex();
			if (idx >= 0)
			{
				var t = mTotalChild[idx];
				t.gameObject.SetActive(false);
                RecletItem(idx);
			}

			mGrids.RemoveAt(0);

			_centerPos = mTrans.localPosition;

			if (arrangeType == ArrangeType.Vertical)
			{
				_centerPos.y = _centerPos.y + offset;
                for (_index = 0; _index < conner_local.Length; _index++)
                {               
                }
			}

			mTrans.localPosition = _centerPos;
            // Indices shrink by one after the removal, so the window start moves back and its end
            // is clamped.
            if (firstIndex > 0)
                firstIndex--;
            if (lastIndex >= mGrids.Count)
                lastIndex = mGrids.Count - 1;

            if(gameObject.activeSelf)
                WrapContent();
		}
	}

	// clear
	public void ClearSmartCustomGridItem()
	{

        // Returns the content to its origin and frees every slot; the pool dictionary, cached slot
        // entries and init flag are kept.
        _centerPos = Vector3.zero;
        mTrans.localPosition = _centerPos;

		mGrids.Clear();

		mUsedChild.Clear();
		mFreeChild.Clear();

		for (int i = 0,count = mTrans.childCount; i < count; i++)
		{
			mTrans.GetChild(i).gameObject.SetActive(false);
			mFreeChild.Add(i);
		}
		firstIndex = 0;
		lastIndex = 0;
	}


	//  reset
    void ResetChildPosition()
    {

        GeneratMaskBoard();

        // Pairs child i directly with item i; visible pairs are bound, everything else is hidden,
        // and lastIndex ends on the highest visible index.
        for (int i = 0, count = mTotalChild.Count; i < count; i++)
        {
			RectTransform t = mTotalChild[i];
            if (i < mGrids.Count)
            {
				if (mGrids[i].CheckActive(conner_local))
                {
                    t.gameObject.SetActive(true);
                    t.localPosition = mGrids[i].center;
                    mGrids[i].SetActive(true, i, t.gameObject);
                    UpdateItemOn(t, i, i);


                    mUsedChild.Add(i);
                    mFreeChild.Remove(i);
                    lastIndex = i;
                }
				else
				{
					t.gameObject.SetActive(false);
				}
            }
            else
            {
                t.gameObject.SetActive(false);
            }
        }
        UpdateRectsize();
    }

	//  init value
	void InitValue()
	{
		// A ScrollRect on this object or a parent is required, as its size and event are used at
		// once.
		mTrans = transform;
		mRTrans = transform.GetComponent<RectTransform>();

		mScroll = transform.GetComponentInParent<ScrollRect>();

		ReCheckRect();

		//  ScrollRect 需要设置的锚点
		mRTrans.pivot = new Vector2(0, 1);
		// Top-left pivot and anchors make the local origin the content's top-left corner, which
		// item layout measures from.
		mRTrans.anchorMin = new Vector2(0, 1);
		mRTrans.anchorMax = new Vector2(0, 1);

		mScroll.onValueChanged.AddListener(a =>
		{
			WrapContent();
		});

        mScroll.onValueChanged.AddListener(ScrollonValueChanged);
    }

    /// <summary>
    /// 更新scrollrect size
	/// 
    /// 更新四个角点
    /// </summary>
    public void ReCheckRect()
    {
        // Corners are placed symmetrically around the ScrollRect's local origin, matching its rect
        // when its pivot is centred; rerun this after the ScrollRect is resized.
        SR_size =mScroll.transform.GetComponent<RectTransform>().rect.size;

        conners[0] = new Vector3(-SR_size.x / 2, SR_size.y / 2, 0);
        conners[1] = new Vector3(SR_size.x / 2, SR_size.y / 2, 0);
        conners[2] = new Vector3(-SR_size.x / 2, -SR_size.y / 2, 0);
        conners[3] = new Vector3(SR_size.x / 2, -SR_size.y / 2, 0);


        for(int i = 0;i < 4;i ++)
        {
            var p = mScroll.transform.TransformPoint(conners[i]);
            conners[i].x = p.x;
            conners[i].y = p.y;
        }
    }

	int getRealIndex(Vector2 pos)
	{
		return 0;
	}

	void GeneratMaskBoard()
	{
		for (int i = 0;i < 4;i ++)
		{
			conner_local[i] = mTrans.InverseTransformPoint(conners[i]);
		}
	}

	// update Rect size
	void UpdateRectsize()
	{
		if(arrangeType == ArrangeType.Vertical)
		{ 

		} 
		else
		{ 

		}

	}

	void OnDestroy()
	{
		// Removes every listener on that event, not only the two added here.
		if (mScroll != null && mScroll.onValueChanged != null)
			mScroll.onValueChanged.RemoveAllListeners();
	}


	/// <summary>
	/// Prefers a free slot whose cache entry names this item, so an item scrolling out and back
	/// regains its child: after item 7 left slot 3, slot 3 is reused and its entry reset to -1.
	/// Otherwise the first free slot is taken; with none free, the last slot is returned after
	/// logging.
	/// </summary>
	int GetFreeItemIndex(int index)
	{ 
		int tIndex = -1;

		// 记录的坐标索引
		for (int i = 0;i < mCashList.Length;i ++)
		{
			if(mCashList[i] == index)
			{
				tIndex = i;
				break;
			}

		}
        // 第一次显示在free列表中
		if(mFreeChild.Contains(tIndex))
		{
			mFreeChild.Remove(tIndex);
            // 使用之后清除索引
			mCashList[tIndex] = -1;

			return tIndex;
		}
        // 第二次或后面显示
		if (mFreeChild.Count > 0)
		{
			tIndex = mFreeChild[0];
			mFreeChild.RemoveAt(0);
			return tIndex;
		}

		LogManager.Instance.LogError(" Error !!!!! SmartCustom Have No FreeItem");
		return mTotalChild.Count - 1;
	}

    /// <summary>
    /// 缓存wrap的位置 如果freelist已经被使用完那么会通过这个索引重复使用上一次显示的item
    /// </summary>
    /// <param name="wrapIndex"></param>
    /// <param name="index"></param>
	void CashWarpIndex(int wrapIndex, int index)
	{
			mCashList[wrapIndex] = index;
	}

	void RecletItem(int index)
	{ 
		if (mUsedChild.Contains(index))
		{
			mUsedChild.Remove(index);
			
		}
        if (!mFreeChild.Contains(index))
        {
            mFreeChild.Add(index);
        }
		
	}
	
	// show
	void ShowGridItem(int index)
	{
		// Positions the borrowed child at the item's corner with unit scale, binds item and slot,
		// then calls onInitItem.
		int Gindex = GetFreeItemIndex(index);
		
		RectTransform grid = mTotalChild[Gindex];
		Vector3 pos = mGrids[index].center;
		
		grid.localPosition = pos;
		grid.localScale = Vector3.one;
		grid.gameObject.SetActive(true);

		mGrids[index].SetActive(true, Gindex,grid.gameObject);
		UpdateItemOn(mTotalChild[Gindex], Gindex, index);
	}

	/// <summary>
	/// Hides the child, unbinds the item (slot -1), frees the slot and records the item in it
	/// before calling onResetItem.
	/// </summary>
	void HideGridItem(int index)
	{
		int gridIndex = mGrids[index].GetGridItemIndex(); 

		RectTransform grid = mTotalChild[gridIndex];
		grid.gameObject.SetActive(false);

		mGrids[index].SetActive(false, -1 ,null);
        // 将这个item放入freelist
		RecletItem(gridIndex);
        // 缓存索引用于后续创建
		CashWarpIndex(gridIndex, index);
		UpdateItemOff(mTotalChild[gridIndex], gridIndex, index);
	}

	// wrap
	public void WrapContent()
	{
        // 检查初始化
        if (!inited)
        {
            // The pool is built on the first wrap, so children must exist under this object by
            // then.
            InitList();
            inited = true;
        }

        if (!inited || mGrids.Count == 0 || mTotalChild.Count == 0 || !mTrans.gameObject.activeSelf)
			return;

        GeneratMaskBoard();

		if (firstIndex < 0)
			firstIndex = 0;

		if(firstIndex > mGrids.Count)
			firstIndex = mGrids.Count - 1;

		if (lastIndex < 0)
			lastIndex = 0;

		if(lastIndex > mGrids.Count)
			lastIndex = mGrids.Count - 1;

        // 中间列表
        SmartCustomGridItem firstItem = mGrids[firstIndex];
        SmartCustomGridItem lastItem = mGrids[lastIndex];

        //如果有item要添加在左侧
        if (firstIndex >= 0)
        {
            // First pass walks backward from firstIndex, showing visible items and moving
            // firstIndex onto them, and stops at a hidden item once a visible one was met; with
            // items 3 to 5 visible and 2 not, firstIndex 5 becomes 3.
            bool foundHead = false;
            for (int i = firstIndex; i >= 0; i--)
            {
				if (mGrids[i].CheckActive(conner_local))
                {
                    foundHead = true;
                    firstIndex = i;
                    if (mGrids[i].isActive)
                        continue;
                    if (firstIndex < 0)
                        firstIndex = 0;

                    ShowGridItem(firstIndex);
                }
                else
                {
                    if (foundHead)
                        break;
                }
            }
        }
        // Second pass over the old window: a hidden item after a visible run sets lastIndex to the
        // index before it, which also ends this loop and leaves the rest to the third pass.
        if (firstIndex <= lastIndex)
        {
			findHead = false;
			findLast = false;
            // 是否在一个段中
            for (int i = firstIndex; i <= lastIndex; i++)
            {
				if (mGrids[i].CheckActive(conner_local))
                {
                    if(findHead)
                    {
						findHead = false;
						firstIndex = i;
                    }

					if(!findLast)
					{
						findLast = true;
					}

					
					if (!mGrids[i].isActive)
                        ShowGridItem(i);
                }
                else
                {
					if (!findHead)
					{
						findHead = true;
					} 

					if (findLast)
					{
						lastIndex = i - 1;
					}  

					if (mGrids[i].isActive)
                        HideGridItem(i);
                }
            }
        }
        // 如果有item要添加在右侧也要处理
        if (lastIndex < mGrids.Count)
        {
            // Third pass runs to the end without stopping: lastIndex follows the last visible item
            // and bound items outside the viewport are hidden.
            for (int i = lastIndex; i < mGrids.Count; i++)
            {
				if (mGrids[i].CheckActive(conner_local))
                {
                    lastIndex = i;
                    if (mGrids[i].isActive)
                        continue;

                    ShowGridItem(lastIndex);
                }
                else
                {
                    if (!mGrids[i].isActive)
                        continue;
                    HideGridItem(i);
                }

            }
        }

    }

    /// <summary>
    /// Needs a vertical scrollbar on the ScrollRect whenever onUpdateScroll is set; the position
    /// argument is ignored.
    /// </summary>
    public void ScrollonValueChanged(Vector2 delat)
    {
        if (onUpdateScroll != null)
            onUpdateScroll(mScroll.verticalScrollbar.value);
    }
    
    void UpdateItemOn(Transform item, int index, int realIndex)
    {
        if (onInitItem != null)
            onInitItem(item.gameObject, index, realIndex);
    }

    void UpdateItemOff(Transform item, int index, int realIndex)
    {
        if (onResetItem != null)
            onResetItem(item.gameObject, index, realIndex);
    }



}
