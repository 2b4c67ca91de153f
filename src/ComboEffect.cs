/*
 * Shows a combo counter on the main panel. Each "MainPanel_ComboMsg" event raises the count. From
 * the third hit on, the Combo object is shown, the number is restyled and scaled up, and its icon
 * shakes. Every shown hit pushes a deadline four seconds ahead. Once Time.time passes that
 * deadline, Update resets the count and hides the object; Update also eases the number's scale
 * back to 1 each frame. A "HideControlByScene" event carrying 1 forces the same reset, while
 * "SwitchScene" only hides the object.
 */
using UnityEngine.UI;
using UnityEngine;

public class ComboEffect : MonoBehaviour
{
    bool mComboVisable = false;
    int mComboNum = 0;
    /// <summary>
    /// Deadline in Time.time seconds; only a value above zero counts as a running timer, and the
    /// reset puts it back to 0.
    /// </summary>
    float mComboEndTime = 0;//小于零为未开始计时

    Image mComboIma;

    Image mComboImgIma;
    CustomImageNumber mComboNumCus;
    Transform mImageNumTrans;

    /// <summary>
    /// Current uniform scale of the number: UpdateCombo sets it to 3 and Update lowers it by 25 per
    /// second down to 1.
    /// </summary>
    float mScale = 1f;
    Vector3 mVec = Vector3.one;
    /// <summary>
    /// Rest position of the icon, captured in Start so that every shake begins from the same spot.
    /// </summary>
    Vector3 mCombocharPos = Vector3.zero;

    // Use this for initialization
    void Start()
    {
        ClientEventManager.Instance.AddEventListener("HideControlByScene", OnHideControl);
        ClientEventManager.Instance.AddEventListener("SwitchScene", OnSwitchScene);
        ClientEventManager.Instance.AddEventListener("MainPanel_ComboMsg", AddCombo);

        mComboIma = transform.Find("Combo").GetComponent<Image>();

        mComboImgIma = transform.Find("Combo/ComboImg").GetComponent<Image>();
        mComboNumCus = transform.Find("Combo/ComboNum").GetComponent<CustomImageNumber>();
        mImageNumTrans = mComboNumCus.transform;
        mCombocharPos = mComboImgIma.rectTransform.anchoredPosition;
    }

    private void Update()
    {
        // Both checks are needed, because the idle value 0 is always below Time.time and would
        // otherwise trigger a reset every frame.
        if (mComboEndTime < Time.time && mComboEndTime > 0)
        {
            OnTimerCallBack();
        }

        if (mScale > 1f)
        {
            // Starting from 3, the number is back to 1 after (3 − 1) / 25 = 0.08 seconds; the
            // clamp below stops the last step from going under 1.
            mScale -= Time.deltaTime * 25f;
        }
        if (mScale < 1f)
        {
            mScale = 1f;
        }

        mVec.x = mVec.y = mVec.z = mScale;
        mImageNumTrans.localScale = mVec;
    }

    /// <summary>
    /// (主动触发)连击信息
    /// </summary>
    void AddCombo(object obj)
    {
        mComboNum++;

        ShowCombo();
    }

    void OnShowCombo()
    {
        ShowCombo();
    }

    /// <summary>
    /// 显示逻辑
    /// </summary>
    void ShowCombo()
    {
        // At one or two hits the count is kept but nothing is shown; the third hit opens the
        // object and starts the timer.
        if (mComboNum >= 3)//至少3连击才显示
        {
            if (!mComboVisable)
            {
                mComboVisable = true;

                mComboIma.gameObject.SetActive(true);
            }
            UpdateCombo();
            mComboEndTime = Time.time + 4;//更新为递进后的结束时间 
        }
    }

    void UpdateCombo()
    {
        // Style bands: counts 3–10 use style 0, 11–20 use style 1, and 21 and above use style 2.
        if (mComboNum < 11)
        {
            mComboNumCus.StyleIndex = 0;
        }
        else if (mComboNum < 21)
        {
            mComboNumCus.StyleIndex = 1;
        }
        else
        {
            mComboNumCus.StyleIndex = 2;
        }
        mComboNumCus.SetNumber(mComboNum);

        // Killing a shake midway can leave the icon offset, so its rest position is restored
        // before the next shake starts.
        TweenManager.Instance.DoKill(mComboImgIma.rectTransform);
        mComboImgIma.rectTransform.anchoredPosition = mCombocharPos;
        TweenManager.Instance.DOShakePosition(mComboImgIma.rectTransform, 0.5f, 5, 10, 90, false, true);

        mScale = 3f;
        mImageNumTrans.localScale = new Vector3(mScale, mScale, mScale);

    }

    void OnTimerCallBack()
    {
        mComboEndTime = 0;
        mComboVisable = false;
        mComboNum = 0;

        if (mComboIma.gameObject.activeSelf)
            mComboIma.gameObject.SetActive(false);
    }

    void OnHideControl(object obj)
    {
        // The payload must be a boxed int; any other type makes this cast throw.
        int mNum = (int)obj;

        if (mNum == 1)
        {
            OnTimerCallBack();
        }
    }

    void OnSwitchScene(object obj)
    {
        // Only hides the object; the count and deadline are kept, so a running timer still resets
        // them later in Update.
        if (mComboIma.gameObject.activeSelf)
            mComboIma.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        ClientEventManager.Instance.RemoveEventListener("HideControlByScene", OnHideControl);
        ClientEventManager.Instance.RemoveEventListener("SwitchScene", OnSwitchScene);
        ClientEventManager.Instance.RemoveEventListener("MainPanel_ComboMsg", AddCombo);

        mComboIma = null;

        mComboImgIma = null;
        mComboNumCus = null;
        mImageNumTrans = null;
    }
}
