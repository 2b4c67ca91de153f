/*
 * Keeps a set of item containers, each a ViewPortData keyed by a string view id, and passes their
 * view events on to handlers registered for each id. Awake creates six containers, wires each one
 * to OnEventCallBack and registers it, and RegistContinerCallback can add more. When a container
 * raises an event, OnEventCallBack calls every handler entry stored for that id in viewCallBack,
 * and AddViewCallBack and RemoveViewCallBack maintain those lists. The query methods look a
 * container up in packageDic and forward the call to it, returning null or 0 for an unknown id.
 * The ViewItem classes below are the item records these lookups return.
 */
using BrilaNo.Interface;
using UnityEngine;
using System.Collections.Generic;
using XLua;

/// <summary>
/// Singleton component. Awake stores the instance in _Instance, so Instance is null until Awake has
/// run, and a later Awake on another instance replaces it.
/// </summary>
[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class ViewPortManager : MonoBehaviour
{
    static ViewPortManager _Instance = null;

    /// <summary>
    /// OnEventCallBack passes the container's view id as the last argument, so one handler can
    /// serve several ids.
    /// </summary>
    [CSharpCallLua]
    public delegate void OnViewCallBack(ViewEventType eventType, string obj_index = "", string name = "", string view_id = "");

    public class ViewCallClass
    {
        /// <summary>
        /// When true, ClearData keeps the entry; otherwise ClearData drops it.
        /// </summary>
        public bool noClear;
        public OnViewCallBack callBack;
    }

    /// <summary>
    /// Containers by view id, filled in Awake and by RegistContinerCallback.
    /// </summary>
    Dictionary<string, ViewPortData> packageDic;
    /// <summary>
    /// Handler lists by view id. List order is dispatch order, with priority entries at the front.
    /// </summary>
    Dictionary<string, List<ViewCallClass>> viewCallBack;

    public static ViewPortManager Instance { get { return _Instance; } }

    void Awake()
    {
        _Instance = this;

        packageDic = Allocator.CreateDictionary<string, ViewPortData>();
        viewCallBack = Allocator.CreateDictionary<string, List<ViewCallClass>>();

        // Each container gets its id and OnEventCallBack before RegistViewCallback, and the same
        // id is used as its key below.
        var parkageData = new ViewPortData();
        parkageData.Init("2", OnEventCallBack);
        parkageData.RegistViewCallback();

        var cardData = new ViewPortData();
        cardData.Init("7", OnEventCallBack);
        cardData.RegistViewCallback();

        var skillData = new ViewPortData();
        skillData.Init("1", OnEventCallBack);
        skillData.RegistViewCallback();

        var partnerData = new ViewPortData();
        partnerData.Init("6", OnEventCallBack);
        partnerData.RegistViewCallback();

        var magatanaData = new ViewPortData();
        magatanaData.Init("40", OnEventCallBack);
        magatanaData.RegistViewCallback();

        var treasureData = new ViewPortData();
        treasureData.Init("43", OnEventCallBack);
        treasureData.RegistViewCallback();

        packageDic.Add("2", parkageData);
        packageDic.Add("7", cardData);
        packageDic.Add("1", skillData);
        packageDic.Add("6", partnerData);
        packageDic.Add("40", magatanaData);
        packageDic.Add("43", treasureData);

        // Clear calls UnRegistViewCallback on every container registered just above, so the last
        // call each one receives in Awake is the unregister. Init calls RegistViewCallback on all
        // of them again.
        Clear();
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException if the id is already present, including the six ids
    /// from Awake. By then the new container has already been created and has had
    /// RegistViewCallback called.
    /// </summary>
    public void RegistContinerCallback(string viewId)
    {
        var viewData = new ViewPortData();
        viewData.Init(viewId, OnEventCallBack);
        viewData.RegistViewCallback();

        packageDic.Add(viewId, viewData);
    }

    public void Init()
    {
        foreach (var itr in packageDic)
        {
            itr.Value.RegistViewCallback();
        }
    }

    public void Clear()
    {
        foreach (var itr in packageDic)
        {
            itr.Value.UnRegistViewCallback();
        }
    }

    public void ClearData()
    {
        // Builds a new map holding only the noClear entries, copied into fresh ViewCallClass
        // objects in their original order. Ids left with no such entry disappear. Example: id "2"
        // holding [A, B(noClear), C(noClear)] becomes [B, C].
        var dic = Allocator.CreateDictionary<string, List<ViewCallClass>>();

        foreach (var itr in this.viewCallBack)
        {
            for (int i = 0; i < itr.Value.Count; i++)
            {
                if (itr.Value[i].noClear)
                {
                    List<ViewCallClass> callbackList;
                    if (dic.ContainsKey(itr.Key))
                    {
                        callbackList = dic[itr.Key];
                    }
                    else
                    {
                        callbackList = new List<ViewCallClass>();
                        dic.Add(itr.Key, callbackList);
                    }
                    ViewCallClass tempObj = new ViewCallClass();
                    tempObj.noClear = true;
                    tempObj.callBack = itr.Value[i].callBack;
                    callbackList.Add(tempObj);
                }
            }
        }

        this.viewCallBack.Clear();
        this.viewCallBack = dic;

        // After the handlers are pruned, each container clears its own data.
        foreach (var itr in packageDic)
        {
            itr.Value.ClearData();
        }
    }

    /// <summary>
    /// Handlers are matched by delegate equality, so the same method on the same target cannot be
    /// added twice for one id. A repeat logs an error and leaves the existing entry unchanged,
    /// keeping its original priority and noClear values.
    /// </summary>
    public void AddViewCallBack(string viewId, OnViewCallBack callback, bool priority = false, bool noClear = false)
    {
        List<ViewCallClass> viewCallList;

        if (viewCallBack.ContainsKey(viewId))
        {
            viewCallList = viewCallBack[viewId];
            for (int i = 0; i < viewCallList.Count; i++)
            {
                if (viewCallList[i].callBack == callback)
                {
                    LogManager.Instance.LogError("视图回调添加重复");
                    return;
                }
            }
        }
        else
        {
            viewCallList = new List<ViewCallClass>();
            viewCallBack.Add(viewId, viewCallList);
        }

        // A priority handler goes to index 0, ahead of all earlier entries, so among several
        // priority handlers the one added last runs first.
        if (priority)
        {
            ViewCallClass tempObj = new ViewCallClass();
            tempObj.noClear = noClear;
            tempObj.callBack = callback;
            viewCallList.Insert(0, tempObj);
        }
        else
        {
            ViewCallClass tempObj = new ViewCallClass();
            tempObj.noClear = noClear;
            tempObj.callBack = callback;
            viewCallList.Add(tempObj);
        }
    }

    /// <summary>
    /// Removes only the first matching entry. An unknown id or an absent handler does nothing, and
    /// a list left empty stays in the map.
    /// </summary>
    public void RemoveViewCallBack(string viewId, OnViewCallBack callback)
    {
        if (!viewCallBack.ContainsKey(viewId))
        {
            return;
        }

        List<ViewCallClass> viewCallList = viewCallBack[viewId];
        for (int i = 0; i < viewCallList.Count; i++)
        {
            if (viewCallList[i].callBack == callback)
            {
                viewCallList.Remove(viewCallList[i]);
                return;
            }
        }
    }

    /// <summary>
    /// Fans one container's view event out to every handler subscribed under that id, in list
    /// order, so handlers added with priority run first. It iterates a copy of the list, so a handler
    /// added or removed for the same id during dispatch takes effect from the next event.
    /// </summary>
    void OnEventCallBack(string viewId, ViewEventType eventType, string obj_index, string name)
    {
        if(viewCallBack.ContainsKey(viewId) && viewCallBack[viewId] != null)
        {
            List<ViewCallClass> viewCallList = new List<ViewCallClass>(viewCallBack[viewId]);
            foreach (var viewCall in viewCallList)
            {
                viewCall.callBack(eventType, obj_index, name, viewId);
            }
        }
    }

    public ViewPortData GetViewPortData(string viewId)
    {
        if(packageDic.ContainsKey(viewId))
        {
            return packageDic[viewId];
        }
        return null;
    }

    /// <summary>
    /// Returns null when the id is unknown or the container has no item at that index.
    /// </summary>
    public ViewItem GetViewItemData(string viewId, int index)
    {
        if(packageDic.ContainsKey(viewId))
        {
            var itemData = packageDic[viewId].GetViewItemByIndex(index);
            if(itemData == null)
            {
                return null;
            }
            return itemData;
        }
        return null;
    }

    public int GetViewItemCount(string viewId)
    {
        if(packageDic.ContainsKey(viewId))
        {
            return packageDic[viewId].GetViewItemCount();
        }
        return 0;
    }

    public Dictionary<int, ViewItem> GetViewAllData(string viewId)
    {
        if (packageDic.ContainsKey(viewId))
        {
            return packageDic[viewId].GetViewItemsDic();
        }
        return null;
    }

    /// <summary>
    /// Builds a Lua array with keys 1, 2, 3… in the dictionary's enumeration order, whatever the
    /// items' own index fields are. For example, three items give keys 1 to 3. Returns null for an
    /// unknown id. LuaManager must already hold a Lua environment.
    /// </summary>
    public LuaTable GetViewAllDataByLuaTable(string viewId)
    {
        var dic = GetViewAllData(viewId);
        if(dic == null)
        {
            return null;
        }
        var index = 1;
        LuaTable table = LuaManager.Instance.Lua.NewTable();
        foreach (var tmpitr in dic)
        {
            table.Set(index, tmpitr.Value);
            index += 1;
        }
        return table;
    }

    /// <summary>
    /// Keys each item by its own index field rather than by its position. If two items share an
    /// index, only the one enumerated last remains: indexes 5, 5 and 8 give a table with keys 5 and
    /// 8.
    /// </summary>
    public LuaTable GetViewIndexAndDataByLuaTable(string viewId)
    {
        var dic = GetViewAllData(viewId);
        if(dic == null)
        {
            return null;
        }
        LuaTable table = LuaManager.Instance.Lua.NewTable();
        foreach (var tmpitr in dic)
        {
            table.Set(tmpitr.Value.index, tmpitr.Value);
        }
        return table;
    }

    /// <summary>
    /// GetItemById, GetItemByIdPriorityBind and GetItemByLeastPriorityBind differ only in which
    /// ViewPortData lookup they forward to. Each returns null for an unknown id or when nothing
    /// matches.
    /// </summary>
    public ViewItem GetItemById(string viewId, long item_id)
    {
        if (packageDic.ContainsKey(viewId))
        {
            var itemData = packageDic[viewId].GetItemByItemId(item_id);
            if (itemData != null)
            {
                return itemData;
            }
        }
        return null;
    }

    public ViewItem GetItemByIdPriorityBind(string viewId, long item_id)
    {
        if (packageDic.ContainsKey(viewId))
        {
            var itemData = packageDic[viewId].GetItemByItemIdPriorityBind(item_id);
            if (itemData != null)
            {
                return itemData;
            }
        }
        return null;
    }

    public ViewItem GetItemByLeastPriorityBind(string viewId, long item_id)
    {
        if (packageDic.ContainsKey(viewId))
        {
            var itemData = packageDic[viewId].GetItemByLeastPriorityBind(item_id);
            if (itemData != null)
            {
                return itemData;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns 0 both for an unknown id and when no items match.
    /// </summary>
    public int GetItemCountByItemId(string viewId, long itemId)
    {
        var viewPortData = GetViewPortData(viewId);
        if(viewPortData == null)
        {
            return 0;
        }
        return viewPortData.GetItemCountByItemId(itemId);
    }

    public int GetItemCountByItemIdWithBindStatus(string viewId, long itemId, bool bindStatus)
    {
        var viewPortData = GetViewPortData(viewId);
        if (viewPortData == null)
        {
            return 0;
        }
        return viewPortData.GetItemCountByItemIdWithBindStatus(itemId, bindStatus);
    }

    public ViewItem GetItemByUniqueId(string viewId, string uniqueId)
    {
        if (packageDic.ContainsKey(viewId))
        {
            var itemData = packageDic[viewId].GetItemByUniqueId(uniqueId);
            if (itemData != null)
            {
                return itemData;
            }
        }
        return null;
    }

    /// <summary>
    /// Same lookup as GetViewPortData, but a null or empty id returns null first, because
    /// Dictionary.ContainsKey throws ArgumentNullException on null.
    /// </summary>
    public ViewPortData GetPackageItemDataByType(string viewType)
    {
        if(string.IsNullOrEmpty(viewType))
        {
            return null;
        }

        if (packageDic.ContainsKey(viewType))
        {
            return packageDic[viewType];
        }
        return null;
    }
}

/// <summary>
/// Base record for one entry in a container. The subclasses below add further fields.
/// </summary>
[LuaCallCSharp(GenFlag.No)]
[Hotfix]
public class ViewItem
{
    public IGameViewObj viewObj;
    public string viewid;
    public string script;
    public string uniqueId;
    public long itemId;
    public bool bindStatus;
    public int index;
    public int amount;
    public int limitLevel;
    public int Owned;
    public int MyItemPutInMyBag; 

    /// <summary>
    /// Strings start empty rather than null, bindStatus starts true and limitLevel starts at 1.
    /// Subclass constructors run this first, then set their own defaults.
    /// </summary>
    public ViewItem()
    {
        this.viewid = string.Empty;
        this.script = string.Empty;
        this.uniqueId = string.Empty;
        this.bindStatus = true;
        this.limitLevel = 1;
    }
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix]
public class ItemInfo : ViewItem
{
    public int tabType;
    public int sortPriority;
    public int colorLevel;

    /// <summary>
    /// colorLevel defaults to 1, as in MagatanaItemInfo and EquipmentInfo.
    /// </summary>
    public ItemInfo() : base()
    {
        this.colorLevel = 1;
    }
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix]
public class MagatanaItemInfo : ViewItem
{
    public int tabType;
    public int sortPriority;
    public int colorLevel;

    public MagatanaItemInfo() : base()
    {
        this.colorLevel = 1;
    }
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix]
public class EquipmentInfo :  ViewItem
{
    public int tabType;
    public int sortPriority;
    public int colorLevel;
    public int equipStar;
    public int equipPower;

    /// <summary>
    /// equipStar also starts at 1, while equipPower stays 0.
    /// </summary>
    public EquipmentInfo() : base()
    {
        this.colorLevel = 1;
        this.equipStar = 1;
    }
}


[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class PartnerInfo :  ViewItem
{
    public int state;
    public int level;
    public int power;
    public int star;
    public int starLevel;
    public long exp;
    public long upExp;

    /// <summary>
    /// Only the base defaults apply; every partner field stays 0.
    /// </summary>
    public PartnerInfo() : base()
    {

    }
}

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class PartnerEquipInfo : ViewItem
{
    public long partnerId;
    public int pos;

    public PartnerEquipInfo() : base()
    {

    }
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix]
public class SkillItemInfo : ViewItem
{
    public long skillId;
    public int skillLevel;
    /// <summary>
    /// skillId starts at -1 rather than 0.
    /// </summary>
    public SkillItemInfo() : base()
    {
        this.skillId = -1;
    }
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix]
public class TreasureInfo : ViewItem
{
    public int sceneId;
    public Vector3 pos;

    /// <summary>
    /// sceneId starts at 1, and pos is Vector3.zero, the same value as a default Vector3.
    /// </summary>
    public TreasureInfo() : base()
    {
        this.sceneId = 1;
        this.pos = Vector3.zero;
    }
}
