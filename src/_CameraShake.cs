using System;
using UnityEngine;

/// <summary>
/// Shakes the camera it sits on: numberOfShakes moves toward random offsets within shakeAmount
/// times distance (and rotationAmount), speed moves a second, each one decay smaller than the
/// last; with pingpong the moves alternate sides instead. The offsets are laid over whatever else
/// places the camera and taken off when the shake ends, then callback runs.
/// </summary>
public class _CameraShake : MonoBehaviour
{
    public static _CameraShake instance;

    private int mShakesLeft;
    private Vector3 mAmount;
    private Vector3 mRotation;
    private float mSpeed;
    private float mDecay;
    private bool mTimeScaled;
    private bool mPingpong;
    private Action mCallback;

    private float mProgress;
    private float mSide = 1f;
    private Vector3 mFromPos, mToPos, mFromRot, mToRot;
    private Vector3 mAppliedPos, mAppliedRot;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    public void DoShake(int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, float guiShakeModifier, bool multiplyByTimeScale, bool pingpong)
    {
        DoShake(numberOfShakes, shakeAmount, rotationAmount, distance, speed, decay, guiShakeModifier, multiplyByTimeScale, null, pingpong);
    }

    /// <summary>
    /// guiShakeModifier scales a shake of the GUI, which this camera does not carry.
    /// </summary>
    public void DoShake(int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, float guiShakeModifier, bool multiplyByTimeScale, Action callback, bool pingpong)
    {
        Restore();
        mShakesLeft = Mathf.Max(0, numberOfShakes);
        mAmount = shakeAmount * (distance > 0f ? distance : 1f);
        mRotation = rotationAmount;
        mSpeed = speed > 0f ? speed : 1f;
        mDecay = Mathf.Clamp01(decay);
        mTimeScaled = multiplyByTimeScale;
        mPingpong = pingpong;
        mCallback = callback;
        mSide = 1f;
        NextShake(Vector3.zero, Vector3.zero);
        if (mShakesLeft == 0)
            Finish();
    }

    void LateUpdate()
    {
        if (mShakesLeft <= 0)
            return;
        mProgress += (mTimeScaled ? Time.deltaTime : Time.unscaledDeltaTime) * mSpeed;
        Vector3 pos = Vector3.Lerp(mFromPos, mToPos, Mathf.Clamp01(mProgress));
        Vector3 rot = Vector3.Lerp(mFromRot, mToRot, Mathf.Clamp01(mProgress));
        Apply(pos, rot);
        if (mProgress < 1f)
            return;
        mShakesLeft--;
        mAmount *= 1f - mDecay;
        mRotation *= 1f - mDecay;
        if (mShakesLeft > 0)
            NextShake(mToPos, mToRot);
        else
            Finish();
    }

    private void NextShake(Vector3 fromPos, Vector3 fromRot)
    {
        mProgress = 0f;
        mFromPos = fromPos;
        mFromRot = fromRot;
        if (mPingpong)
        {
            mToPos = mAmount * mSide;
            mToRot = mRotation * mSide;
            mSide = -mSide;
        }
        else
        {
            mToPos = Vector3.Scale(mAmount, UnityEngine.Random.insideUnitSphere);
            mToRot = Vector3.Scale(mRotation, UnityEngine.Random.insideUnitSphere);
        }
    }

    private void Apply(Vector3 pos, Vector3 rot)
    {
        transform.localPosition += pos - mAppliedPos;
        transform.localEulerAngles += rot - mAppliedRot;
        mAppliedPos = pos;
        mAppliedRot = rot;
    }

    private void Restore()
    {
        Apply(Vector3.zero, Vector3.zero);
    }

    private void Finish()
    {
        Restore();
        mShakesLeft = 0;
        Action callback = mCallback;
        mCallback = null;
        if (callback != null)
            callback();
    }
}
