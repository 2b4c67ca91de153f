/*
 * Hides a UI panel on the UniqueClearScreen event and shows it again on UniqueRestoreScreen. Both
 * toggle the CanvasGroup's alpha, interactivity and raycast blocking, and call
 * GameTools.HideAllUIEffect. Showing is refused while a SerialCGPanel, VideoPlayerPanel or
 * StoryPlotPanel view is open, and a panel that starts while one of those is open begins hidden.
 */
using UnityEngine;

/// <summary>
/// 清屏时隐藏界面，恢复屏幕时重新显示
/// </summary>
[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class PanelHideTween : MonoBehaviour
{
    private CanvasGroup mGroup;
    private RectTransform mRect;
    public bool bPlay = false;
    public bool bReset = false;
    public bool listenerEvent = true;
    private Vector2 mPos;
    public float fadeSpeed = 2f;
    public UnityEngine.Vector2 moveSpeed = new Vector2(10f, 10f);
    private bool bRegistEvent = false;

    public UnityEngine.Vector2 propPos
    {
        set
        {
            mPos = value;
        }
    }

    // Use this for initialization
    void Start()
    {
        // mGroup is set here, before the events are registered, because Play and ResetPanel use it
        // without a null check. A CanvasGroup is added when the object has none.
        mGroup = GetComponent<CanvasGroup>();
        if (mGroup == null)
        {
            mGroup = this.gameObject.AddComponent<CanvasGroup>();
        }
        mRect = GetComponent<RectTransform>();

        mPos = mRect.anchoredPosition;
        AddEvent();
		if (GUIManager.Instance.HasView("SerialCGPanel")
			|| GUIManager.Instance.HasView("VideoPlayerPanel")
			|| GUIManager.Instance.HasView("StoryPlotPanel"))
        {
            Play();
        }
    }

    void OnDestroy()
    {
        RemoveEvent();
    }

    void OnClearScreenPanel(System.Object obj)
    {
        Play();
    }

    public void AddEvent()
    {
        // bRegistEvent stops repeated AddEvent calls from registering the handlers twice; with
        // listenerEvent false, nothing is registered.
        if (listenerEvent && bRegistEvent == false)
        {
            bRegistEvent = true;
            ClientEventManager.Instance.AddEventListener("UniqueClearScreen", new ObjectDelegate(OnClearScreenPanel));
            ClientEventManager.Instance.AddEventListener("UniqueRestoreScreen", new ObjectDelegate(OnRestoreScreenPanel));
        }
    }

    public void RemoveEvent()
    {
        if (listenerEvent && bRegistEvent == true)
        {
            bRegistEvent = false;
            ClientEventManager.Instance.RemoveEventListener("UniqueClearScreen", new ObjectDelegate(OnClearScreenPanel));
            ClientEventManager.Instance.RemoveEventListener("UniqueRestoreScreen", new ObjectDelegate(OnRestoreScreenPanel));
        }
    }

    void OnRestoreScreenPanel(System.Object obj)
    {
        ResetPanel();
    }

    /// <summary>
    /// 设置面板播放动画
    /// </summary>
    public void Play()
    {
        mGroup.interactable = false;
        mGroup.blocksRaycasts = false;
        GameTools.HideAllUIEffect(mRect, false);
        mGroup.alpha = 0;
    }

    /// <summary>
    /// 重置面板位置等信息
    /// </summary>
    public void ResetPanel()
    {
		if (GUIManager.Instance.HasView("SerialCGPanel")
		   || GUIManager.Instance.HasView("VideoPlayerPanel")
		   || GUIManager.Instance.HasView("StoryPlotPanel"))
        {
            // The panel stays hidden while one of the three views is open; a later restore event
            // can still show it.
            return;
        }
        mGroup.alpha = 1f;
        mGroup.interactable = true;
        mGroup.blocksRaycasts = true;
        GameTools.HideAllUIEffect(mRect, true);
    }
}
