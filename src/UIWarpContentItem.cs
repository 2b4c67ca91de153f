/*
 * Holds one list item's data index and its owning UIWarpContent. Setting Index moves the item to
 * the position the owner computes for that index. For non-negative indices, it also calls the
 * owner's initialize callback.
 */
using System;
using UnityEngine;
using XLua;


/// <summary>
/// 无限滚动列表项，用于ugui列表末端贴边回弹状态下计算列表项内部坐标
/// </summary>
[Hotfix]
[LuaCallCSharp]
[DisallowMultipleComponent]
public class UIWarpContentItem : MonoBehaviour
{
    //列表项数据索引
    private int index = -1;
    //关联的UIWarpContent对象
    private UIWarpContent warpContent;
    //设置滚动条类关联对象
    public UIWarpContent WarpContent
    {
        set
        {
            warpContent = value;
        }
    }
    //列表项序号索引
    public int Index
    {
        get { return index; }
        set
        {
            index = value;
            //根据序号值设置列表项按钮local坐标
            transform.localPosition = warpContent.getLocalPositionByIndex(index);
            //初始化列表项
            if (warpContent.mOnInitializeItem != null && index >= 0)
                warpContent.mOnInitializeItem(gameObject, index);
        }
    }

    //析构
    void OnDestroy()
    {
        // Drops the owner reference when the item is destroyed.
        warpContent = null;
    }
}
