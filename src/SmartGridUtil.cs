/*
 * Binds a list of TData to a SmartGridEx scroll grid through a fixed set of TRenderer item
 * controllers. SmartGridUtil.create builds a SmartGridInstance, which takes a GameObject as a
 * ready prefab or else loads the prefab by name asynchronously. Until the prefab is in place,
 * setData, updateData, select, selectItem and scrollTo only record their arguments in dirty
 * fields. Once init has built the items, updateAllStatua replays those requests. From then on, the
 * grid's onInitializeItem callback maps each real index to an entry of itemData and pushes it into
 * the renderer that owns that GameObject.
 */
using System;
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using XLua;

#region SmartGridUtil
[LuaCallCSharp]
[Hotfix(HotfixFlag.Stateless)]
public class SmartGridUtil<TRenderer, TData> where TRenderer : SmartCustomGridItem {
    public static SmartGridInstance<TRenderer, TData> create(SmartGridEx grid, int nCount, object oPrefabName, VoidDelegate funccallback = null, VoidDelegate funcfirstSetDataCall = null) {
        return new SmartGridInstance<TRenderer, TData>(grid, nCount, oPrefabName, funccallback, funcfirstSetDataCall);
    }

}
#endregion

#region SmartGridInstance
public class SmartGridInstance<TRenderer, TData> where TRenderer : SmartCustomGridItem {
    private SmartGridEx gridex;
    private int count;
    private string prefabName = String.Empty;
    private VoidDelegate callback;
    private VoidDelegate firstSetDataCall;

    private VoidDelegate call;
    private List<TRenderer> itemRenderCtrls;
    private GameObject prefab;
    private bool inited;
    private AsyncOperator async;

    private List<TData> itemData;
    /// <summary>
    /// Kept as object so that null can mean "not given"; setData casts it to bool only when it is
    /// non-null.
    /// </summary>
    private object datafixed = false;
    private bool isFixed;

    private bool selectAllDirty;
    private bool selectAllStatus;
    private bool selectItemDirty;
    private int selectItemIndex;
    private bool selectItemStatus;
    private bool setDataDirty;
    private List<TData> dataList;
    private bool updateDirty;
    private bool scrollDirty;
    private int scrollIndex;

    public SmartGridInstance(SmartGridEx grid, int nCount, object oPrefabName, VoidDelegate funccallback, VoidDelegate funcfirstSetDataCall) {
        gridex = grid;
        count = nCount;
        callback = funccallback;
        firstSetDataCall = funcfirstSetDataCall;
        itemRenderCtrls = new List<TRenderer>();
        // Any argument that is not a GameObject is cast to string. A GameObject makes the instance
        // ready at once, so init and updateAllStatua run here, before the dirty fields below are
        // reset.
        if (!(oPrefabName is GameObject)) {
            prefab = null;
            prefabName = (string)oPrefabName;
            inited = false;
        } else {
            prefab = oPrefabName as GameObject;
            prefabName = String.Empty;
            inited = true;
            init();
            updateAllStatua();
        }

        isFixed = false;
        selectAllDirty = false;
        selectAllStatus = false;
        selectItemDirty = false;
        selectItemIndex = default(int);
        selectItemStatus = default(bool);
        setDataDirty = false;
        dataList = null;
        datafixed = false;
        updateDirty = false;
        scrollDirty = false;
        scrollIndex = default(int);

        async = AsyncOperator.Retrieve();
        // With a prefab name, LoadPrefab is queued on the operator with WaitFrame set to 1; with a
        // GameObject, nothing is queued before Play.
        if (!this.inited) {
            async.WaitFrame = 1;
            async.Push(LoadPrefab, null);
        }
        async.Play();
    }

    private void LoadPrefab(object args = null) {
        // The asset path is the UI item folder followed by prefabName. If destroy has already
        // cleared gridex, the loaded asset is ignored.
        IResManager.Instance.LoadUIAsset(GameTools.StringBuilder(ResourcesDefine.mUIItemPath, prefabName), delegate (UnityEngine.Object o, object obj) {
            if (this.gridex == null)
                return;
            this.inited = true;
            this.prefab = (GameObject)o;
            this.init();
            this.updateAllStatua();
        });
    }

    private void init() {
        initGridItems();

        gridex.onInitializeItem = delegate (GameObject item, int wrapIndex, int realIndex) {
            // realIndex is zero-based and is shifted to one-based for the range check. With three
            // entries, realIndex 0 reads itemData[0], while realIndex 3 gives 4 and is skipped.
            int idnex = realIndex + 1;
            if (itemData != null && idnex > 0 && idnex <= itemData.Count)
                updateRendererData(item, itemData[idnex - 1]);
        };
    }

    private void updateRendererData(GameObject renderer, object data) {
        // The renderer is found by comparing GameObjects. callback runs even when no renderer
        // matched.
        for (int i = 0; i < this.itemRenderCtrls.Count; i++) {
            if (itemRenderCtrls[i].GetGameObject() == renderer)
                itemRenderCtrls[i].setData(data);
        }
        if (callback != null) {
            callback();
        }
    }

    private void initGridItems() {
        // count renderers are created once, whatever the data length; setData later tells the grid
        // how many rows exist through gridex.Length.
        for (int i = 0; i < count; i++) {
            GameObject itemObj = GameObject.Instantiate(prefab, gridex.transform, false);
            var item = createItem(itemObj, gridex.gameObject, (int)gridex.arrangeType);
            itemRenderCtrls.Add(item);
        }
        gridex.RePosition();

        if (callback != null) {
            callback();
        }
    }

    private TRenderer createItem(GameObject obj, GameObject parent, int arrangeType) {
        //1.检查
        if (obj == null) {
            return null;
        }
        RectTransform rect = obj.GetComponent<RectTransform>();
        if (rect == null) {
            return null;
        }

        //2.实例化Item
        TRenderer item = (TRenderer)Activator.CreateInstance(typeof(TRenderer), new object[] { obj, parent });
        item.center = rect.anchoredPosition;
        item.size = rect.sizeDelta;
        item.type = (SmartCustomGrid.ArrangeType)arrangeType;
        item.Init();

        return item;
    }

    private void select(bool val) {
        if (!inited) {
            selectAllDirty = true;
            selectAllStatus = val;
            return;
        }

        for (int i = 0; i < itemRenderCtrls.Count; i++) {
            itemRenderCtrls[i].select(val);
        }
    }

    private void selectItem(int index, bool val) {
        if (!inited) {
            selectItemDirty = true;
            selectItemIndex = index;
            selectItemStatus = val;
            return;
        }

        // index is one-based, so valid values run from 1 to Count. With 5 renderers, index 5
        // selects itemRenderCtrls[4], and 0 or 6 is ignored.
        if (index > itemRenderCtrls.Count || index <= 0)
            return;
        itemRenderCtrls[index - 1].select(val);
    }

    public void updateScroll(VoidDelegate callback) {
        call = callback;
    }

    private void updateAllStatua() {
        // Requests replay in this order: data, refresh, select all, select one, scroll. Selections
        // and scrolling therefore act on a grid whose Length is already set. firstSetDataCall
        // fires only here, so only after a deferred setData.
        if (setDataDirty == true) {
            setDataDirty = false;
            setData(dataList, datafixed);
            if (firstSetDataCall != null)
                firstSetDataCall();
        }
        if (updateDirty == true) {
            updateDirty = false;
            updateData();
        }
        if (this.selectAllDirty == true) {
            this.selectAllDirty = false;
            select(this.selectAllStatus);
        }
        if (this.selectItemDirty == true) {
            this.selectItemDirty = false;
            this.selectItem(this.selectItemIndex, this.selectItemStatus);
        }
        if (scrollDirty == true) {
            scrollDirty = false;
            scrollTo(scrollIndex);
        }
    }

    public List<TRenderer> getRenderers() {
        return this.itemRenderCtrls;
    }

    public void setData(List<TData> data, object bfixed) {
        // itemData is stored even before init, so getData and onInitializeItem see the latest
        // list. Of several deferred calls, only the last survives.
        itemData = data;
        if (!inited) {
            setDataDirty = true;
            dataList = data;
            datafixed = bfixed;
            return;
        }

        int len = 0;
        if (data != null)
            len = data.Count;
        // A null or empty list hides the grid and sets Length to 0.
        if (len <= 0) {
            gridex.gameObject.SetActive(false);
        } else {
            gridex.gameObject.SetActive(true);
        }

        gridex.Length = len;

        // A null flag always repositions, and so does a change of the flag. An unchanged false
        // also repositions, but an unchanged true does not. For example, two calls with true
        // reposition on the first and skip on the second.
        if (bfixed != null) {
            if (isFixed != (bool)bfixed) {
                this.isFixed = (bool)bfixed;
                gridex.RePosition();
            } else if (!isFixed) {
                gridex.RePosition();
            }
        } else {
            gridex.RePosition();
        }

        gridex.ForceUpdateData();
    }

    public List<TData> getData() {
        return this.itemData;
    }

    private void updateData() {
        if (!inited) {
            updateDirty = true;
            return;
        }

        gridex.ForceUpdateData();
    }

    public void setOneData(int index, TData data) {
        // index is one-based. This only writes into the list; a renderer shows the new value when
        // the grid next initializes that item or ForceUpdateData runs.
        if (itemData.Count <= (index - 1))
            return;

        itemData[index - 1] = data;
    }

    public void destroy() {
        if (async != null) {
            async.Release();
            async = null;
        }
        for (int i = 0; i < itemRenderCtrls.Count; i++) {
            UnityEngine.Object.Destroy(itemRenderCtrls[i].GetGameObject());
        }
        // Clearing gridex makes a prefab load that completes later return without building items.
        gridex.onInitializeItem = null;
        gridex = null;
        prefab = null;
        itemData = null;
        call = null;
    }

    public void scrollTo(int index) {
        if (!inited) {
            scrollDirty = true;
            scrollIndex = index;
            return;
        }

        // index goes to the grid unchanged, without the one-based shift used by selectItem.
        gridex.ScrollTo(index);
    }
}
#endregion
