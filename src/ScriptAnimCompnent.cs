/*
 * Drives two procedural motions for a unit: a repeated position shake of its model, and a death
 * flight that carries the unit along a parabolic arc toward a target. Init loads the shake
 * settings from game data, PlayAbilityAnimation starts the shake, and its completion callback
 * chains the repeats. PlayDeadMotion or Fly starts the flight; the owner must then call OnUpdate
 * every frame to advance it until the arrival test passes. Clear resets everything for reuse.
 */
using UnityEngine;
using System;
using DG.Tweening;
using XLua;


[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class ScriptAnimCompnent : MonoBehaviour
{
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private IUnitObject m_pUnitObject;
    public IUnitObject UnitObject { get { return this.m_pUnitObject; } set { this.m_pUnitObject = value; } }

    /// <summary>
    /// These three have private getters, so callers can only set them; PlayDeadMotion overwrites
    /// all of them.
    /// </summary>
    public float RotateXAxis { private get; set; }
    public float ForwardSpeed { private get; set; }
    public float HeightYAxis { private get; set; }

    /// <summary>
    /// Shake settings: strength per axis, duration of one shake, how many shakes chain together,
    /// and which one is playing.
    /// </summary>
    Vector3 mVec = Vector3.zero;
    float mTime = 0.0F;
    int mNum = 1;
    int mIndex = 0;
    bool mShaking = false;

    public void Init()
    {
        mVec = Vector3.zero;
        mTime = 0.0F;
        mNum = 1;
        mIndex = 0;
        mShaking = false;

        RotateXAxis = 0.0F;
        ForwardSpeed = 0.0F;
        HeightYAxis = 0.0F;
        mStartPos = Vector3.zero;
        mStopPos = Vector3.zero;
        mCurrentPos = Vector3.zero;
        mAngleToStop = 0.0F;
        mStartHeight = 0.0F;
        mStopHeight = 0.0F;
        mFlying = false;
        mTotalDistance = 0.0F;
        mCurDistance = 0.0F;
        mCurRotation = Vector3.zero;
        mCurveTime = 0.0F;
        mCurveSpeed = 0.0F; 
        mRealSpeed = 0.0F;
        
        // The setting must be five comma-separated numbers: duration, repeat count, then x, y, z
        // strength; if it is missing or has another count, the defaults stay (zero duration, one
        // shake, zero strength).
        string str = GameData.GetGameData("Will_Param");
        if (string.IsNullOrEmpty(str))
        {
            return;
        }

        string[] strs = str.Split(',');
        if (strs.Length != 5)
        {
            return;
        }

        mTime = GameTools.FloatParse(strs[0]);
        mNum = GameTools.IntParse(strs[1]);
        mVec.x = GameTools.FloatParse(strs[2]);
        mVec.y = GameTools.FloatParse(strs[3]);
        mVec.z = GameTools.FloatParse(strs[4]);
    }

    public void PlayAbilityAnimation(int index = 0)
    {
        // A fresh request with index 0 is ignored while a shake is running, but chained calls from
        // OnComplete pass index 1 or higher and so get through.
        if (mShaking && index == 0)
        {
            return;
        }
        mShaking = true;
        mIndex = index;

        // DOTween shake with vibrato 10 and randomness 90; OnComplete chains the next shake. With
        // mNum 3 this plays indices 0, 1 and 2, then resets.
        UnitObject.ModelObject.transform.DOShakePosition(mTime, mVec, 10, 90).OnComplete(OnComplete);
    }

    public void PlayAbilitySound()
    {
        SkillInfo info = SkillData.GetSkillInfo(UnitObject.SkillComponent.BeSkillId);
        if (info == null)
        {
            LogManager.Instance.LogError("PlayAbilitySound null:", UnitObject.SkillComponent.BeSkillId);
            return;
        }

        // Melee attacks play no hit sound here; every other step type plays the shared sound at
        // the unit.
        if (info.mSkillStepType == "Attack_Melee")
        {
            return;
        }

        GameSoundManager.Instance.PlayAudio(ResourcesDefine.mWillSoundPath, UnitObject);
    }

    void OnComplete()
    {
        mIndex++;
        if (mIndex < mNum)
        {
            PlayAbilityAnimation(mIndex);
        }
        else
        {
            mShaking = false;
            mIndex = 0;
        }
    }


    // 骨骼移动

    #region 骨骼移动

    /// <summary>
    /// 飞行路线起点
    /// </summary>
    private Vector3 mStartPos = Vector3.zero;
    /// <summary>
    /// 飞行路线终点
    /// </summary>
    private Vector3 mStopPos = Vector3.zero;
    /// <summary>
    /// 当前飞行位置
    /// </summary>
    private Vector3 mCurrentPos = Vector3.zero;

    private float mAngleToStop = 0.0F;

    private float mStartHeight = 0.0F;
    private float mStopHeight = 0.0F;

    /// <summary>
    /// 飞行标记
    /// </summary>
    private bool mFlying = false;
    private float mTotalDistance = 0.0F;
    private float mCurDistance = 0.0F;

    private Vector3 mCurRotation = Vector3.zero;

    private FightCurveComponent mCurveComponent = null;

    private float mCurveTime = 0.0F;
    private float mCurveSpeed = 0.0F;

    private float mRealSpeed = 0.0F;

    /// <summary>
    /// Adjusts where the flight stops: -0.3 ends it 0.3 units early when climbing more than 0.3,
    /// and 0.1 carries it 0.1 units past the end when dropping more than 0.3.
    /// </summary>
    private float mLow2HighOffset = 0.0F;

    /// <summary>
    /// 每帧更新
    /// </summary>
    public void OnUpdate()
    {
        if (mFlying)
        {
            // Speed is ForwardSpeed plus the curve value at the elapsed flight time; without a
            // FightCurveComponent it stays at ForwardSpeed.
            mCurveTime += Time.deltaTime;
            if (mCurveComponent != null)
            {
                mCurveSpeed = mCurveComponent.mDeadSpeedCurve.Evaluate(mCurveTime);
                mRealSpeed = ForwardSpeed + mCurveSpeed;
            }
            UpdateFly();
        }
    }


    public void PlayDeadMotion(Vector3 start, Vector3 stop, float speed)
    {
        // The under-0.5 horizontal check keeps the total distance nonzero; SetNextStep divides by
        // it.
        if (GameTools.Distance2D(start, stop) < 0.5f)
        {
            return;
        }

        mLow2HighOffset = 0.0F;
        if(stop.y > start.y)
        {
            if((stop.y - start.y) > .3F)
            {
                mLow2HighOffset = -.3F;
            }
        }
        else if((start.y - stop.y) > .3F)
        {
            mLow2HighOffset = 0.1F;
        }

        if(mCurveComponent == null)
        {
            mCurveComponent = GetComponent<FightCurveComponent>();
        }
        // The landing point is raised by 0.3, and the arc height is drawn at random between the
        // configured limits.
        stop.y = stop.y +0.3f;
        mCurveTime = 0.0F;
        RotateXAxis = 0.0F;
        ForwardSpeed = speed;
        mRealSpeed = ForwardSpeed;
        HeightYAxis = UnityEngine.Random.Range(GameData.DeadHeightMin(), GameData.DeadHeightMax());

        Fly(start, stop);
    }

    /// <summary>
    /// 飞行
    /// </summary>
    /// <param name="start">飞行起点</param>
    /// <param name="stop">飞行终点</param>
    public void Fly(Vector3 start, Vector3 stop)
    {
        mCurrentPos = start;
        mStartPos = start;
        mStopPos = stop;
        mAngleToStop = GetAngleToStop(start, stop);
        mStartHeight = start.y;
        mStopHeight = stop.y;
        mCurDistance = 0.0F;

        // 计算总体飞行距离 
        Vector3 distance = mStopPos - mStartPos;
        // Only horizontal distance counts, matching the horizontal step added to mCurDistance each
        // frame.
        mTotalDistance = Mathf.Sqrt(distance.x * distance.x + distance.z * distance.z);

        UnitObject.Position = start;

        // 还原位置，防止垂直下落 
        mStopPos = start;

        // 设置角色面向 
        Vector3 vRotate = UnitObject.Transform.eulerAngles;

        if (RotateXAxis > 0.0F)
        {
            vRotate.x = -RotateXAxis;
        }

        vRotate.y = mAngleToStop;
        mCurRotation = vRotate;
        
        // 开始飞行 
        mFlying = true;
    }

    /// <summary>
    /// 获得和z轴的夹角 
    /// </summary>
    /// <returns></returns>
    private float GetAngleToStop(Vector3 startPos, Vector3 stopPos)
    {
        // Works on the horizontal offset from start to stop; the result is the yaw in degrees
        // measured from +z toward +x.
        stopPos.x -= startPos.x;
        stopPos.z -= startPos.z;

        float baseangle = 0;
        if (stopPos.x == 0f && stopPos.z == 0f)
        {
            return 0f;
        }
        
        if (stopPos.x > 0f && stopPos.z > 0f)
        {
        }
        else if (stopPos.x > 0f && stopPos.z == 0f)
        {
            return 90f;
        }
        else if (stopPos.x > 0f && stopPos.z < 0f)
        {
            baseangle = 180;
        }
        else if (stopPos.x == 0f && stopPos.z < 0f)
        {
            return 180f;
        }
        else if (stopPos.x < 0f && stopPos.z < 0f)
        {
            baseangle = -180f;
        }
        else if (stopPos.x < 0f && stopPos.z == 0f)
        {
            return -90f;
        }


        // Example: offset x 1, z -1 gives atan(-1) = -45, plus 180 = 135; x -1, z -1 gives 45 -
        // 180 = -135; x 0, z 1 gives 0.
        float angle = Mathf.Atan(stopPos.x /stopPos.z) * Mathf.Rad2Deg + baseangle;
        return angle;
    }

    /// <summary>
    /// 向下一步前进 
    /// </summary>
    private void SetNextStep()
    {
        // Steps the position along the fixed yaw by speed times frame time, then sets the height
        // from the distance covered so far.
        float xHeight = Mathf.Sin(mAngleToStop * Mathf.Deg2Rad);
        float zHeight = Mathf.Cos(mAngleToStop * Mathf.Deg2Rad);
        float velocity = mRealSpeed * Time.deltaTime;
        
        mCurrentPos.x += xHeight * velocity;
        mCurrentPos.z += zHeight * velocity;
        mCurDistance += velocity;

        float a = -1F;
        float b = mTotalDistance;
        float halfTotal = mTotalDistance / 2;
        // This works out to HeightYAxis / halfTotal², so c·d·(T−d) is zero at both ends and equals
        // HeightYAxis at mid-distance. Example: T 4, height 1 gives c 0.25, and at d 1 the lift is
        // 0.75. A zero HeightYAxis makes c zero, giving a straight line.
        float c = 1.0f / -(halfTotal * (halfTotal - mTotalDistance) / HeightYAxis);
        float progress = mCurDistance / mTotalDistance;
        // The base height is interpolated linearly from the start height to the stop height, and
        // the arc lift is added on top.
        float currentHeight = progress * (mStopHeight - mStartHeight) + mStartHeight;
        currentHeight = currentHeight + c * (a * (mCurDistance * mCurDistance) + b * mCurDistance);
        mCurrentPos.y = currentHeight;
        
        UnitObject.Position = mCurrentPos;

        if (RotateXAxis > 0.0f)
        {
            // Pitch sweeps linearly from -RotateXAxis at the start to +RotateXAxis at the end.
            mCurRotation.x = -RotateXAxis * (1 + -2 * progress);
        }
    }

    /// <summary>
    /// 是否已达到飞行终点 
    /// </summary>
    /// <returns></returns>
    private bool IsArrived()
    {
        // Example: total 5 while climbing (offset -0.3) ends once 4.7 units are covered.
        return mCurDistance >= mTotalDistance + mLow2HighOffset;
    }

    /// <summary>
    /// 更新飞行坐标
    /// </summary>
    private void UpdateFly()
    {
        SetNextStep();
        if (IsArrived() )
        {
            mFlying = false;
        }
    }

    #endregion

    /// <summary>
    /// Unlike Init, this also drops the unit and the cached curve component, so both must be set
    /// again before the next use.
    /// </summary>
    public void Clear()
    {
        UnitObject = null;
        mCurveComponent = null;

        mVec = Vector3.zero;
        mTime = 0.0F;
        mNum = 1;
        mIndex = 0;
        mShaking = false;

        RotateXAxis = 0.0F;
        ForwardSpeed = 0.0F;
        HeightYAxis = 0.0F;
        mStartPos = Vector3.zero;
        mStopPos = Vector3.zero;
        mCurrentPos = Vector3.zero;
        mAngleToStop = 0.0F;
        mStartHeight = 0.0F;
        mStopHeight = 0.0F;
        mFlying = false;
        mTotalDistance = 0.0F;
        mCurDistance = 0.0F;
        mCurRotation = Vector3.zero;
        mCurveTime = 0.0F;
        mCurveSpeed = 0.0F;
        mRealSpeed = 0.0F;
    }
}
