/*
 * Drives per-skill cooldown overlays on a joystick panel, plus a short-lived hit effect. CDAdepter
 * wraps a RectTransform with CDImage1, CDImage2 and CDNum children. SetCD stores the times and
 * picks an overlay image from the skill's joystick index. OnUpdate then advances the clock each
 * frame, shrinking the radial fill and showing the whole seconds left. When time runs out, or
 * ClearCD or StopCD is called, it hides the visuals, ends through Recovery and hands itself back
 * to the panel. CDEffectTimer separately switches its GameObject off two unscaled seconds after
 * each enable.
 */
using UnityEngine;
using UnityEngine.UI;



[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class CDAdepter
{
    public delegate void CoolCDEnd(long skillId);
    private JoyStickPanel mJoy;
    private RectTransform mRect;
    private Image mCDImage1;
    private Image mCDImage2;
    private Image mImageObj;
    private CustomImageNumber mImageNum;
    public CoolCDEnd OnCoolCDEnd;
    private float currentTime;
    private float endTime;
    private float cdAllTime;
    public bool InCD { get; set; }

    public bool IsAllCD { get; set; }

    private long mSkillId;
    private int mSkillIndex;
    public CDAdepter(JoyStickPanel joy,RectTransform rect,long skillId)
    {

        mJoy = joy;
        mRect = rect;
        mSkillId = skillId;

        // The three named children must exist under rect, since GetComponent is called directly on
        // each Find result.
        mCDImage1 = rect.Find("CDImage1").GetComponent<Image>();
        mCDImage2 = rect.Find("CDImage2").GetComponent<Image>();
        mImageNum = rect.Find("CDNum").GetComponent<CustomImageNumber>();
        mImageNum.gameObject.SetActive(false);
    }

    void ResetCDImage()
    {
        // The index is read again on every SetCD because the skill's slot on the panel can change
        // between cooldowns.
        mSkillIndex = mJoy.GetIndexBySkillId(mSkillId);
        // Indices 0–3 and 12 keep CDImage1 at whatever size an earlier call left it. Any index
        // matching no branch, such as -1, leaves mImageObj unchanged, and while it is null
        // UpdateCD returns at once.
        if (mSkillIndex >= 0 && mSkillIndex <= 3 || mSkillIndex == 12)
        {
            mCDImage1.gameObject.SetActive(true);
            mCDImage2.gameObject.SetActive(false);
            mImageObj = mCDImage1;
        }
        //WJ ICON
        else if (mSkillIndex >= 4 && mSkillIndex <= 5)
        {
            mCDImage1.gameObject.SetActive(true);
            mCDImage2.gameObject.SetActive(false);
            mImageObj = mCDImage1;
            mCDImage1.GetComponent<RectTransform>().sizeDelta = new Vector2(78, 78);
        }
        else if (mSkillIndex >= 6 && mSkillIndex <= 7)
        {
            mCDImage1.gameObject.SetActive(true);
            mCDImage2.gameObject.SetActive(false);
            mImageObj = mCDImage1;
            mCDImage1.GetComponent<RectTransform>().sizeDelta = new Vector2(62, 62);
        }
        else if (mSkillIndex >= 8 && mSkillIndex <= 9)
        {
            mCDImage1.gameObject.SetActive(true);
            mCDImage2.gameObject.SetActive(false);
            mImageObj = mCDImage1;
            mCDImage1.GetComponent<RectTransform>().sizeDelta = new Vector2(69, 69);
        }
        //起跳
        else if (mSkillIndex == 10)
        {
            mCDImage1.gameObject.SetActive(true);
            mCDImage2.gameObject.SetActive(false);
            mImageObj = mCDImage1;
            mCDImage1.GetComponent<RectTransform>().sizeDelta = new Vector2(85, 85);
        }
        //奔跑 冲刺
        else if (mSkillIndex == 11)
        {
            mCDImage1.gameObject.SetActive(false);
            mCDImage2.gameObject.SetActive(true);
            mImageObj = mCDImage2;
            mCDImage1.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
        }

        // The overlay starts hidden and UpdateCD shows it on the first frame that is still inside
        // the cooldown.
        if (mImageObj != null)
        {
            mImageObj.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The times are in seconds, the unit of Time.deltaTime, and _cdAllTime is the full duration
    /// used as the fill denominator.
    /// </summary>
    public void SetCD(float _currentTime, float _endTime, float _cdAllTime = 10f)
    {
        if (_currentTime == _endTime)
        {
            //表示在进来cd完成
            _endTime = _currentTime;  
        }
        cdAllTime = _cdAllTime;
        currentTime = _currentTime;
        endTime = _endTime;
        InCD = true;

        ResetCDImage();
    }

    public void Recovery()
    {
        InCD = false;
        mJoy.Recovery(this);
        return;
    }
    public void SetParent(RectTransform parent)
    {
        if (mRect == null)
        {
            return;
        }
        mRect.SetParent(parent,false);
        mRect.anchoredPosition = Vector2.zero;
        mRect.localScale = Vector3.one;
    }

    public void OnUpdate()
    {
        if (!InCD)
        {
            return;
        }

        if (mJoy != null && !mJoy.mSkillIds.ContainsValue(mSkillId)) {
            // These two ids are kept in cooldown even when the joystick no longer maps them; any
            // other id leaves the pool and skips UpdateCD.
            if (mSkillId != 9999998L && mSkillId != 9999999L) {
                Recovery();
                return;
            }
        }
        UpdateCD();
    }
    
    public long SkillId
    {
        get { return mSkillId; }
    }

    public int SkillIndex
    {
        get { return mSkillIndex; }
    }

    /// <summary>
    /// Unlike ClearCD, this ends the cooldown without hiding the overlay or number and without
    /// raising OnCoolCDEnd.
    /// </summary>
    public void StopCD()
    {
        IsAllCD = false;
        InCD = false;
        Recovery();
    }

    /// <summary>
    /// Ends the cooldown at once, whatever time is left, and still raises OnCoolCDEnd before
    /// returning to the pool.
    /// </summary>
    public void ClearCD()
    {
        currentTime = 0;
        endTime = 0;
        InCD = false;
        //当cd结束的时候重置成满的状态（防止技能恢复时间切换cd时间显示异常的情况）
        if (mImageObj!=null)
        {
            mImageObj.gameObject.SetActive(false);  
        }
        IsAllCD = false;
        if (mImageNum != null)
        {
            mImageNum.gameObject.SetActive(false);
        }
        
        if (OnCoolCDEnd!=null)
        {
            OnCoolCDEnd(mSkillId);
        }
        Recovery();
    }

    void UpdateCD()
    {
        if (mImageObj == null)
            return;

        // Time.deltaTime follows Time.timeScale, so a paused game also pauses skill cooldowns,
        // unlike CDEffectTimer's unscaled clock.
        currentTime = currentTime + Time.deltaTime;

        // The comparison is strict, so a frame landing exactly on endTime still draws an empty
        // fill and the number 0.
        if (currentTime > endTime)
        {
            InCD = false;
            mImageObj.gameObject.SetActive(false);
            IsAllCD = false;
            if (mImageNum != null)
            {
                mImageNum.gameObject.SetActive(false);
            }

            if (OnCoolCDEnd!=null)
            {
                OnCoolCDEnd(mSkillId);
            }
            Recovery();
        }
        else
        {
            if (!mImageObj.gameObject.activeSelf)
            {
                mImageObj.gameObject.SetActive(true);  
            }

            InCD = true;
            // Example: currentTime 3, endTime 8 and cdAllTime 10 give a fill of 0.5, so half the
            // icon stays covered.
            mImageObj.fillAmount = (float)(endTime - currentTime) / cdAllTime;

            if (mImageNum != null)
            {
                if (!mImageNum.gameObject.activeSelf)
                {
                    mImageNum.gameObject.SetActive(true);
                }
                // Rounding up keeps the last partial second visible, so 4.2 seconds left shows as
                // 5 and 0.3 shows as 1.
                int number = (int)Mathf.Ceil(endTime - currentTime);
                mImageNum.SetNumber(number);
            }
        }
    }
}
/// <summary>
/// 命中时的特效，2秒钟之后直接消失（不然容易飞出屏幕外）
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class CDEffectTimer : MonoBehaviour {


    /// <summary>
    /// The end time is on the unscaled clock, so the two-second life holds even when timeScale is
    /// 0.
    /// </summary>
    private float mEndTime;
    void OnEnable()
    {
        // 有副作用，alpha重置之后会导致原地加一个颜色,2秒钟这个特效全部之间消失(因为ui项目特殊，特效全程必须用时间而不是帧，否则时间长度不准)
        mEndTime = Time.unscaledTime + 2f;
    }
    
    /// <summary>
    /// Once switched off, Update stops running, and the next activation sets a fresh deadline
    /// through OnEnable.
    /// </summary>
    void Update()
    {
        if (Time.unscaledTime > mEndTime)
        {
            this.gameObject.SetActive(false);
        }
    }
}
