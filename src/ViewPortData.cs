/*
 * Keeps a local copy of one game view's slots as a dictionary of ViewItem objects keyed by the
 * integer slot index. Init creates the dictionary and stores the view id and callback, and
 * RegistViewCallback passes this object to ViewSystem as the IDataView for that id. on_create_view
 * fetches the IGameView, and the other event handlers return early until that view exists and the
 * incoming id matches. on_view_add picks a ViewItem subclass from the view id, and
 * QueryViewPortData copies the view object's properties into it. Each handled event is then
 * reported through onUpdataCallBack, and the lookup methods answer queries by scanning the
 * dictionary.
 */
using System;
using XLua;
using System.Collections.Generic;
using UnityEngine;
using BrilaNo.Interface;

[Hotfix]
[LuaCallCSharp]
public class ViewPortData : IDataView
{
    /// <summary>
    /// Every incoming view_id is compared against this value. It is empty until Init sets it.
    /// </summary>
    public string mPackViewID;
    /// <summary>
    /// Assigned in on_create_view. While it is null, every handler except on_create_view ignores
    /// its event.
    /// </summary>
    public IGameView mPackView;
    /// <summary>
    /// Only Init creates this dictionary, so Init must run before any other method. The keys are
    /// the slot numbers parsed from obj_index.
    /// </summary>
    private Dictionary<int, ViewItem> mPackItems;

    public int mCapactity;
    public int mLockedGrid;
    public int mAmount { get {
            return mPackItems.Count; } }

    /// <summary>
    /// Capacity minus locked slots minus occupied slots, made positive. For example, 50, 10 and 30
    /// give 10, and 50, 10 and 45 give -5, which Abs turns into 5.
    /// </summary>
    public int mFreeBoxNum { get { 
            return Mathf.Abs(mCapactity - mLockedGrid - mAmount); }}

    public ViewPortData()
    {
        mPackViewID = string.Empty;
    }
 

    //初始化Pack
    public void Init(string viewId,OnUpdataCallBack callBack)
    {
        // Replaces any earlier dictionary, so calling Init a second time drops the items it held.
        // The callback must be non-null because the handlers invoke it without a check.
        mPackItems = new Dictionary<int, ViewItem>();
        onUpdataCallBack = callBack;
        mPackViewID = viewId;
    }

    //清除pack内容
    public void ClearData()
    {
        mPackItems.Clear();
    }
    //注册监听
    public void RegistViewCallback()
    {
        // The on_* methods in the IDataView region are the interface members this registration
        // exposes.
        ViewSystem.RegistViewCallback(mPackViewID, this);
    }

    //注销监听
    public void UnRegistViewCallback()
    {
        ViewSystem.UnRegistViewCallback(mPackViewID, this);
    }

    public ViewItem GetViewItemByIndex(int index)
    {
        // An unoccupied slot gives null rather than throwing.
        if (mPackItems.ContainsKey(index))
        {
            return mPackItems[index];
        }

        return null;
    }

    public ViewItem GetItemByUniqueId(string uniqueId)
    {
        // Linear scan that returns the first match in dictionary enumeration order, or null if
        // nothing matches.
        foreach (KeyValuePair<int, ViewItem> item in mPackItems)
        {
            if (item.Value.uniqueId.Equals(uniqueId))
            {
                return item.Value;
            }
        }
        return null;
    }

    public ViewItem GetItemByItemId(long itemId)
    {
        foreach (KeyValuePair<int, ViewItem> item in mPackItems)
        {
            if (item.Value.itemId.Equals(itemId))
            {
                return item.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// Prefers a bound stack. The second pass accepts any stack of the item only when no bound one
    /// exists.
    /// </summary>
    public ViewItem GetItemByItemIdPriorityBind(long itemId)
    {
        foreach (KeyValuePair<int, ViewItem> item in mPackItems)
        {
            if (item.Value.itemId.Equals(itemId) && item.Value.bindStatus)
            {
                return item.Value;
            }
        }

        foreach (KeyValuePair<int, ViewItem> item in mPackItems)
        {
            if (item.Value.itemId.Equals(itemId))
            {
                return item.Value;
            }
        }

        return null;
    }

    public ViewItem GetItemByLeastPriorityBind(long itemId)
    {
        // The sentinel amount of 99999 starts the minimum search, so only stacks smaller than
        // 99999 can be picked.
        ViewItem viewItem = new ViewItem()
        {
            amount = 99999,
        };

        foreach (KeyValuePair<int, ViewItem> item in mPackItems)
        {
            // Picks the bound stack with the smallest amount. With bound stacks of 5 and 3 and an
            // unbound stack of 1, the result is the stack of 3.
            if (item.Value.itemId.Equals(itemId) && item.Value.bindStatus && viewItem.amount > item.Value.amount)
            {
                viewItem = item.Value;
            }
        }

        // The amount is still 99999 only if no bound stack was found, and only then are unbound
        // stacks considered.
        if (viewItem.amount != 99999) { return viewItem; }

        foreach (KeyValuePair<int, ViewItem> item in mPackItems)
        {
            // This pass also sees bound stacks, but it only runs when none matched, so in practice
            // it picks the smallest unbound stack.
            if (item.Value.itemId.Equals(itemId) && viewItem.amount > item.Value.amount)
            {
                viewItem = item.Value;
            }
        }

       if(viewItem.amount != 99999) { return viewItem; }


        return null;
    }
    public int GetViewItemCount() {
        return mPackItems.Count; }
    public Dictionary<int, ViewItem> GetViewItemsDic() {
        return mPackItems; }


    /// <summary>
    /// Totals the amount over every slot holding the item. The result is 0 if none hold it.
    /// </summary>
    public int GetItemCountByItemId(long itemId)
    {
        int amount = 0;
        foreach (KeyValuePair<int, ViewItem> item in mPackItems)
        {
            if (item.Value.itemId.Equals(itemId))
            {
                amount += item.Value.amount;
            }
        }
        return amount;
    }

    public int GetItemCountByItemIdWithBindStatus(long itemId, bool bindStatus)
    {
        int amount = 0;
        foreach (KeyValuePair<int, ViewItem> item in mPackItems)
        {
            // Bound and unbound stacks are counted separately by matching bindStatus exactly.
            if (item.Value.itemId.Equals(itemId) && item.Value.bindStatus.Equals(bindStatus))
            {
                amount += item.Value.amount;
            }
        }
        return amount;
    }

    /// <summary>
    /// Returns the uniqueId of the first matching slot, or string.Empty if the item is absent.
    /// </summary>
    public string GetUseItemUniqueId(long itemid)
    {
        foreach(KeyValuePair<int,ViewItem> item in mPackItems)
        {
            if(item.Value.itemId == itemid)
            {
                return item.Value.uniqueId;
            }
        }
        return string.Empty;
    }

    //解析view数据并存到vItem
    public void QueryViewPortData(ViewItem item, IGameViewObj vObj)
    {
        // These common fields are read for every view before the view-specific part.
        item.script = vObj.QueryPropString("Script");
        item.viewid = mPackViewID;
        item.uniqueId = vObj.QueryPropString("UniqueID");
        item.itemId = vObj.QueryPropInt64("ConfigID");
        // Any positive BindStatus counts as bound.
        item.bindStatus = vObj.QueryPropInt("BindStatus") > 0 ? true : false;
        item.amount = vObj.QueryPropInt("Amount");
        item.limitLevel = vObj.QueryPropInt("LimitLevel");
        item.Owned = vObj.QueryPropInt("Owned");
        item.MyItemPutInMyBag = vObj.QueryPropInt("MyItemPutInMyBag");

        // These case ids must stay in step with the ones on_view_add uses to build the item. The
        // as-casts below produce null when the item is not the matching subclass, and that null
        // reaches the Query method.
        switch (mPackViewID)
        {
            case "2":
            case "7":
                {
                    // Views 2 and 7 hold mixed content, so the subclass is chosen from the Script
                    // string, just as on_view_add chose it.
                    if(item.script == "Equipment")
                    {
                        QueryEquipmentData(item as EquipmentInfo, vObj);
                    }
                    else if(item.script == "Magatama")
                    {
                        QueryMagatamaItemData(item as MagatanaItemInfo, vObj);
                    }
                    else
                    {
                        QueryItemData(item as ItemInfo, vObj);
                    }
                    
                    break;
                }
            case "1":
                {
                    QueryEquipmentData(item as EquipmentInfo, vObj);
                    break;
                }
            case "6":
                {
                    QueryPartnerData(item as PartnerInfo, vObj);
                    break;
                }
            case "40":
                {
                    QuerySkillData(item as SkillItemInfo, vObj);
                    break;
                }
            case "43":
                {
                    QuerySkillData(item as SkillItemInfo, vObj);
                    break;
                }

            // Other view ids keep only the common fields.
            default:
                break;
        }
    }

    //查询Item数据
    private void QueryItemData(ItemInfo item, IGameViewObj vObj)
    {
        item.tabType = vObj.QueryPropInt("TabType");
        item.sortPriority = vObj.QueryPropInt("SortPriority");
        item.colorLevel = vObj.QueryPropInt("ColorLevel");
    }

    //查询勾玉数据
    private void QueryMagatamaItemData(MagatanaItemInfo item, IGameViewObj vObj)
    {
        //其他属性 隧道属性表
        item.tabType = vObj.QueryPropInt("TabType");
        item.sortPriority = vObj.QueryPropInt("SortPriority");
        item.colorLevel = vObj.QueryPropInt("ColorLevel");
    }

    //查询Treasure数据
    private void QueryTreasureItemData(TreasureInfo item, IGameViewObj vObj)
    {
    }

    //查询Equipment数据
    private void QueryEquipmentData(EquipmentInfo item, IGameViewObj vObj)
    {
        //其他属性 隧道属性表
        item.tabType = vObj.QueryPropInt("TabType");
        item.sortPriority = vObj.QueryPropInt("SortPriority");
        item.colorLevel = vObj.QueryPropInt("ColorLevel");
        item.equipStar = vObj.QueryPropInt("EquipStar");
        item.equipPower = vObj.QueryPropInt("EquipPower");
    }


    //查询Partner数据
    private void QueryPartnerData(PartnerInfo item, IGameViewObj vObj)
    {
        item.level = vObj.QueryPropInt("PartnerLevel");
        item.power = vObj.QueryPropInt("FightingPower");
        item.starLevel = vObj.QueryPropInt("Star");
        // The star count is derived from the raw Star value. For example, starLevel 23 gives 23 /
        // 11 = 2 with integer division, so star is 3.
        item.star = item.starLevel / 11 + 1;
        item.exp = vObj.QueryPropInt64("Exp");
        item.upExp = vObj.QueryPropInt64("UpgradeExp");
    }

    //查询Skill数据
    private void QuerySkillData(SkillItemInfo item, IGameViewObj vObj)
    {
        // Reads ConfigID again, this time as the skill id, so itemId and skillId hold the same
        // value.
        item.skillId = vObj.QueryPropInt64("ConfigID");
        item.skillLevel = vObj.QueryPropInt("Level");
    }

    #region IDataView Interface
    /// <summary>
    /// The optional obj_index and name are filled in for slot events and property-change events
    /// respectively.
    /// </summary>
    public delegate void OnUpdataCallBack(string viewID, ViewEventType eventType, string obj_index = "", string name = "");
    public OnUpdataCallBack onUpdataCallBack;

    public void on_create_view(string view_id, int capacity)
    {
        //create
        if (view_id != mPackViewID) { return; }
        // Clears items even if the view lookup below fails.
        mPackItems.Clear();
        mPackView = NetManager.Instance.GameClient.GetView(view_id);
        // If the view is missing, capacity is not set and no CREATE callback fires. Every other
        // handler then stays inert.
        if (mPackView == null)
        {
            return;
        }

        mCapactity = capacity;

        //回调函数
        onUpdataCallBack(view_id, ViewEventType.CREATE);
    }

    public void on_delete_view(string view_id)
    {
        //delete
        if (mPackView == null || view_id != mPackViewID) { return; }

        // Drops the items but keeps mPackView, so events for this id are still handled afterward.
        mPackItems.Clear();

        //回调函数
        onUpdataCallBack(view_id, ViewEventType.DELETE);
    }

    public void on_view_property(string view_id, int count)
    {
        //property
        if (mPackView == null || view_id != mPackViewID) { return; }

        // Updating the locked count changes mFreeBoxNum.
        mLockedGrid = mPackView.QueryPropInt("LockedSize");

        //回调函数
        onUpdataCallBack(view_id, ViewEventType.PROPERTY);
    }

    //add
    public void on_view_add(string view_id, string obj_index)
    {
        if (mPackView == null || view_id != mPackViewID)
        {
            return;
        }
        // Fetched before the branch because both the refresh path and the new-item path query it.
        IGameViewObj vObj = mPackView.GetViewObjByIdent(obj_index);
        // int.Parse throws if obj_index is not numeric.
        int obj_id = int.Parse(obj_index);

        // An already-known slot is refreshed in place instead of being replaced.
        if (mPackItems.ContainsKey(obj_id))
        {
            mPackItems[obj_id].index = obj_id;
            mPackItems[obj_id].viewObj = vObj;
            QueryViewPortData(mPackItems[obj_id], vObj);
        }
        else
        {    
            //查询Viewobj属性队列
            if (view_id == "2" || view_id == "7")
            {
                // Reads Script here as well because the subclass must exist before
                // QueryViewPortData fills it.
                var script = vObj.QueryPropString("Script");
                if (script == "Equipment")
                {
                    EquipmentInfo equipmentInfo = new EquipmentInfo { viewObj = vObj };
                    mPackItems[obj_id] = equipmentInfo;
                }
                else if (script == "Magatama")
                {
                    MagatanaItemInfo magatanaItemInfo = new MagatanaItemInfo { viewObj = vObj };
                    mPackItems[obj_id] = magatanaItemInfo;
                }
                else
                {
                    ItemInfo itemInfo = new ItemInfo { viewObj = vObj };
                    mPackItems[obj_id] = itemInfo;
                }

            }
            else if (view_id == "1")
            {
                EquipmentInfo equipmentInfo = new EquipmentInfo { viewObj = vObj };
                mPackItems[obj_id] = equipmentInfo;
            }
            else if (view_id == "6")
            {
                PartnerInfo partnerInfo = new PartnerInfo { viewObj = vObj };
                mPackItems[obj_id] = partnerInfo;
            }
            else if (view_id == "40")
            {
                SkillItemInfo skillItemInfo = new SkillItemInfo { viewObj = vObj };
                mPackItems[obj_id] = skillItemInfo;
            }
            else if (view_id == "43")
            {
                SkillItemInfo skillItemInfo = new SkillItemInfo { viewObj = vObj };
                mPackItems[obj_id] = skillItemInfo;
            }
            else
            {
                // Unlisted view ids get a plain ViewItem, which matches the default branch of the
                // switch.
                mPackItems[obj_id] = new ViewItem { viewObj = vObj };
            }
            // The index is set before the query so that the item knows its slot.
            mPackItems[obj_id].index = obj_id;
            

            QueryViewPortData(mPackItems[obj_id], vObj);
            
        }
        


        //回调函数
        onUpdataCallBack(view_id, ViewEventType.ADD,obj_index);
    }

    public void on_view_remove(string view_id, string obj_index)
    {
        //remove
        if (mPackView == null || view_id != mPackViewID)
        {
            return;
        }
        int index = int.Parse(obj_index);

        if (mPackItems.ContainsKey(index))
        {
            // Fires while the item is still in the dictionary, so listeners can read it before
            // removal.
            onUpdataCallBack(view_id, ViewEventType.REMOVE_BEFORE, obj_index);
            mPackItems.Remove(index);

            //回调函数
            onUpdataCallBack(view_id, ViewEventType.REMOVE, obj_index);
        }
    }

    public void on_view_object_property(string view_id, string obj_index, int count)
    {
        if (mPackView == null || view_id != mPackViewID)
        {
            return;
        }
    }
      

    public void on_view_object_property_change(string view_id, string obj_index, string name)
    {
        if (mPackView == null || view_id != mPackViewID)
        {
            return;
        }
        // Unknown slots are ignored, so a property change cannot create an item.
        IGameViewObj vObj = mPackView.GetViewObjByIdent(obj_index);
        int index = int.Parse(obj_index);

        if (mPackItems.ContainsKey(index))
        {
            mPackItems[index].index = index;


            // The BEFORE and AFTER events bracket the re-query, so listeners see the old Amount
            // and then the new one.
            if (name == "Amount")
            onUpdataCallBack(view_id, ViewEventType.CHANGE_COUNT_BEFORE, obj_index, name);


                // Re-reads every property, not just the changed one.
                QueryViewPortData(mPackItems[index], vObj);

            if (name == "Amount")
                onUpdataCallBack(view_id, ViewEventType.CHANGE_COUNT_AFTER, obj_index, name);

            

            //回调函数
            onUpdataCallBack(view_id,ViewEventType.CHANGE,obj_index,name);
        }
    }

    #endregion
}
