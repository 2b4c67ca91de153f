/*
 * Moves the attached GameObject along an arc from a start point to a target: Fly sets up the
 * heading, horizontal distance and starting pitch, and Update then calls UpdateArrow each frame
 * while the flight is on. Each step advances along the fixed compass heading by ForwardSpeed times
 * frame time, sets the height from a straight start-to-stop line plus a parabolic lift, and
 * optionally tilts the pitch. Once the travelled distance reaches the total, flying stops and
 * ParabolaEndEvent fires once.
 */
using UnityEngine;

public class IParabola : MonoBehaviour
{
    public delegate void ParabolaEnd();
    /// <summary>
    /// Invoked when a flight ends and then set to null, so a handler must be assigned again before
    /// each Fly; one assigned from inside the callback is cleared as well.
    /// </summary>
    public ParabolaEnd ParabolaEndEvent; 

    private Vector3 mStartPos;
    private Vector3 mStopPos;
    private Vector3 mCurrentPos;
    private float mAngleToStop;
    private float mStartHeight;
    private float mStopHeight;
    private bool mFlying;
    private float mTotalDistance;
    private float mCurDistance;
    private Vector3 mCurRotation;

    /** 是否旋转多少度 **/
    public float RotateXAxis { private get; set; }

    /** 速度 **/
    public float ForwardSpeed { private get; set; }

    /** 抛物线高度 **/
    public float HeightYAxis { private get; set; }
 
    void Update()
    {
        if (mFlying)
        {
            UpdateArrow();   
        }
    }
 
    /// <summary>
    /// 起飞
    /// </summary>
    /// <param name="start">起始位置</param>
    /// <param name="stop">目标位置</param>
    public void Fly(Vector3 start, Vector3 stop)
    {
        this.mCurrentPos = start;
        this.mStartPos = start;
        this.mStopPos = stop;
        this.mAngleToStop = GetAngleToStop(start, stop);
        this.mStartHeight = start.y;
        this.mStopHeight = stop.y;
        this.mCurDistance = 0;

        Vector3 temp = this.mStopPos - this.mStartPos;
        // Only x and z count toward the total, so ForwardSpeed is a ground speed and the height
        // change adds nothing to the distance.
        this.mTotalDistance = Mathf.Sqrt(temp.x * temp.x + temp.z * temp.z);

        this.transform.position = start;
        this.mStopPos = start;

        Vector3 angles = this.transform.eulerAngles;

        // A positive RotateXAxis starts the object pitched by minus that many degrees about x,
        // which in Unity tilts the forward axis upward.
        if (this.RotateXAxis > 0)
        {
            angles.x = -this.RotateXAxis;
        }

        angles.y = this.mAngleToStop;
        this.transform.eulerAngles = angles;
        this.mCurRotation = angles;

        this.mFlying = true;
    }
 
    /// <summary>
    /// 计算y轴坐标的偏转角度
    /// </summary>
    private float GetAngleToStop(Vector3 startPos, Vector3 stopPos)
    {
        // Returns the heading in degrees from +z toward +x, between -180 and 180, matching
        // Atan2(dx, dz). The quadrant offsets extend Atan, which alone spans only -90 to 90: for
        // dx = 1 and dz = -1, Atan(-1) gives -45 and adding 180 yields 135. Cases with dz equal to
        // 0 return early so the division never runs with a zero divisor.
        stopPos.x = stopPos.x - startPos.x;
        stopPos.z = stopPos.z - startPos.z;
        float tempAngle = 0;
        if (stopPos.x == 0 && stopPos.z == 0)
        {
            return 0;
        }
        if (stopPos.x > 0 && stopPos.z > 0)
        {
            tempAngle = 0;
        }
        else if (stopPos.x > 0 && stopPos.z == 0)
        {
            return 90;
        }
        else if (stopPos.x > 0 && stopPos.z < 0)
        {
            tempAngle = 180;
        }
        else if (stopPos.x == 0 && stopPos.z < 0)
        {
            return 180;
        }
        else if (stopPos.x < 0 && stopPos.z < 0)
        {
            tempAngle = -180;
        }
        else if (stopPos.x < 0 && stopPos.z == 0)
        {
            return -90;
        }
        else if (stopPos.x < 0 && stopPos.z > 0)
        {
            tempAngle = 0;
        }
 
        float retVal = Mathf.Atan(stopPos.x / stopPos.z) * Mathf.Rad2Deg + tempAngle;
        return retVal;
    }
 
    /// <summary>
    /// 计算飞行距离
    /// </summary>
    private void SetNextStep()
    {
        // Sine feeds x and cosine feeds z, matching GetAngleToStop: heading 0 moves along +z and
        // heading 90 along +x.
        float sinY = Mathf.Sin(this.mAngleToStop * Mathf.Deg2Rad);
        float cosY = Mathf.Cos(this.mAngleToStop * Mathf.Deg2Rad);
        float length = this.ForwardSpeed * Time.deltaTime;
        this.mCurrentPos.x = this.mCurrentPos.x + sinY * length;
        this.mCurrentPos.z = this.mCurrentPos.z + cosY * length;
        this.mCurDistance += length;

        //二项函数的a参数
        float firstParam = -1;
        //二项函数的b参数
        float secondParam = this.mTotalDistance;
        float maxYOffset = this.mTotalDistance / 2;
        // Chooses a so that a*(-d² + T*d) peaks at HeightYAxis when d is half of T, which reduces
        // to 4*HeightYAxis/T². Example: T = 10 and HeightYAxis = 2 give a = 0.08, and at d = 5 the
        // lift is 0.08 * (-25 + 50) = 2.
        float a = 1 / (-maxYOffset * (maxYOffset - this.mTotalDistance) / this.HeightYAxis);

        //当前百分比
        float percent = this.mCurDistance / this.mTotalDistance;
        //直线插值结果
        float retVal = percent * (this.mStopHeight - this.mStartHeight) + this.mStartHeight;
        // The lift is zero at d = 0 and d = T, so the heights at both ends come only from the
        // straight interpolation.
        retVal += a * (firstParam * (this.mCurDistance * this.mCurDistance) + secondParam * this.mCurDistance);
        this.mCurrentPos.y = retVal;
        this.transform.position = this.mCurrentPos;

        if (this.RotateXAxis > 0)
        {
            // Pitch runs linearly from -RotateXAxis at the start, through 0 at the midpoint, to
            // +RotateXAxis at arrival; with 30 it goes -30, 0, then 30.
            this.mCurRotation.x = -this.RotateXAxis * (1 +(-2) * percent);
            this.transform.eulerAngles = this.mCurRotation;
        }
    }
 
    /// <summary>
    /// 检测是否到达目标位置
    /// </summary>
    private bool IsArrived()
    {
        return this.mCurDistance >= this.mTotalDistance ? true : false;
    }
 
    private void UpdateArrow()
    {
        // The step is taken before the arrival check, so the frame that crosses the total distance
        // still moves the object before the flight stops.
        this.SetNextStep();
        if (!this.IsArrived()) return;

        this.mFlying = false;

        if (this.ParabolaEndEvent != null)
        {
            this.ParabolaEndEvent();
            this.ParabolaEndEvent = null;
        }
    }
}
