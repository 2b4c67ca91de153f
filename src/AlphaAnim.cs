/*
 * Fades a CanvasGroup's alpha from startAlpha to endAlpha over alphaTime seconds, but only once
 * Delay has passed. Start must run before OnUpdate, because it sets the starting alpha and the
 * per-second step.
 */
using SysUtils;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class AlphaAnim : HUDAnimBase
{
	private float alphaSpeed = 1f;

	public float alphaTime = 1f;

	public float startAlpha = 1f;

	public float endAlpha = 1f;

	private float mSubStruct;

	private float mSubSize;

	public override void UnInit()
	{
		base.UnInit();
		mTempTime = 0;
	}

	public override void Start()
	{
		base.Start();

		mCanvasGroup.alpha = startAlpha;
		mSubStruct = endAlpha - startAlpha;
		mSubSize = Mathf.Abs(mSubStruct);

		// For example, start 1, end 0 and time 0.5 give a size of 1 and a speed of 2 alpha per
		// second.
		alphaSpeed = mSubSize / alphaTime;
	}

	public override void OnUpdate()
	{
		if (!Running)
		{
			return;
		}
		base.OnUpdate();

		mTempTime += Time.deltaTime;
		if (mTempTime >= Delay)
		{
			mDurationTime += Time.deltaTime;
			if (mDurationTime >= alphaTime)
			{
				Stop();
			}

			// mAdder is the unsigned distance covered so far. Clamping it to mSubSize makes the
			// final alpha land exactly on endAlpha.
			mAdder += alphaSpeed * Time.deltaTime;
			if (mAdder >= mSubSize)
			{
				mAdder = mSubSize;
				Stop();
			}
			// The sign of mSubStruct picks the direction, so fade-outs subtract.
			if (mSubStruct < 0)
			{
				mCanvasGroup.alpha = startAlpha - mAdder;
			}
			else
			{
				mCanvasGroup.alpha = startAlpha + mAdder;
			}
		}
	}
}
