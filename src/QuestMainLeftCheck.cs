/*
 * Every tenth frame, shows or hides two effect children of a quest cell and refreshes its
 * countdown text. An effect is shown only while the cell lies inside a vertical window on screen
 * and the panel is visible. Start caches the child transforms, the parent RectTransform, the
 * renderer, the panel view and a localized format. OnEnable clears the cached CanvasGroups and
 * effect transforms so they are found again afterwards. The window test adds the cell's anchored y
 * to its parent's and checks it against a band from 0 down to -250. The static MainLeftHide flag
 * forces both effects off for every instance.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class QuestMainLeftCheck : MonoBehaviour
{
    private RectTransform mSelf;
    private GameObject mBangZhu;
    private RectTransform mBangZhuTrans;
    private RectTransform mParent;
    private Text mTimeText;
    private CustomCellRenderer mRenderer;
    private CanvasGroup[] canvasGroupArr;
    private Transform taskRoundEffectTrans;
    private Transform bangzhuEffect;
    private string deadLineTime;
    private IView panel;
    [Hotfix]
    private void Awake()
    {
    }

    /// <summary>
    /// Static, so setting it once hides the effects on every instance.
    /// </summary>
    public static bool mMainLeftHide = false;

    [Hotfix]
    public QuestMainLeftCheck()
    {
        // Gives deadLineTime a non-null value before Start loads the localized format.
        deadLineTime = string.Empty;
    }

    [Hotfix]
    static public bool MainLeftHide
    {
        get
        {
            return mMainLeftHide;
        }
        set
        {
            mMainLeftHide = value;
        }
    }

    [Hotfix]
    void Start()
    {
        mSelf = this.gameObject.GetComponent<RectTransform>();
        mBangZhu = transform.Find("bangzhu").gameObject;
        mBangZhuTrans = mBangZhu.GetComponent<RectTransform>();
        mParent = this.gameObject.transform.parent.gameObject.GetComponent<RectTransform>();
        mTimeText = transform.Find("Time").GetComponent<Text>();
        mRenderer = this.gameObject.GetComponent<CustomCellRenderer>();
        panel = GUIManager.Instance.GetView("MainLeftPanel");
        deadLineTime = TextData.GetText("UI_Quest_DeadLine");
    }

    [Hotfix]
    void OnEnable()
    {
        // Cleared so the next Update collects the parent CanvasGroups and effect children afresh.
        canvasGroupArr = null;
        if (panel == null)
        {
            panel = GUIManager.Instance.GetView("MainLeftPanel");
        }
        taskRoundEffectTrans = null;
        bangzhuEffect = null;
    }

    [Hotfix]
    void Update()
    {
        // Work runs only on frames divisible by 10, which limits the parent searches and layout
        // checks.
        if (Time.frameCount % 10 != 0)
            return;
        if (this.canvasGroupArr == null)
            this.canvasGroupArr = this.mSelf.transform.GetComponentsInParent<CanvasGroup>();
        bool isPanelHided = false;
        // Any ancestor CanvasGroup with alpha exactly 0 marks the panel as hidden, and the loop
        // checks every group.
        for (int i = 0; i < this.canvasGroupArr.Length; i++)
        {
            CanvasGroup group = this.canvasGroupArr[i];
            if (group.alpha == 0f)
            {
                isPanelHided = true;
            }
        }
        if (mBangZhu.activeSelf)
        {
            if (bangzhuEffect == null)
                bangzhuEffect = mBangZhu.transform.GetChild(0);
            // Half the combined heights of the cell and the bangzhu child, e.g. 100 and 40 give
            // 70.
            float hideOffset = (mSelf.sizeDelta.y + mBangZhuTrans.sizeDelta.y) / 2;
            // Example: cell height 100, offset 70, cell y -30 and parent y 0 give -30-30 = -60
            // (not above 0) and -30-70 = -100 (not below -250), so the effect may show.
            if (mSelf.anchoredPosition.y + mParent.anchoredPosition.y - (mSelf.sizeDelta.y - hideOffset) > 0
                || mSelf.anchoredPosition.y + mParent.anchoredPosition.y - hideOffset < -250)
            {
                if (bangzhuEffect != null && bangzhuEffect.gameObject.activeSelf)
                {
                    bangzhuEffect.gameObject.SetActive(false);
                }
            }
            else
            {
                if (isPanelHided || panel == null || panel.InShow == false || mMainLeftHide || !GameTools.SelfSafeActive(mSelf.gameObject))
                {
                    if (bangzhuEffect != null && bangzhuEffect.gameObject.activeSelf)
                    {
                        bangzhuEffect.gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (bangzhuEffect != null && bangzhuEffect.gameObject.activeSelf == false)
                    {
                        bangzhuEffect.gameObject.SetActive(true);
                    }
                    // The effect gets the panel's sort order plus 2, so it sorts above the panel.
                    int order = panel.SortOrder;
                    GameTools.SetRendererOrderByParent(bangzhuEffect.gameObject, order + 2);
                }
            }
        }
        if (taskRoundEffectTrans == null)
            taskRoundEffectTrans = this.mSelf.Find("RoundEffect");
        if (taskRoundEffectTrans != null)
        {
            // The same window test, but it uses the cell's own top and bottom with no offset.
            if (mSelf.anchoredPosition.y + mParent.anchoredPosition.y > 0
                || mSelf.anchoredPosition.y + mParent.anchoredPosition.y - mSelf.sizeDelta.y < -250
                )
            {
                if (taskRoundEffectTrans.gameObject.activeSelf)
                {
                    taskRoundEffectTrans.gameObject.SetActive(false);
                }
            }
            else
            {
                if (isPanelHided || panel == null || panel.InShow == false || mMainLeftHide || !GameTools.SelfSafeActive(mSelf.gameObject))
                {
                    if (taskRoundEffectTrans.gameObject.activeSelf)
                    {
                        taskRoundEffectTrans.gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (taskRoundEffectTrans.gameObject.activeSelf == false)
                    {
                        taskRoundEffectTrans.gameObject.SetActive(true);
                    }
                }
            }
        }
        // Runs on the same one-in-ten frame schedule as the effects.
        UpdateQuestDeadlineTime();
    }

    [Hotfix]
    void UpdateQuestDeadlineTime()
    {
        // With no data or a non-positive Time there is no deadline, and the text keeps its last
        // value.
        if (mRenderer == null || mRenderer.Data == null)
        {
            return;
        }
        if (mRenderer.Data.Time <= 0)
        {
            return;
        }
        // The gap between the deadline and the server tick count is divided by 1000 before
        // formatting, e.g. 90000 becomes 90; a passed deadline gives a negative value.
        mTimeText.text = string.Format(this.deadLineTime, TimeSyncManager.Instance.CovertLongTimeToHms(
           (mRenderer.Data.Time - TimeSyncManager.Instance.ServerNowTicks()) / 1000));
    }
}
