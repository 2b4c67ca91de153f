/*
 * Drives the resource-server connection screen found under UIRoot by switching between four child
 * nodes: a connecting label, a network-error prompt, a resource-download prompt and a progress
 * bar. Awake finds every node, reads the progress text template and binds the four buttons, so it
 * must run before any Show method is used. The Show methods store caller callbacks, and each click
 * handler hides its prompt before invoking the stored callback. UpdateComplete hides everything,
 * while Unload unbinds the buttons, drops all references and destroys both the screen and this
 * component.
 */
#region 系统命名空间
using System;
using UnityEngine;
using UnityEngine.UI;
#endregion

/// <summary>
/// 连接与更新服务器的界面显示
/// </summary>
[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class ConnectResServerManager : MonoBehaviour
{
    /// <summary>
    /// 当前窗口根节点
    /// </summary>
    private Transform mParentTrans;

    /// <summary>
    /// 网络断开面板节点
    /// </summary>
    private Transform mNetErrorTrans;
    /// <summary>
    /// 网络断开--确认按钮
    /// </summary>
    private GameObject mNetErrorOk;
    /// <summary>
    /// 网络断开--取消按钮
    /// </summary>
    private GameObject mNetErrorCancel;

    /// <summary>
    /// 资源加载节点
    /// </summary>
    private Transform mResLoadTrans;
    /// <summary>
    /// 资源加载节点--内容文本
    /// </summary>
    private Text mResLoadText;
    /// <summary>
    /// 资源加载节点--确认按钮
    /// </summary>
    private GameObject mResLoadOk;
    /// <summary>
    /// 资源加载节点--取消按钮
    /// </summary>
    private GameObject mResLoadCancel;

    /// <summary>
    /// 更新加载节点
    /// </summary>
    private Transform mLoadingTrans;
    /// <summary>
    /// 更新加载节点--更新进度文本
    /// </summary>
    private Text mLoadingText;

    /// <summary>
    /// 连接节点
    /// </summary>
    private GameObject mConnecting;


    /// <summary>
    /// 点击"网络中断"-确认按钮--回调
    /// </summary>
    private ResUpdateDelegate mCbErrorOk;
    /// <summary>
    /// 点击"网络中断"-取消按钮--回调
    /// </summary>
    private ResUpdateDelegate mCbErrorCancel;
    /// <summary>
    /// 点击"资源加载"-确认按钮--回调
    /// </summary>
    private ResUpdateDelegate mCbLoadOk;
    /// <summary>
    /// 点击"资源加载"-取消按钮--回调
    /// </summary>
    private ResUpdateDelegate mCbLoadCancel;

    /// <summary>
    /// 更新进度
    /// </summary>
    private Slider mLoadingSlider;

    /// <summary>
    /// 更新进度文本格式
    /// </summary>
    private string mTxt;

    /// <summary>
    /// Runs before Awake, so mTxt is empty only until Awake replaces it with the label's template.
    /// </summary>
    public ConnectResServerManager()
    {
        mTxt = string.Empty;
    }
    // Use this for initialization
    void Awake()
    {
        // Instance stays null until this line runs, so callers that read it earlier get null.
        _Instance = this;
        // All lookups below are relative to this root, so the scene must contain UIRoot with
        // CanvasExtend/ResConnectInfo beneath it; a missing node makes the following member access
        // throw.
        mParentTrans = GameObject.Find("UIRoot").transform.Find("CanvasExtend/ResConnectInfo");
        mNetErrorTrans = mParentTrans.Find("content/CC/NetError");
        mResLoadTrans = mParentTrans.Find("content/CC/ResLoad");
        mLoadingTrans = mParentTrans.Find("content/CB/Loading");
        mConnecting = mParentTrans.Find("content/CB/ConnectingText").gameObject;

        mNetErrorOk = mNetErrorTrans.Find("OK").gameObject;
        mNetErrorCancel = mNetErrorTrans.Find("Cancel").gameObject;

        mResLoadOk = mResLoadTrans.Find("OK").gameObject;
        mResLoadCancel = mResLoadTrans.Find("Cancel").gameObject;

        mResLoadText = mResLoadTrans.Find("SizeText").GetComponent<Text>();
        mLoadingText = mLoadingTrans.Find("Text").GetComponent<Text>();

        mLoadingSlider = mLoadingTrans.Find("Slider").GetComponent<Slider>();
        // The label's editor text is kept as a composite format string, and it must be read here
        // because ShowUpdating later overwrites the label.
        mTxt = mLoadingText.text;
        // Buttons are bound only after every node field above has been assigned.
        Init();
    }

    /// <summary>
    /// Replaces the static labels of both prompts, the progress bar and the connecting text with
    /// strings looked up by key in GlobalData. It uses nodes found in Awake, so it must run after
    /// Awake. It leaves the SizeText label alone because ShowResLoad uses that text as its format.
    /// </summary>
    public void InitString()
    {
        mResLoadTrans.Find("Title").GetComponent<Text>().text = GlobalData.GetInitString("UI_Load_Title");
        mResLoadTrans.Find("Text1").GetComponent<Text>().text = GlobalData.GetInitString("UI_Load_Text1");
        mResLoadTrans.Find("Text2").GetComponent<Text>().text = GlobalData.GetInitString("UI_Load_Text2");
        mResLoadTrans.Find("Text3").GetComponent<Text>().text = GlobalData.GetInitString("UI_Load_Text3");
        mResLoadCancel.transform.Find("Text").GetComponent<Text>().text = GlobalData.GetInitString("UI_Load_Cancel");
        mResLoadOk.transform.Find("Text").GetComponent<Text>().text = GlobalData.GetInitString("UI_Load_OK");
        mNetErrorTrans.Find("Title").GetComponent<Text>().text = GlobalData.GetInitString("UI_Error_Title");
        mNetErrorTrans.Find("Text1").GetComponent<Text>().text = GlobalData.GetInitString("UI_Error_Text1");
        mNetErrorTrans.Find("Text2").GetComponent<Text>().text = GlobalData.GetInitString("UI_Error_Text2");
        mNetErrorCancel.transform.Find("Text").GetComponent<Text>().text = GlobalData.GetInitString("UI_Error_Cancel");
        mNetErrorOk.transform.Find("Text").GetComponent<Text>().text = GlobalData.GetInitString("UI_Error_OK");
        mLoadingTrans.Find("Text1").GetComponent<Text>().text = GlobalData.GetInitString("UI_Loading_Text1");
        mConnecting.transform.Find("Text").GetComponent<Text>().text = GlobalData.GetInitString("UI_Connecting_Text");
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void Init()
    {
        // Each handler is set with plain assignment rather than +=, so binding again replaces the
        // handler instead of adding a second one.
        UGUIEventListener.Get(mNetErrorOk).onClick = this.OnClickNetErrorOk;
        UGUIEventListener.Get(mNetErrorCancel).onClick = this.OnClickNetErrorCancel;
        UGUIEventListener.Get(mResLoadOk).onClick = this.OnClickResLoadOk;
        UGUIEventListener.Get(mResLoadCancel).onClick = this.OnClickResLoadCancel;
    }

    /// <summary>
    /// 点击"网络中断"-确认按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnClickNetErrorOk(GameObject go)
    {
        // The prompt is hidden before the callback runs, so a callback that calls ShowNetError
        // again leaves the prompt visible. With a null callback the click only closes the prompt.
        mNetErrorTrans.gameObject.SetActive(false);
        if (mCbErrorOk != null)
            mCbErrorOk();
    }
    /// <summary>
    /// 点击"网络中断"-取消按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnClickNetErrorCancel(GameObject go)
    {
        // Follows the same order as the OK handler, so with no cancel callback the click only
        // closes the prompt.
        mNetErrorTrans.gameObject.SetActive(false);
        if (mCbErrorCancel != null)
            mCbErrorCancel();
    }
    /// <summary>
    /// 点击"资源加载"-确认按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnClickResLoadOk(GameObject go)
    {
        // Hiding the download prompt first lets the OK callback move straight on to ShowUpdating
        // or another Show call without the prompt coming back.
        mResLoadTrans.gameObject.SetActive(false);
        if (mCbLoadOk != null)
            mCbLoadOk();
    }
    /// <summary>
    /// 点击"资源加载"-取消按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnClickResLoadCancel(GameObject go)
    {
        // With no cancel callback the click only closes the download prompt.
        mResLoadTrans.gameObject.SetActive(false);
        if (mCbLoadCancel != null)
            mCbLoadCancel();
    }

    /// <summary>
    /// 显示连接
    /// </summary>
    public void ShowConnecting()
    {
        // Only child nodes are switched here; the root keeps its current active state, whereas
        // ShowNetError and ShowResLoad activate it.
        mConnecting.SetActive(true);
        mNetErrorTrans.gameObject.SetActive(false);
        mResLoadTrans.gameObject.SetActive(false);
        mLoadingTrans.gameObject.SetActive(false);
    }

    /// <summary>
    /// 显示网络中断
    /// </summary>
    /// <param name="cbNetErrorOk"></param>确认按钮--回调函数
    /// <param name="cbNetErrorCancel"></param>取消按钮--回调函数
    public void ShowNetError(ResUpdateDelegate cbNetErrorOk,ResUpdateDelegate cbNetErrorCancel)
    {
        // The root may have been hidden by UpdateComplete, so it is reactivated before the prompt
        // is shown.
        if (!mParentTrans.gameObject.activeSelf)
            mParentTrans.gameObject.SetActive(true);
        // These replace any callbacks from an earlier call, and passing null makes the matching
        // button only close the prompt.
        mCbErrorOk = cbNetErrorOk;
        mCbErrorCancel = cbNetErrorCancel;
        // Only the error prompt is left visible among the children.
        mNetErrorTrans.gameObject.SetActive(true);
        mResLoadTrans.gameObject.SetActive(false);
        mLoadingTrans.gameObject.SetActive(false);
        mConnecting.SetActive(false);
    }

    /// <summary>
    /// 显示更新加载
    /// </summary>
    public void ShowLoading()
    {
        // Only the progress node is activated; the other panels and the root keep their current
        // state.
        mLoadingTrans.gameObject.SetActive(true);
    }

    /// <summary>
    /// 显示资源加载
    /// </summary>
    /// <param name="size"></param>加载资源大小
    /// <param name="cbLoadOk"></param>确认按钮--回调函数
    /// <param name="cbLoadCancel"></param>取消按钮--回调函数
    public void ShowResLoad(string size, ResUpdateDelegate cbLoadOk, ResUpdateDelegate cbLoadCancel)
    {
        if (!mParentTrans.gameObject.activeSelf)
            mParentTrans.gameObject.SetActive(true);

        // These replace any earlier download callbacks, and passing null makes the matching button
        // only close the prompt.
        mCbLoadOk = cbLoadOk;
        mCbLoadCancel = cbLoadCancel;
        mNetErrorTrans.gameObject.SetActive(false);
        mResLoadTrans.gameObject.SetActive(true);
        // The progress bar is shown together with the download prompt, while ShowUpdating hides
        // the prompt once progress starts.
        mLoadingTrans.gameObject.SetActive(true);
        mConnecting.SetActive(false);

        // The label's current text is used as the format, with size filling placeholder {0}. For
        // example, a template containing {0} and a size of "12.5MB" shows 12.5MB in that spot.
        string str = mResLoadText.text;
        string value = string.Format(str, size);
        mResLoadText.text = value;
    }

    /// <summary>
    /// 显示更新提示框
    /// </summary>
    /// <param name="updateSize"></param>
    /// <param name="totalSize"></param>
    public void ShowUpdating(float updateSize, float totalSize)
    {
        // Each SetActive call is guarded so that only nodes whose state differs are toggled, which
        // leaves the progress panel as the only visible one after every call.
        if (mNetErrorTrans.gameObject.activeSelf)
            mNetErrorTrans.gameObject.SetActive(false);

        if (mResLoadTrans.gameObject.activeSelf)
            mResLoadTrans.gameObject.SetActive(false);

        if (mConnecting.activeSelf)
            mConnecting.SetActive(false);

        if (!mLoadingTrans.gameObject.activeSelf)
            mLoadingTrans.gameObject.SetActive(true);

        if(!mLoadingText.gameObject.activeSelf)
            mLoadingText.gameObject.SetActive(true);

        // Gives the slider's progress fraction; for 2.5 of 10 the value is 0.25. With a totalSize
        // of 0, float division yields infinity or NaN instead of throwing.
        float value = updateSize / totalSize;
        mLoadingSlider.value = value;
        // Both sizes are rounded to two decimals with Math.Round's default round-half-to-even rule
        // before they fill placeholders {0} and {1} of the template captured in Awake. For
        // example, 3.14159 becomes 3.14.
        double updateSizeAccuracy = System.Math.Round(updateSize, 2);
        double totalSizeAccuracy = System.Math.Round(totalSize, 2);
        string str = string.Format(mTxt, updateSizeAccuracy, totalSizeAccuracy);
        mLoadingText.text = str;
    }

    /// <summary>
    /// 更新完成
    /// </summary>
    public void UpdateComplete()
    {
        // Hides the whole screen and then resets every child, so the next Show call starts with no
        // panel left over from this session.
        if (mParentTrans.gameObject.activeSelf)
            mParentTrans.gameObject.SetActive(false);

        mNetErrorTrans.gameObject.SetActive(false);
        mResLoadTrans.gameObject.SetActive(false);
        mLoadingTrans.gameObject.SetActive(false);
        mConnecting.SetActive(false);
    }
    /// <summary>
    /// 静态实例
    /// </summary>
    private static ConnectResServerManager _Instance = null;
    /// <summary>
    /// No instance is created on demand; this returns whichever component last ran Awake, or null.
    /// </summary>
    public static ConnectResServerManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    /// <summary>
    /// 清理内存
    /// </summary>
    public void Unload()
    {
        // Listeners are cleared before their references are dropped, and the null checks make a
        // second call skip this part.
        if (mNetErrorOk != null)
        {
            UGUIEventListener.Get(mNetErrorOk).onClick = null;
            mNetErrorOk = null;
        }

        if (mNetErrorCancel != null)
        {
            UGUIEventListener.Get(mNetErrorCancel).onClick = null;
            mNetErrorCancel = null;
        }

        if (mResLoadOk != null)
        {
            UGUIEventListener.Get(mResLoadOk).onClick = null;
            mResLoadOk = null;
        }

        if (mResLoadCancel != null)
        {
            UGUIEventListener.Get(mResLoadCancel).onClick = null;
            mResLoadCancel = null;
        }

        // Once these are cleared, every Show method and InitString would dereference null, so
        // Unload ends this component's use.
        this.mNetErrorTrans = null;
        this.mResLoadTrans = null;
        this.mResLoadText = null;
        this.mLoadingTrans = null;
        this.mLoadingText = null;
        this.mConnecting = null;

        mCbErrorOk = null;
        mCbErrorCancel = null;
        mCbLoadOk = null;
        mCbLoadCancel = null;

        this.mLoadingSlider = null;

        if (mParentTrans != null)
        {
            // Destroy takes effect at the end of the frame, whereas DestroyImmediate removes this
            // component at once.
            UnityEngine.Object.Destroy(mParentTrans.gameObject);
            mParentTrans = null;
        }
        UnityEngine.Object.DestroyImmediate(this);
    }
    
}
