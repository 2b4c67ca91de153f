using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// The base of every UI panel. GUIManager creates the panel's object, adds this component (or the
/// C# subclass named like the panel) and drives the hooks: OnStart once after creation, OnShow and
/// OnHide as the panel is shown and hidden, OnPreView when another panel is opened above it,
/// OnResume when it is on top again, OnUpdate every frame while shown, OnSortOrder when its canvas
/// order changes. OnDestroy is Unity's own message, sent when the object is destroyed.
/// A panel with no C# class is a Lua panel: its script (loaded by panel name through LuaManager)
/// runs in its own table, with "self" set to this view, and the table's functions named like the
/// hooks (OnStart, OnShow, OnHide, OnUpdate, OnDestroy, OnPreView, OnResume, OnSortOrder) are
/// called from them.
/// The record callbacks forward to the mOnRecord* delegates, which a panel sets to receive the
/// records it registers for.
/// </summary>
public class IView : MonoBehaviour, IRecord
{
    // Data handed to a panel before it is created, by panel name; it stays until replaced.
    private static Dictionary<string, object> sUIData = new Dictionary<string, object>();

    public Action<string, int> mOnRecordGrid;
    public Action<string, int, int> mOnRecordSingleGrid;
    public Action<string> mOnRecordClear;
    public Action<string, int> mOnRecordBeforeRemoveRow;
    public Action<string, int> mOnRecordRemoveRow;
    public Action<string, int, int> mOnRecordAddRow;

    private string mViewName;
    private bool mInShow;
    private Canvas mCanvas;
    private LuaTable mScript;

    public static void SetUIData(string viewName, object data)
    {
        sUIData[viewName] = data;
    }

    public static object GetUIData(string viewName)
    {
        object data;
        sUIData.TryGetValue(viewName, out data);
        return data;
    }

    public string ViewName
    {
        get { return string.IsNullOrEmpty(mViewName) ? name : mViewName; }
    }

    public bool InShow
    {
        get { return mInShow; }
    }

    public int SortOrder
    {
        get { return Canvas != null ? mCanvas.sortingOrder : 0; }
    }

    private Canvas Canvas
    {
        get
        {
            if (mCanvas == null)
                mCanvas = GetComponent<Canvas>();
            return mCanvas;
        }
    }

    /// <summary>
    /// The component of type T on the child at path (relative to the panel), or null.
    /// </summary>
    public T GetChild<T>(string path) where T : Component
    {
        Transform child = transform.Find(path);
        if (child == null)
        {
            Debug.LogWarning(string.Concat(ViewName, " has no child ", path));
            return null;
        }
        return child.GetComponent<T>();
    }

    #region driven by GUIManager
    internal void Bind(string viewName, LuaTable script)
    {
        mViewName = viewName;
        mScript = script;
        if (mScript != null)
            mScript.Set("self", this);
    }

    internal bool IsLua
    {
        get { return mScript != null; }
    }

    internal void SetShow(bool show)
    {
        mInShow = show;
    }

    internal void SetSortOrder(int order)
    {
        Canvas canvas = Canvas;
        if (canvas == null)
            canvas = mCanvas = gameObject.AddComponent<Canvas>();
        canvas.overrideSorting = true;
        if (canvas.sortingOrder == order)
            return;
        canvas.sortingOrder = order;
        OnSortOrder();
    }
    #endregion

    #region hooks
    public virtual void OnStart(params object[] args)
    {
        CallLua("OnStart", args);
    }

    public virtual void OnShow()
    {
        CallLua("OnShow");
    }

    public virtual void OnHide()
    {
        CallLua("OnHide");
    }

    public virtual void OnPreView()
    {
        CallLua("OnPreView");
    }

    public virtual void OnResume()
    {
        CallLua("OnResume");
    }

    public virtual void OnUpdate()
    {
        CallLua("OnUpdate");
    }

    public virtual void OnSortOrder()
    {
        CallLua("OnSortOrder");
    }

    public virtual void OnDestroy()
    {
        CallLua("OnDestroy");
        // Destroyed by other means than GUIManager (a scene unload), the view is forgotten too.
        if (GUIManager.HasInstance)
            GUIManager.Instance.OnViewDestroyed(this);
        if (mScript != null)
        {
            mScript.Dispose();
            mScript = null;
        }
    }
    #endregion

    private void CallLua(string func, params object[] args)
    {
        if (mScript == null)
            return;
        LuaFunction f = mScript.Get<LuaFunction>(func);
        if (f == null)
            return;
        f.Call(args);
        f.Dispose();
    }

    #region IRecord
    public virtual void on_record_table(int nRecordCount)
    {
    }

    public virtual void on_record_add_row(string strRecordName, int nRow, int nRows)
    {
        if (mOnRecordAddRow != null)
            mOnRecordAddRow(strRecordName, nRow, nRows);
    }

    public virtual void on_record_remove_row(string strRecordName, int nRow)
    {
        if (mOnRecordRemoveRow != null)
            mOnRecordRemoveRow(strRecordName, nRow);
    }

    public virtual void on_record_remove_row_before(string strRecordName, int nRow)
    {
        if (mOnRecordBeforeRemoveRow != null)
            mOnRecordBeforeRemoveRow(strRecordName, nRow);
    }

    public virtual void on_record_grid(string strRecordName, int nCount)
    {
        if (mOnRecordGrid != null)
            mOnRecordGrid(strRecordName, nCount);
    }

    public virtual void on_record_single_grid(string strRecordName, int nRow, int nCol)
    {
        if (mOnRecordSingleGrid != null)
            mOnRecordSingleGrid(strRecordName, nRow, nCol);
    }

    public virtual void on_record_clear(string strRecordName)
    {
        if (mOnRecordClear != null)
            mOnRecordClear(strRecordName);
    }
    #endregion
}
