using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// Opens, shows, hides, orders and destroys the UI panels (IView), keyed by panel name.
/// A panel's object comes from its prefab (UI/Panel/&lt;name&gt;, loaded through IResManager) or,
/// where there is none, is an empty UI object; it is parented under the UIRoot canvas and carries
/// the C# panel class named like the panel, or a plain IView bound to the panel's Lua script.
/// Panels are ordered by layer (GUILayerDepth: fixed below popup below top) and, within a layer, by
/// the order they were last shown: each panel's canvas gets the layer's base order plus ten per
/// panel beneath it.
/// </summary>
[LuaCallCSharp]
public class GUIManager : MonoBehaviour
{
    private const string mPanelPath = "UI/Panel/";
    private const int mLayerStep = 1000;
    private const int mViewStep = 10;
    // Far enough to put a panel off any screen; SetViewPosition / ShowViewPosition move by it.
    private static readonly Vector2 mAwayOffset = new Vector2(100000f, 0f);

    // The scene's own panels that C# opens, kept across scene switches: the fixed layer.
    private static readonly HashSet<string> sFixedViews = new HashSet<string>
    {
        "MainPanel", "ChatPanel", "MainLeftPanel", "MiniMapPanel", "JoyStickPanel", "CapitalPanel",
        "FightingPanel", "TalkBubblePanel", "CopySceneMainPanel", "NinjaSportsSceneTimePanel",
        "KillStarPanel", "NarutoBattlePanel", "JailScenePanel", "LingdangPointPanel",
        "LoginPanel", "ServerListPanel", "LoginRolePanel",
    };

    // Panels over everything else, which also survive DestroyAllView: the top layer.
    private static readonly HashSet<string> sTopViews = new HashSet<string>
    {
        "LoadingPanel", "MaskPanel", "FadePanel", "QueuePanel", "ReconnectionWaitPanel",
        "MessageBoxPanel", "ItemPromptPanel", "SerialCGPanel", "BarragePanel", "GuideVideoPanel",
    };

    private class ViewEntry
    {
        public PanelData data;
        public IView view;
        public bool away;
    }

    private static GUIManager mInstance;

    private Dictionary<string, ViewEntry> mViews = new Dictionary<string, ViewEntry>();
    // Every open panel, back to front; the order within a layer is the panels' stacking order.
    private List<ViewEntry> mStack = new List<ViewEntry>();
    private List<string> mDelayShowViews = new List<string>();
    private Transform mRoot;

    public static GUIManager Instance
    {
        get
        {
            if (mInstance == null)
            {
                GameObject go = new GameObject("GUIManager");
                DontDestroyOnLoad(go);
                go.AddComponent<GUIManager>();
            }
            return mInstance;
        }
    }

    internal static bool HasInstance
    {
        get { return mInstance != null; }
    }

    void Awake()
    {
        mInstance = this;
    }

    void OnDestroy()
    {
        if (mInstance == this)
            mInstance = null;
    }

    void Update()
    {
        List<IView> views = ShowingView;
        for (int i = 0; i < views.Count; i++)
        {
            if (views[i] != null && views[i].InShow)
                views[i].OnUpdate();
        }
    }

    /// <summary>
    /// The UIRoot canvas that holds the panels; made when the scene has none.
    /// </summary>
    public Transform Root
    {
        get
        {
            if (mRoot == null)
            {
                GameObject root = GameObject.Find("UIRoot");
                if (root == null)
                {
                    root = new GameObject("UIRoot", typeof(RectTransform));
                    root.AddComponent<Canvas>();
                    DontDestroyOnLoad(root);
                }
                mRoot = root.transform;
            }
            return mRoot;
        }
    }

    public Transform ExtendEffectParent
    {
        get
        {
            Transform extend = Root.Find("CanvasExtend");
            return extend != null ? extend : Root;
        }
    }

    /// <summary>
    /// Every open panel, back to front. A hidden panel is in the list with InShow false.
    /// </summary>
    public List<IView> ShowingView
    {
        get
        {
            List<IView> views = new List<IView>(mStack.Count);
            for (int i = 0; i < mStack.Count; i++)
            {
                if (mStack[i].view != null)
                    views.Add(mStack[i].view);
            }
            return views;
        }
    }

    public bool HasView(string viewName)
    {
        return !string.IsNullOrEmpty(viewName) && mViews.ContainsKey(viewName);
    }

    public IView GetView(string viewName)
    {
        ViewEntry entry;
        if (string.IsNullOrEmpty(viewName) || !mViews.TryGetValue(viewName, out entry))
            return null;
        return entry.view;
    }

    public bool InShow(string viewName)
    {
        IView view = GetView(viewName);
        return view != null && view.InShow;
    }

    /// <summary>
    /// Opens the panel, or shows an open one again and brings it to the front of its layer. The
    /// panel reads what was set for it with IView.SetUIData as its first OnStart argument.
    /// playTween asks for the panel's pop animation; panels here have none (GUIPopEnum.Enum_None).
    /// </summary>
    public void CreateView(string viewName, bool playTween = false)
    {
        OpenView(viewName, false);
    }

    /// <summary>
    /// Like CreateView, but the panel goes behind the others of its layer.
    /// </summary>
    public void CreateViewAtBack(string viewName)
    {
        OpenView(viewName, true);
    }

    private void OpenView(string viewName, bool atBack)
    {
        if (string.IsNullOrEmpty(viewName))
            return;
        mDelayShowViews.Remove(viewName);
        ViewEntry entry;
        if (mViews.TryGetValue(viewName, out entry))
        {
            if (entry.view != null)
                ShowEntry(entry, !atBack);
            return;
        }
        entry = new ViewEntry();
        entry.data = new PanelData(viewName, LayerOf(viewName));
        mViews[viewName] = entry;
        if (atBack)
            mStack.Insert(0, entry);
        else
            mStack.Add(entry);

        if (IResManager.Instance != null)
            IResManager.Instance.LoadUIAsset(mPanelPath + viewName, OnPanelLoaded, entry, ".prefab");
        else
            OnPanelLoaded(null, entry);
    }

    private void OnPanelLoaded(UnityEngine.Object o, object arg)
    {
        ViewEntry entry = arg as ViewEntry;
        ViewEntry current;
        // Destroyed while loading: the late prefab is dropped.
        if (entry == null || !mViews.TryGetValue(entry.data.viewName, out current) || current != entry)
            return;
        string viewName = entry.data.viewName;

        GameObject go = o as GameObject;
        if (go != null)
            go = Instantiate(go);
        else
            go = new GameObject(viewName, typeof(RectTransform));
        go.name = viewName;
        go.transform.SetParent(Root, false);

        LuaTable script = null;
        IView view = go.GetComponent<IView>();
        if (view == null)
        {
            Type type = Type.GetType(viewName);
            if (type != null && typeof(IView).IsAssignableFrom(type))
            {
                view = (IView)go.AddComponent(type);
            }
            else
            {
                view = go.AddComponent<IView>();
                script = LoadScript(viewName);
            }
        }
        view.Bind(viewName, script);
        entry.view = view;

        object data = IView.GetUIData(viewName);
        view.OnStart(data != null ? new object[] { data } : new object[0]);
        if (entry.view == view)
            ShowEntry(entry, false);
    }

    /// <summary>
    /// Runs the panel's Lua script with a table of its own as its environment (reading globals
    /// through it), and registers the table with LuaManager by panel name. Null where there is no
    /// Lua or no script.
    /// </summary>
    private LuaTable LoadScript(string viewName)
    {
        LuaManager lua = LuaManager.Instance;
        if (lua == null || lua.Lua == null || IResManager.Instance == null)
            return null;
        string text = lua.GetUILua(viewName);
        if (string.IsNullOrEmpty(text))
            return null;

        LuaTable script = lua.Lua.NewTable();
        LuaTable meta = lua.Lua.NewTable();
        meta.Set("__index", lua.Lua.Global);
        script.SetMetaTable(meta);
        meta.Dispose();
        LuaFunction func = lua.Lua.LoadString(text, viewName, script);
        func.Call();
        func.Dispose();
        lua.RemoveUITable(viewName);
        lua.AddUITable(viewName, script);
        return script;
    }

    private void ShowEntry(ViewEntry entry, bool toFront)
    {
        IView view = entry.view;
        if (toFront)
        {
            mStack.Remove(entry);
            mStack.Add(entry);
        }
        if (!view.gameObject.activeSelf)
            view.gameObject.SetActive(true);
        if (view.InShow)
        {
            Reorder();
            return;
        }
        IView covered = TopShown();
        Reorder();
        if (covered != null && covered != view && entry.data.layer == GUILayerDepth.GLD_POPUP && covered.SortOrder < view.SortOrder)
            covered.OnPreView();
        view.SetShow(true);
        view.OnShow();
    }

    public void HideView(string viewName)
    {
        ViewEntry entry;
        if (string.IsNullOrEmpty(viewName) || !mViews.TryGetValue(viewName, out entry) || entry.view == null)
            return;
        HideEntry(entry);
    }

    private void HideEntry(ViewEntry entry)
    {
        IView view = entry.view;
        if (!view.InShow)
            return;
        view.SetShow(false);
        view.OnHide();
        if (view != null)
            view.gameObject.SetActive(false);
        if (entry.data.layer == GUILayerDepth.GLD_POPUP)
        {
            IView top = TopShown();
            if (top != null)
                top.OnResume();
        }
    }

    public void DestroyView(string viewName)
    {
        ViewEntry entry;
        if (string.IsNullOrEmpty(viewName) || !mViews.TryGetValue(viewName, out entry))
            return;
        DestroyEntry(entry);
    }

    private void DestroyEntry(ViewEntry entry)
    {
        mViews.Remove(entry.data.viewName);
        mStack.Remove(entry);
        IView view = entry.view;
        entry.view = null;
        if (view == null)
            return;
        // The panel's Lua table goes now: a panel of the same name may open before this one is gone.
        if (view.IsLua && LuaManager.Instance != null)
            LuaManager.Instance.RemoveUITable(entry.data.viewName);
        if (view.InShow)
        {
            view.SetShow(false);
            view.OnHide();
            if (entry.data.layer == GUILayerDepth.GLD_POPUP)
            {
                IView top = TopShown();
                if (top != null)
                    top.OnResume();
            }
        }
        Destroy(view.gameObject);
    }

    internal void OnViewDestroyed(IView view)
    {
        for (int i = 0; i < mStack.Count; i++)
        {
            if (mStack[i].view == view)
            {
                ViewEntry entry = mStack[i];
                mStack.RemoveAt(i);
                mViews.Remove(entry.data.viewName);
                if (view.IsLua && LuaManager.Instance != null)
                    LuaManager.Instance.RemoveUITable(entry.data.viewName);
                return;
            }
        }
    }

    /// <summary>
    /// Every panel except those of the top layer.
    /// </summary>
    public void DestroyAllView()
    {
        DestroyWhere(e => e.data.layer != GUILayerDepth.GLD_TOP);
    }

    /// <summary>
    /// Every shown panel except those of the top layer.
    /// </summary>
    public void DestroyAllOpenView()
    {
        DestroyWhere(e => e.data.layer != GUILayerDepth.GLD_TOP && e.view != null && e.view.InShow);
    }

    /// <summary>
    /// The popups close on a scene switch; the scene's fixed panels and the top layer stay.
    /// </summary>
    public void DestroyViewWhenSwitchScene()
    {
        DestroyWhere(e => e.data.layer == GUILayerDepth.GLD_POPUP);
    }

    public void DestroyViewWhenDisConnect()
    {
        DestroyWhere(e => e.data.layer == GUILayerDepth.GLD_POPUP);
    }

    public void DestoryArenaView()
    {
        DestroyWhere(e => e.data.layer == GUILayerDepth.GLD_POPUP);
    }

    /// <summary>
    /// The escape key closes the front popup; false when no popup is shown.
    /// </summary>
    public bool DestroyEscCloseView()
    {
        for (int i = mStack.Count - 1; i >= 0; i--)
        {
            ViewEntry entry = mStack[i];
            if (entry.data.layer == GUILayerDepth.GLD_POPUP && entry.view != null && entry.view.InShow)
            {
                DestroyEntry(entry);
                return true;
            }
        }
        return false;
    }

    private void DestroyWhere(Predicate<ViewEntry> match)
    {
        List<ViewEntry> entries = mStack.FindAll(match);
        for (int i = entries.Count - 1; i >= 0; i--)
            DestroyEntry(entries[i]);
    }

    /// <summary>
    /// Queues a panel to open at the next ShowDelayViews (when the scene has loaded).
    /// </summary>
    public void AddDelayShowView(string viewName)
    {
        if (!string.IsNullOrEmpty(viewName) && !mDelayShowViews.Contains(viewName))
            mDelayShowViews.Add(viewName);
    }

    public void ShowDelayViews()
    {
        List<string> views = new List<string>(mDelayShowViews);
        mDelayShowViews.Clear();
        for (int i = 0; i < views.Count; i++)
            CreateView(views[i]);
    }

    public void ClearDelayShowViews()
    {
        mDelayShowViews.Clear();
    }

    /// <summary>
    /// Moves an open panel off screen (true) or back (false), leaving it open.
    /// </summary>
    public void SetViewPosition(string viewName, bool away)
    {
        ViewEntry entry;
        if (string.IsNullOrEmpty(viewName) || !mViews.TryGetValue(viewName, out entry) || entry.view == null)
            return;
        if (entry.away == away)
            return;
        entry.away = away;
        RectTransform rect = entry.view.transform as RectTransform;
        if (rect != null)
            rect.anchoredPosition += away ? mAwayOffset : -mAwayOffset;
        else
            entry.view.transform.localPosition += away ? (Vector3)mAwayOffset : -(Vector3)mAwayOffset;
    }

    /// <summary>
    /// Brings an open panel back on screen and to the front (true), or moves it off screen.
    /// </summary>
    public void ShowViewPosition(string viewName, bool show)
    {
        SetViewPosition(viewName, !show);
        ViewEntry entry;
        if (show && mViews.TryGetValue(viewName, out entry) && entry.view != null)
            ShowEntry(entry, true);
    }

    /// <summary>
    /// The shown panels resume (the role they show was made again).
    /// </summary>
    public void ResumeEvent()
    {
        List<IView> views = ShowingView;
        for (int i = 0; i < views.Count; i++)
        {
            if (views[i] != null && views[i].InShow)
                views[i].OnResume();
        }
    }

    /// <summary>
    /// Puts every open panel back to its rest scale.
    /// </summary>
    public void ResetAnimation()
    {
        for (int i = 0; i < mStack.Count; i++)
        {
            if (mStack[i].view != null)
                mStack[i].view.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Loads the prefabs of the scene's fixed panels ahead, so opening them later is quick.
    /// </summary>
    public void PreloadUIView()
    {
        if (IResManager.Instance == null)
            return;
        foreach (string viewName in sFixedViews)
            IResManager.Instance.LoadUIAsset(mPanelPath + viewName, OnPreloaded, null, ".prefab");
    }

    private void OnPreloaded(UnityEngine.Object o, object arg)
    {
    }

    private static GUILayerDepth LayerOf(string viewName)
    {
        if (sTopViews.Contains(viewName))
            return GUILayerDepth.GLD_TOP;
        if (sFixedViews.Contains(viewName))
            return GUILayerDepth.GLD_FIXED;
        return GUILayerDepth.GLD_POPUP;
    }

    private IView TopShown()
    {
        IView top = null;
        for (int i = 0; i < mStack.Count; i++)
        {
            IView view = mStack[i].view;
            if (view != null && view.InShow && (top == null || view.SortOrder >= top.SortOrder))
                top = view;
        }
        return top;
    }

    /// <summary>
    /// Gives each panel its canvas order: the layer's base, plus ten per panel under it in the
    /// same layer; sibling order follows.
    /// </summary>
    private void Reorder()
    {
        int[] counts = new int[3];
        for (int i = 0; i < mStack.Count; i++)
        {
            ViewEntry entry = mStack[i];
            int layer = (int)entry.data.layer;
            int order = (layer + 1) * mLayerStep + counts[layer] * mViewStep;
            counts[layer]++;
            if (entry.view != null)
                entry.view.SetSortOrder(order);
        }
        List<ViewEntry> byOrder = new List<ViewEntry>(mStack);
        byOrder.Sort((a, b) => a.data.layer != b.data.layer ? a.data.layer.CompareTo(b.data.layer) : mStack.IndexOf(a).CompareTo(mStack.IndexOf(b)));
        for (int i = 0; i < byOrder.Count; i++)
        {
            if (byOrder[i].view != null)
                byOrder[i].view.transform.SetAsLastSibling();
        }
    }
}
