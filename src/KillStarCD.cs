/*
 * Drives two independent cooldown visuals each frame: a Transform climbing between two heights,
 * and a radial Image fill shrinking with an optional whole-second countdown Text. SetSkillStarTime
 * and SetSkillImaCD can start partway, when some of the cooldown has already passed. Update
 * advances both, and Remove resets them and drops the cached components.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;
[LuaCallCSharp]
[Hotfix]
public class KillStarCD:MonoBehaviour
{
    Transform mTran;
    public Text mTex;
    bool mIsKillStarCD = false;
    float skillStarHeightStart;
    float skillStarHeight;
    float skillStarCD;
    float skillStarGoHeight;
    Image mIma;
    bool mIsStartImaCD = false;
    float mNeedImaTime;
    float mCurrentRota;
    float mIndexTime = 0;
    float mTextCurrentTime;
    private void Awake()
    {
        if (mTex!=null)
        {
            mTex.gameObject.SetActive(false);
        }
    }
   public void SetSkillImaCD(float outTime,float time)
    {
        mIsStartImaCD = false;
        mIndexTime = 0;
        mTextCurrentTime = 0;
        if (mIma==null)
        {
            mIma = GetComponent<Image>();
        }
        mNeedImaTime = time;
        mTextCurrentTime = time;
        // outTime is treated as already elapsed and time as still remaining. With outTime 2 and
        // time 8 the fill starts at 1 − 2/10 = 0.8.
        mCurrentRota = 1 -outTime/(time+ outTime);
        mIma.fillAmount = mCurrentRota;
        if (mTex!=null)
        {
            mTex.gameObject.SetActive(true);
            mTex.text = Mathf.Floor(mTextCurrentTime).ToString();
        }
        mIsStartImaCD = true;
    }
    public void SetSkillStarTime(float start,float end,float outTime,float time)
    {
        mIsKillStarCD = false;
        skillStarGoHeight = 0;
        if (mTran==null)
        {
            mTran = GetComponent<Transform>();
        }
        // x is the part of the travel already covered. For start 0, end 100, outTime 2 and time 8,
        // x = 20, so the climb begins at 20 and has 80 left for 8 seconds.
        float x = outTime / (time + outTime) * (end - start);
        skillStarHeightStart = start + x;
        mTran.localPosition = new Vector3(mTran.localPosition.x, start, skillStarHeightStart);
        skillStarHeight = end - start - x;
       
        skillStarCD = time;
        mIsKillStarCD = true;
    }
       /// <summary>
       /// The Transform is parked at (0, -1.5, 0), the fill is emptied and all state is cleared.
       /// The next Set call fetches the components again.
       /// </summary>
       public void Remove()
    {
        if (mTran!=null)
        {
            mTran.localPosition = new Vector3(0, -1.5f, 0);
            mTran = null;
        }
        mIsKillStarCD = false;
        skillStarHeightStart = 0;
        skillStarHeight =0;
        skillStarCD = 0;
        skillStarGoHeight = 0;
        if (mIma!=null)
        {
            mIma.fillAmount = 0;
            mIma = null;
        }
        mIsStartImaCD = false;
        mNeedImaTime = 0;
        mCurrentRota = 0;
    }
    void Update()
    {
        if (mIsKillStarCD)
        {
            // Speed is remaining height over remaining time, so the climb ends with the cooldown;
            // the last frame may overshoot slightly.
            skillStarGoHeight += Time.deltaTime* (skillStarHeight / skillStarCD);
            mTran.localPosition= new Vector2(mTran.localPosition.x, skillStarHeightStart + skillStarGoHeight);
            if (skillStarGoHeight >= skillStarHeight)
            {
                mIsKillStarCD = false;
                skillStarGoHeight = 0;
            }
        }
        if (mIsStartImaCD)
        {
            // fillAmount falls by mCurrentRota over mNeedImaTime seconds; 0.8 over 8 seconds is
            // 0.1 per second.
            mIndexTime += Time.deltaTime * (mCurrentRota / mNeedImaTime);
            mIma.fillAmount = mCurrentRota - mIndexTime;
            // index counts real seconds. At each full second the countdown text drops by one, and
            // it hides at zero or below.
            index += Time.deltaTime;
            if (index>=1)
            {
                index = 0;
                mTextCurrentTime = mTextCurrentTime - 1;
                if (mTex != null)
                {
                    mTex.text = Mathf.Floor(mTextCurrentTime).ToString();
                    if (mTextCurrentTime <= 0)
                    {
                        mTex.gameObject.SetActive(false);
                    }
                }
            }
            if (mCurrentRota<=0)
            {
                mIsStartImaCD = false;
                mIndexTime = 0;
                mCurrentRota = 0;
                mTextCurrentTime = 0;
            }
        }
    }
    float index;
    
}
