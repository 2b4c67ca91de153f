/*
 * Runs a Lua controller script named after the GameObject plus "Ctrl" in a table private to this
 * cell, and forwards Unity lifecycle events to whichever Lua functions the script defines. Awake
 * registers the script and then calls Initialize, so every callback is already fetched when mStart
 * fires. Each callback is optional, and a null delegate is skipped. Update also reports a click
 * count of 1 or 2 once mInterval seconds have passed since mDownTime. Width and Height use
 * Lua-provided sizes when the script supplies them, and the RectTransform otherwise.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class CellRenderer : MonoBehaviour
{
    protected LuaTable mScript;
    /// <summary>
    /// When false, RegLua returns at once, so every Lua hook stays null and only the RectTransform
    /// paths work.
    /// </summary>
    protected bool mUseLua = true;
    protected bool mSelected;
    protected RectTransform mRect;
    protected Action mStart;
    protected Action mUpdate;
    protected Action mDestory;
    protected Action<bool> mSelect;
    protected Action mEnable;
    protected Action mDisable;
    protected Action<int> mClickCount;

    private System.Func<float> mGetWidth;
    private System.Func<float> mGetHeight;

    /// <summary>
    /// Seconds that must pass after mDownTime before Update reports mDownCount through mClickCount.
    /// </summary>
    protected float mInterval = 0.4f;
    protected float mDownTime;
    protected int mDownCount;

    [Hotfix]
    void Awake()
    {
        //这儿进入lua去搞
        RegLua();
        Initialize();
    }

    [Hotfix]
    protected virtual void SubClassReg()
    {
    }

    [Hotfix]
    protected virtual void SubClassUnReg()
    {
    }

    [Hotfix]
    void RegLua()
    {
        if (!mUseLua)
            return;

        //脚本路径统一
        this.gameObject.name = this.gameObject.name.Replace("(Clone)", String.Empty);

        string s = GameTools.StringBuilder(this.gameObject.name, "Ctrl");
        string script = LuaManager.Instance.GetUILua(s);



        // The metatable's __index is the Lua global table, so the script can read globals while
        // its own top-level assignments land in this table.
        this.mScript = LuaManager.Instance.Lua.NewTable();
        LuaTable meta = LuaManager.Instance.Lua.NewTable();
        meta.Set("__index", LuaManager.Instance.Lua.Global);
        this.mScript.SetMetaTable(meta);
        meta.Dispose();
        // Compiled chunks are cached by name in LuaManager, so the source loads once, but each
        // instance runs the chunk again in its own table.
        LuaFunction func = LuaManager.Instance.GetLuaFunction(s);
        if (func == null)
        {
            func = LuaManager.Instance.Lua.LoadString(script, s);
            LuaManager.Instance.AddLuaFunction(s, func);
        }
        if (func != null)
        {
            LuaManager.Instance.Setfenv(func, this.mScript);

            func.Call();
        }

        //各个回调
        this.mScript.Set("self", this);
        this.mScript.Get("start", out this.mStart);
        this.mScript.Get("update", out this.mUpdate);
        this.mScript.Get("ondestroy", out this.mDestory);
        this.mScript.Get("onselect", out this.mSelect);
        this.mScript.Get("onenable", out this.mEnable);
        this.mScript.Get("ondisable", out this.mDisable);
        this.mScript.Get("clickcount", out this.mClickCount);

        this.mScript.Get("cellwidth", out this.mGetWidth);
        this.mScript.Get("cellheight", out this.mGetHeight);

        // Runs last so subclasses can read extra callbacks from the filled table.
        this.SubClassReg();
    }

    [Hotfix]
    void UnRegLua()
    {
        // mDestory is cleared right after this call, so the Release call in OnDestroy finds it
        // null and does not run it a second time.
        if (this.mDestory != null)
            this.mDestory();
        this.mStart = null;
        this.mUpdate = null;
        this.mDestory = null;
        this.mSelect = null;
        this.mGetWidth = null;
        this.mGetHeight = null;
        SubClassUnReg();

        // Disposed after SubClassUnReg so subclasses unregister while the table still exists.
        if (this.mScript != null)
        {
            this.mScript.Dispose();
            this.mScript = null;
        }
    }

    [Hotfix]
    protected virtual void Initialize()
    {
        this.mRect = this.GetComponent<RectTransform>();
        // Fires from Awake rather than Unity's Start, and subclasses that override Initialize
        // without calling base never invoke it.
        if (this.mStart != null)
            this.mStart();
    }

    [Hotfix]
    void OnDestroy()
    {
        this.UnRegLua();
        this.Release();
        this.mRect = null;
    }

    [Hotfix]
    protected virtual void OnEnable()
    {
        if (this.mEnable != null)
            this.mEnable();
    }

    [Hotfix]
    protected virtual void OnDisable()
    {
        if (this.mDisable != null)
            this.mDisable();
    }

    [Hotfix]
    protected virtual void Release()
    {
        if (this.mDestory != null)
            this.mDestory();
    }

    [Hotfix]
    public bool Select
    {
        get
        {
            return this.mSelected;
        }
        set
        {
            this.mSelected = value;
            // Lua is notified on every assignment, even when the value is unchanged.
            if (this.mSelect != null)
            {
                this.mSelect(this.mSelected);
            }
        }
    }

    [Hotfix]
    void Update()
    {
        if (this.mUpdate != null)
        {
            this.mUpdate();
        }

        if (this.mClickCount == null)
            return;
        // A zero in either field means no press is pending.
        if (this.mDownTime == 0 || this.mDownCount == 0)
            return;
        // After the pause, a count of 2 or more is reported as 2, e.g. three quick presses still
        // give 2; mDownCount is zeroed first, so the check above stops a repeat report.
        if (Time.time - this.mDownTime > mInterval)
        {
            if (mDownCount >= 2)
            {
                mDownCount = 0;
                this.mClickCount(2);
            }
            else
            {
                mDownCount = 0;
                this.mClickCount(1);
            }
        }
    }

    [Hotfix]
    public float Width()
    {
        // A Lua cellwidth function overrides the layout width; without one, mRect must already be
        // set by Initialize.
        if (this.mGetWidth != null)
            return this.mGetWidth();
        else
            return this.mRect.sizeDelta.x;
    }

    [Hotfix]
    public float Height()
    {
        if (this.mGetHeight != null)
            return this.mGetHeight();
        else
            return this.mRect.sizeDelta.y;
    }

    [Hotfix]
    public RectTransform Rect
    {
        get
        {
            return this.mRect;
        }
    }
}
