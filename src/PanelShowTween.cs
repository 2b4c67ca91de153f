/*
 * Fades a UI panel in through its CanvasGroup while sliding it away from its starting anchored
 * position, both driven by unscaled time so the tween runs while timeScale is 0. Play sets bPlay,
 * and each Update adds to alpha and offset until the offset's length reaches moveSpeed's length.
 * Then the panel snaps to its end pose and accepts input. With bDelay it holds that pose for
 * hideDelay before ResetPanel hides it, and with only bReset it resets at once.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class PanelShowTween : MonoBehaviour
{
    private CanvasGroup mGroup;
    private RectTransform mRect;
    private Vector2 mPos;

    public bool bPlay;
    public bool bReset;
    public bool bDelay;

    public float fadeSpeed = 2f;
    public Vector2 moveSpeed = new Vector2(0, 61);
    private Vector2 tempMove = Vector2.zero;

    public Vector2 normal = new Vector2(0, 61);

    public float hideDelay;
    private float delayTime;

    void Awake()
    {
        mGroup = GetComponent<CanvasGroup>();
        if (mGroup == null)
        {
            mGroup = gameObject.AddComponent<CanvasGroup>();
        }

        mRect = GetComponent<RectTransform>();
        // The rest position captured here is the base for every offset and is what ResetPanel
        // returns to.
        mPos = mRect.anchoredPosition;
    }

    public void Play()
    {
        bPlay = true;
    }
    public void ResetPanel()
    {
        mGroup.alpha = 0;
        mGroup.interactable = false;
        mGroup.blocksRaycasts = false;
        bPlay = false;
        mRect.anchoredPosition = mPos;
        tempMove = Vector2.zero;
        delayTime = 0;
    }

    void Update()
    {
        if (bPlay)
        {
            mGroup.alpha += fadeSpeed * Time.unscaledDeltaTime;
            tempMove += normal * Time.unscaledDeltaTime;
            // Only lengths are compared, so the end pose is mPos + moveSpeed whatever direction
            // normal points. With the defaults, 61 units per second reach 61 after about one
            // second.
            if (tempMove.magnitude >= moveSpeed.magnitude)
            {
                if (!bDelay)
                {
                    mRect.anchoredPosition = mPos + moveSpeed;
                    mGroup.alpha = 1;
                    mGroup.interactable = true;
                    mGroup.blocksRaycasts = true;
                    bPlay = false;
                    if (bReset)
                    {
                        ResetPanel();
                    }
                }
                else
                {
                    mRect.anchoredPosition = mPos + moveSpeed;
                    mGroup.alpha = 1;
                    mGroup.interactable = true;
                    mGroup.blocksRaycasts = true;
                    // This wait uses scaled deltaTime, so it does not advance while timeScale is
                    // 0.
                    delayTime += Time.deltaTime;

                    if (delayTime > hideDelay)
                    {
                        bPlay = false;
                        ResetPanel();
                    }
                }
            }
            else
            {
                mRect.anchoredPosition = mPos + tempMove;
            }
        }
    }
}
