/*
 * Scales a HUD element uniformly from mStartSize toward mEndSize. Start sets the start scale and a
 * speed that covers the size change in scaleTime. After Delay, OnUpdate grows mAdder by that speed
 * and applies the start size plus or minus mAdder. It stops once scaleTime has passed or the full
 * change has been reached.
 */
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class ScaleAnim : HUDAnimBase
{
	public float					mStartSize = 1.0f;
	public float					mEndSize = 1.0f;
	private float 					scaleSpeed = 1.0f;
	public float					scaleTime = 1.0f;
	private float					mSubstruct;
	private float 					mChangeSize;
	private Vector3					mSacle = Vector3.one;

	#region implemented abstract members of HUDAnimBase
	
	public override void UnInit ()
	{
		base.UnInit ();
		mTempTime = 0;
	}
	
	public override void Start ()
	{
		base.Start ();
		
		mRect.localScale = new Vector3(mStartSize ,mStartSize, mStartSize) ;
		// The sign picks the direction and the absolute value caps mAdder; going from 1 to 0.5
		// over 0.25 s gives a speed of 2 per second.
		mSubstruct = mEndSize - mStartSize;
		mChangeSize = Mathf.Abs(mSubstruct);
		mSacle = mRect.localScale;
		scaleSpeed = mChangeSize/scaleTime;
	}

	public override void Stop ()
	{
		base.Stop ();
 	}

	public override void OnUpdate ()
	{
		if(!Running)
			return;
		
		base.OnUpdate ();
		
		mTempTime += Time.deltaTime ;
		if(mTempTime >= Delay)
		{
			mAdder += scaleSpeed*Time.deltaTime;
			mDurationTime += Time.deltaTime;
			// When time runs out, this frame's scale is still applied below.
			if(mDurationTime >= scaleTime)
			{
				Stop();
			}
		
			// Clamping keeps the final scale exactly at mEndSize instead of overshooting.
			if(mAdder >= mChangeSize)
			{
				mAdder = mChangeSize;
				Stop();
			}

			// When the start and end sizes are equal, this takes the else branch, but mAdder is
			// capped at zero, so the scale stays at the start size.
			if(mSubstruct > 0)
			{
				mSacle.x = mStartSize + mAdder;
				mSacle.y = mStartSize + mAdder;
				mSacle.z = mStartSize + mAdder;
			}
			else
			{
				mSacle.x = mStartSize - mAdder;
				mSacle.y = mStartSize - mAdder;
				mSacle.z = mStartSize - mAdder;
			}

			mRect.localScale = mSacle;
		}	
	}
	#endregion
}
