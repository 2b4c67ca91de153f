/*
 * Builds a floating combat number or label out of pooled sprite images and animates it from the
 * screen position of a tracked world transform. Callers set the animation type, fill the sprites
 * with SetNumber or SetTextImage, then call SetPosition. SetPosition builds the animations, starts
 * them, places the root rect and may hand the object to one of HUDManager's queues. Update
 * advances the animations each frame. Reading Running releases everything back to HUDManager once
 * no animation is still running.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using XLua;

[LuaCallCSharp][Hotfix]
public class HUDImageNumber : MonoBehaviour
{

    /// <summary>
    /// Chooses which animation set SetAnimation builds. CRITICAL and RECOVERY_CRITICAL share one
    /// set, and so do PLAYER_INFO and ENEMY_INFO.
    /// </summary>
    public enum HUD_ANIMATION_TYPE
    {
        CRITICAL,//暴击
        RECOVERY_CRITICAL,//治疗暴击
        PLAYER_HURT,//主角受伤
        ENEMY_HURT,//敌人受伤
        RECOVERY,//治疗
        ENEMY_INFO,//敌人信息通知
        PLAYER_INFO,//玩家信息通知
    }

    /// <summary>
    /// Chooses the sprite name prefix in SetNumber and whether a minus or plus sign is put in front
    /// of the digits; the two MP types share a prefix.
    /// </summary>
    public enum HUD_NUM_TYPE
    {
        CRITICAL,//暴击
        RECOVERY_CRITICAL,//治疗暴击
        PLAYER_HURT,//主角受伤
        ENEMY_HURT,//敌人受伤
        RECOVERY,//治疗
        PLAYER_MPHURT,
        PLAYER_MPRECOVERY,
    }



    [LuaCallCSharp][Hotfix(HotfixFlag.Stateless)]
    public class ImageNumItem
    {
        public RectTransform rect;
        public Image image;
    }

    /// <summary>
    /// Root rect: every sprite is parented to it, its sizeDelta is the total size, and it is passed
    /// to every animation.
    /// </summary>
    RectTransform mRT;
    CanvasGroup mGroup;
    /// <summary>
    /// Formatted text from the last SetNumber call, one sprite per character.
    /// </summary>
    string mTempStr;
    /// <summary>
    /// World transform being followed; while it is null, WorldToSceenPos returns the zero vector.
    /// </summary>
    Transform targetPos;
    /// <summary>
    /// Set by SetPosition and cleared inside the Running getter, which then calls Release.
    /// </summary>
    bool running = false;
    HUD_ANIMATION_TYPE mAnimation= HUD_ANIMATION_TYPE.ENEMY_HURT;//default value

    /// <summary>
    /// Sprites in left-to-right order. SetNumber and SetTextImage index it from 0, so they expect
    /// it to be empty on entry; Release empties it.
    /// </summary>
    List<ImageNumItem> mNumbers = new List<ImageNumItem>();
    List<HUDAnimBase> anims = new List<HUDAnimBase>();
    public int mValue;
    public bool mSwitchTimer = true;
    public string mTimerID;
    /// <summary>
    /// Screen-space shift set by SetAnimation for PLAYER_HURT and RECOVERY and added whenever the
    /// root is placed.
    /// </summary>
    public Vector3 mScreenOffset = Vector3.zero;
    /// <summary>
    /// Last offset passed to OffsetMoveAnima; it is replaced, not added to.
    /// </summary>
    public Vector3 mUserOffset = Vector3.zero;

    /// <summary>
    /// Needs a RectTransform and a CanvasGroup on the same object, because every animation receives
    /// them.
    /// </summary>
    private void Awake()
    {
        mRT = GetComponent<RectTransform>();
        mGroup = GetComponent<CanvasGroup>();
        mTimerID = GetInstanceID().ToString();
    }

    public bool SwitchTimer
    {
        get
        {
            return mSwitchTimer;
        }
        set
        {
            mSwitchTimer = value;
        }
    }

    public CanvasGroup CG()
    {
        return mGroup;
    }
    /// <summary>
    /// Returns each digit image, and then this object, to HUDManager's number pool. Uninitialises
    /// each animation and caches it, then resets tracking and offsets so a reused instance starts
    /// clean.
    /// </summary>
    public void Release()
    {
        for (int i = 0; i < mNumbers.Count; i++)
        {
            HUDManager.Instance.GetHudNum().FreeNumImage(mNumbers[i].image);
        }
        HUDManager.Instance.GetHudNum().FreeBloodNum(this);

        mNumbers.Clear();
        for (int i = 0; i < anims.Count; i++)
        {
            anims[i].UnInit();
            HUDManager.Instance.HUDAnimIntoCache(anims[i]);
        }
        anims.Clear();

        targetPos = null;
        running = false;
        mScreenOffset = Vector3.zero;
        mUserOffset = Vector3.zero;
    }

    /// <summary>
    /// Adds one sprite whose name is built from "e_" (enemy) or "m_" (role) and typeIndex. The root
    /// is then sized to mNumbers[0] at native size, so on an empty list it matches this single
    /// image.
    /// </summary>
    public void SetTextImage(int typeIndex, bool isRole)
    {
        Image temp = HUDManager.Instance.GetHudNum().GetBloodNum();
        ImageNumItem item = new ImageNumItem();
        string headStr = "e_";
        if (isRole)
        {
            headStr = "m_";
        }
        RectTransform rect = temp.GetComponent<RectTransform>();
        item.image = temp;
        item.rect = rect;
        mNumbers.Add(item);
        UGUISpriteName uGUISpriteName = temp.GetComponent<UGUISpriteName>();
        rect.SetParent(mRT);
        rect.localPosition = Vector3.zero;
        rect.localScale = Vector3.one;
        rect.localRotation = Quaternion.identity;
        uGUISpriteName.SpriteName = GameTools.StringBuilder(headStr, typeIndex);
        temp.SetNativeSize();
        temp.gameObject.SetActive(true);
        mNumbers[0].rect.anchoredPosition = Vector2.zero;
        Vector2 size = mNumbers[0].rect.sizeDelta;
        float width = 1f * size.x;
        mRT.sizeDelta = new Vector2(width, size.y);
    }

    /// <summary>
    /// Same as the int overload except that the name suffix is a string; a change to either
    /// overload must be made in the other too.
    /// </summary>
    public void SetTextImage(string typeStr, bool isRole)
    {
        Image temp = HUDManager.Instance.GetHudNum().GetBloodNum();
        ImageNumItem item = new ImageNumItem();
        string headStr = "e_";
        if (isRole)
        {
            headStr = "m_";
        }
        RectTransform rect = temp.GetComponent<RectTransform>();
        item.image = temp;
        item.rect = rect;
        mNumbers.Add(item);
        UGUISpriteName uGUISpriteName = temp.GetComponent<UGUISpriteName>();
        rect.SetParent(mRT);
        rect.localPosition = Vector3.zero;
        rect.localScale = Vector3.one;
        rect.localRotation = Quaternion.identity;
        uGUISpriteName.SpriteName = GameTools.StringBuilder(headStr, typeStr);
        temp.SetNativeSize();
        temp.gameObject.SetActive(true);
        mNumbers[0].rect.anchoredPosition = Vector2.zero;
        Vector2 size = mNumbers[0].rect.sizeDelta;
        float width = 1f * size.x;
        mRT.sizeDelta = new Vector2(width, size.y);
    }

    /// <summary>
    /// SetAnimation has to run before the placement below, because it sets mScreenOffset and builds
    /// its paths from the screen position at this moment. The screen point is converted into the
    /// local space of the number root through the canvas's world camera.
    /// </summary>
    public void SetPosition(Transform pos)
    {
        targetPos = pos;
        running = true;
        SetAnimation();
        Play();
        Vector3 sceenPos = WorldToSceenPos() + mScreenOffset;
        Vector2 tempPos;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(HUDManager.Instance.GetHUDNumRoot(), sceenPos, HUDManager.Instance.RootImageNumCanvas().worldCamera, out tempPos);
        mRT.anchoredPosition = tempPos;

        // Only PLAYER_HURT and RECOVERY numbers are handed to a HUDManager queue; the other types
        // just play their animations.
        if (mAnimation == HUD_ANIMATION_TYPE.PLAYER_HURT)
        {
            HUDManager.Instance.QueueMove.AddImageNumber(this);
        }
        else if (mAnimation == HUD_ANIMATION_TYPE.RECOVERY)
        {
            HUDManager.Instance.QueueAdder.AddImageNumber(this);
        }

    }

    /// <summary>
    /// True only while the flag is set and at least one non-null animation reports Running. The
    /// first read that finds none clears the flag and calls Release. This side effect is what
    /// recycles the object, and Update reads it every frame. Before SetPosition the flag is false,
    /// so reading it does nothing.
    /// </summary>
    public bool Running
    {
        get
        {
            if (running)
            {
                for (int i = 0; i < anims.Count; i++)
                {
                    if (anims[i]!=null && anims[i].Running)
                    {
                        return true;
                    }
                }
            }
            if (running)
            {
                running = false;
                Release();
            }
            return running;
        }
    }

    /// <summary>
    /// Has to be called before SetPosition, which reads mAnimation through SetAnimation.
    /// </summary>
    public void SetAnimationType(HUD_ANIMATION_TYPE type)
    {
        mAnimation = type;
    }

    /// <summary>
    /// Takes animations from HUDManager's cache and initialises each one with the same rect,
    /// target, canvas group and owner. The list is appended to, not cleared. Critical hits scale
    /// from 2 to 1 in 0.1s, then after 0.6s scale back up to 2 while fading out over 0.2s,
    /// alongside a pin animation.
    /// </summary>
    public void SetAnimation()
    {
        Vector3 sceenPos = WorldToSceenPos();
        switch (mAnimation)
        {
            case HUD_ANIMATION_TYPE.CRITICAL:
            case HUD_ANIMATION_TYPE.RECOVERY_CRITICAL:

                ScaleAnim sa = HUDManager.Instance.GetCacheAnim(HUDAnimType.SCALE) as ScaleAnim;
                sa.Init(mRT, targetPos, mGroup, HUDAnimType.SCALE, this);
                sa.mStartSize = 2;
                sa.mEndSize = 1;
                sa.scaleTime = 0.1f;
                anims.Add(sa);

                ScaleAnim sa1 = HUDManager.Instance.GetCacheAnim(HUDAnimType.SCALE) as ScaleAnim;
                sa1.Init(mRT, targetPos, mGroup, HUDAnimType.SCALE, this);
                sa1.mStartSize = 1;
                sa1.mEndSize = 2;
                sa1.scaleTime = 0.1f;
                sa1.Delay = 0.6f;
                anims.Add(sa1);

                AlphaAnim aa = HUDManager.Instance.GetCacheAnim(HUDAnimType.ALPHA) as AlphaAnim;
                aa.Init(mRT, targetPos, mGroup, HUDAnimType.ALPHA, this);
                aa.Delay = 0.6f;
                aa.alphaTime = 0.2f;
                aa.startAlpha = 1;
                aa.endAlpha = 0;
                anims.Add(aa);

                PinAnim pi = HUDManager.Instance.GetCacheAnim(HUDAnimType.PIN) as PinAnim;
                pi.Init(mRT, targetPos, mGroup, HUDAnimType.PIN, this);
                anims.Add(pi);
                break;
            case HUD_ANIMATION_TYPE.ENEMY_HURT:
                // Integer Random.Range excludes its upper bound, so this gives -1 or 0. Turning 0
                // into 1 leaves a left or right sign.
                int flag = Random.Range(-1, 1);
                if (flag == 0)
                {
                    flag = 1;
                }

                MoveAnim ma_1 = HUDManager.Instance.GetCacheAnim(HUDAnimType.MOVE) as MoveAnim;
                ma_1.Init(mRT, targetPos, mGroup, HUDAnimType.MOVE, this);
                ma_1.moveTime = 0.4f;
                ma_1.ptList = new List<Vector2>();
                // Each of the four points is 23 or 24 px further sideways, because
                // Random.Range(3,5) gives 3 or 4. Vertical steps are +26..27, then +6..7, then
                // -19..-6, then -40..-16, so the number arcs up and then falls. The points are
                // absolute screen coordinates, and z is dropped when they are stored as Vector2.
                Vector3 onePos = sceenPos + new Vector3((Random.Range(3, 5) + 20) * flag, 25 + Random.Range(1, 3));
                ma_1.ptList.Add(onePos);
                Vector3 twoPos = onePos + new Vector3((Random.Range(3, 5) + 20) * flag, (5 + Random.Range(1, 3)));
                ma_1.ptList.Add(twoPos);
                Vector3 tirePos = twoPos + new Vector3((Random.Range(3, 5) + 20) * flag, (-10 + Random.Range(-9, 5)));
                ma_1.ptList.Add(tirePos);
                Vector3 fourPos = tirePos + new Vector3((Random.Range(3, 5) + 20) * flag, (-25 + Random.Range(-15, 10)));
                ma_1.ptList.Add(fourPos);
                anims.Add(ma_1);

                AlphaAnim aa1 = HUDManager.Instance.GetCacheAnim(HUDAnimType.ALPHA) as AlphaAnim;
                aa1.Init(mRT, targetPos, mGroup, HUDAnimType.ALPHA, this);
                // The fade starts as the 0.4s move ends.
                aa1.Delay = 0.4f;
                aa1.startAlpha = 1;
                aa1.endAlpha = 0;
                aa1.alphaTime = 0.2f;
                anims.Add(aa1);
                break;
            case HUD_ANIMATION_TYPE.PLAYER_HURT:

                AlphaAnim aa2 = HUDManager.Instance.GetCacheAnim(HUDAnimType.ALPHA) as AlphaAnim;
                aa2.Init(mRT, targetPos, mGroup, HUDAnimType.ALPHA, this);
                aa2.Delay = 0.6f;
                aa2.alphaTime = 0.2f;
                aa2.startAlpha = 1;
                aa2.endAlpha = 0;
                anims.Add(aa2);

                MoveAnim ma_2 = HUDManager.Instance.GetCacheAnim(HUDAnimType.MOVE) as MoveAnim;
                ma_2.Init(mRT, targetPos, mGroup, HUDAnimType.MOVE, this);
                ma_2.moveTime = 0.3f;
                ma_2.ptList = new List<Vector2>();
                Vector3 one2 = sceenPos + new Vector3(-60, 0);
                ma_2.ptList.Add(one2);
                anims.Add(ma_2);

                // This offset is read by SetPosition right after this method returns and places
                // the number 120 px below the target's screen point.
                mScreenOffset = new Vector2(0, -120);
                break;
            case HUD_ANIMATION_TYPE.RECOVERY:
                AlphaAnim aa3 = HUDManager.Instance.GetCacheAnim(HUDAnimType.ALPHA) as AlphaAnim;
                aa3.Init(mRT, targetPos, mGroup, HUDAnimType.ALPHA, this);
                aa3.Delay = 0.3f;
                aa3.alphaTime = 0.2f;
                aa3.startAlpha = 1;
                aa3.endAlpha = 0;
                anims.Add(aa3);

                MoveAnim ma_3 = HUDManager.Instance.GetCacheAnim(HUDAnimType.MOVE) as MoveAnim;
                ma_3.Init(mRT, targetPos, mGroup, HUDAnimType.MOVE, this);
                ma_3.moveTime = 0.2f;
                ma_3.Delay = 0.3f;
                ma_3.ptList = new List<Vector2>();
                Vector3 one3 = sceenPos + new Vector3(-50, 0);
                ma_3.ptList.Add(one3);
                anims.Add(ma_3);

                // Places the number 50 px right and 100 px down, and the move starts when the fade
                // starts, after 0.3s.
                mScreenOffset = new Vector2(50, -100);
                break;
            case HUD_ANIMATION_TYPE.PLAYER_INFO:  
            case HUD_ANIMATION_TYPE.ENEMY_INFO:
                MoveAnim ma_4 = HUDManager.Instance.GetCacheAnim(HUDAnimType.MOVE) as MoveAnim;
                ma_4.Init(mRT, targetPos, mGroup, HUDAnimType.MOVE, this);
                ma_4.moveTime = 0.3f;
                ma_4.ptList = new List<Vector2>();
                // Starts 150 px below the target, then moves up and right by 80..109 px
                // horizontally and 130..179 px vertically, given the exclusive upper bounds.
                Vector3 one_4 = sceenPos + new Vector3(0, -150);
                ma_4.ptList.Add(one_4);
                Vector3 tow = one_4 + new Vector3(80 + Random.Range(0, 30), 80 + Random.Range(50, 100));
                ma_4.ptList.Add(tow);
                anims.Add(ma_4);

                AlphaAnim aa_5 = HUDManager.Instance.GetCacheAnim(HUDAnimType.ALPHA) as AlphaAnim;
                aa_5.Init(mRT, targetPos, mGroup, HUDAnimType.ALPHA, this);
                // Fades in over 0.1s; aa_6 fades out after a 1.0s delay.
                aa_5.alphaTime = 0.1f;
                aa_5.startAlpha = 0f;
                aa_5.endAlpha = 1f;
                anims.Add(aa_5);

                AlphaAnim aa_6 = HUDManager.Instance.GetCacheAnim(HUDAnimType.ALPHA) as AlphaAnim;
                aa_6.Init(mRT, targetPos, mGroup, HUDAnimType.ALPHA, this);
                aa_6.Delay = 1.0f;
                aa_6.alphaTime = 0.15f;
                aa_6.startAlpha = 1;
                aa_6.endAlpha = 0;
                anims.Add(aa_6);
                break;
        }
    }

    /// <summary>
    /// Re-places the root at the target's screen point plus both offsets and passes the same offset
    /// to every non-null animation so their paths follow it.
    /// </summary>
    public void OffsetMoveAnima(Vector3 offset)
    {
        mUserOffset = offset;
        Vector3 sceenPos = WorldToSceenPos() + mScreenOffset + mUserOffset;
        Vector2 tempPos;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(HUDManager.Instance.GetHUDNumRoot(), sceenPos, HUDManager.Instance.RootImageNumCanvas().worldCamera, out tempPos);
        mRT.anchoredPosition = tempPos;
        for (int i = 0; i < anims.Count; i++)
        {
            if (anims[i]!=null)
            {
                anims[i].ForceOffsetPos(offset);
            }
        }
    }

    /// <summary>
    /// Starts the animations in list order; SetPosition calls this right after SetAnimation fills
    /// the list.
    /// </summary>
    void Play()
    {
        for (int i = 0; i < anims.Count; i++)
        {
            anims[i].Start();
        }
    }

    public void Update()
    {
        // When this returns, the getter may already have released this object, so nothing else
        // should touch it this frame.
        if (!Running)
        {
            return;
        }
        for (int i = anims.Count - 1; i >= 0; i--)
        {
            anims[i].OnUpdate();
        }

    }
    /// <summary>
    /// Lays the sprites out left to right from x = 0. Example: "-12" with native widths 20, 18 and
    /// 22 gives x positions 0, 20 and 38 and a root width of 60. The height comes from the last
    /// sprite.
    /// </summary>
    public void SetNumber(int num ,HUD_NUM_TYPE type)
    {
        mValue = num;
        string head = string.Empty;
        switch (type)
        {
            case HUD_NUM_TYPE.CRITICAL:
                head = "baoji_";
                break;
            case HUD_NUM_TYPE.RECOVERY_CRITICAL:
                head = "combo_shuzi1_";
                break;
            case HUD_NUM_TYPE.ENEMY_HURT:
                head = "pugong_";
                break;
            case HUD_NUM_TYPE.PLAYER_HURT:
                head = "shanghai_";
                break;
            case HUD_NUM_TYPE.PLAYER_MPHURT:
            case HUD_NUM_TYPE.PLAYER_MPRECOVERY:
                head = "huilan_";
                break;
            case HUD_NUM_TYPE.RECOVERY:
                head = "zhiliao_";
                break;
        }
        // CRITICAL, RECOVERY_CRITICAL and ENEMY_HURT get no sign character.
        mTempStr = GameTools.IntMoney2String(num);
        if (type == HUD_NUM_TYPE.PLAYER_HURT||type== HUD_NUM_TYPE.PLAYER_MPHURT)
        {
            mTempStr = GameTools.StringBuilder("-", mTempStr);
        }else if (type == HUD_NUM_TYPE.RECOVERY)
        {
            mTempStr = GameTools.StringBuilder("+", mTempStr);
        } else if (type == HUD_NUM_TYPE.PLAYER_MPRECOVERY)
        {
            mTempStr = GameTools.StringBuilder("+", mTempStr);
        }
        int strLen = mTempStr.Length;
        float posX = 0;
        float height = 0;
        for (int i = 0; i < strLen; i++)
        {
            Image temp = HUDManager.Instance.GetHudNum().GetBloodNum();
            ImageNumItem item = new ImageNumItem();
            RectTransform rect = temp.GetComponent<RectTransform>();
            item.image = temp;
            item.rect = rect;
            mNumbers.Add(item);
            UGUISpriteName uGUISpriteName = temp.GetComponent<UGUISpriteName>();
            rect.SetParent(mRT);
            rect.localPosition = Vector3.zero;
            rect.localScale = Vector3.one;
            rect.localRotation = Quaternion.identity;
            char c = mTempStr[i];
            // A comma in the formatted text uses the prefix plus "dh" in place of the character
            // itself.
            if (c.Equals(','))
            {
                uGUISpriteName.SpriteName = GameTools.StringBuilder(head, "dh");
            }
            else 
            {
                uGUISpriteName.SpriteName = GameTools.StringBuilder(head, mTempStr[i]);
            }
            temp.SetNativeSize();
            temp.gameObject.SetActive(true);
            // mNumbers[i] is the sprite just added only if the list was empty when the method was
            // entered.
            mNumbers[i].rect.anchoredPosition = new Vector2(posX, 0);
            // The next sprite starts where this one ends, so posX ends up as the total width.
            posX = mNumbers[i].rect.anchoredPosition.x + mNumbers[i].rect.sizeDelta.x;
            height = mNumbers[i].rect.sizeDelta.y;
        }
        float width = posX;
        mRT.sizeDelta = new Vector2(width, height);
    }

    /// <summary>
    /// Size set by the last SetNumber or SetTextImage call.
    /// </summary>
    public Vector2 GetSize()
    {
        return mRT.sizeDelta;
    }

    /// <summary>
    /// Position inside the HUD number root, as set by SetPosition or OffsetMoveAnima.
    /// </summary>
    public Vector2 GetOffset()
    {
        return mRT.anchoredPosition;
    }

    public RectTransform GetRect()
    {
        return mRT;
    }

    /// <summary>
    /// Returns the zero vector when there is no main camera or no target, so paths are then built
    /// around the screen origin. The z value is depth from the camera.
    /// </summary>
    public Vector3 WorldToSceenPos()
    {
        if (Camera.main != null && targetPos != null)
        {
            return Camera.main.WorldToScreenPoint(targetPos.position);
        }
        return Vector3.zero;
    }

}
