/*
 * Moves a HUD element along a chain of screen-space points. Start takes the first point as its
 * target and splits moveTime evenly over all the points. OnUpdate adds displacement toward the
 * current target into adder, then converts the owner's projected screen position plus adder and
 * both offsets into HUD-root local coordinates. NextPos makes the next point the target once the
 * current leg's length is used up. Start needs a non-empty ptList and removes points from it as it
 * goes.
 */
using System.Collections.Generic;
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class MoveAnim : HUDAnimBase
{
	private Vector2				startPos = Vector2.zero ;
	public List<Vector2>		ptList;
	public Vector2				endPos= Vector2.zero;
	public float				moveTime = 1.0f;
	float						moveSpeed = 1.0f;
	public float				mSubstruct;
	public Vector3				adder = Vector3.zero;

	int							ptCount;
	float						eachMoveTime;
	private Vector2				outPos= Vector2.zero;

	#region
	public override void UnInit()
	{
		base.UnInit();
		adder = Vector3.zero;
		endPos = Vector2.zero;
		startPos = Vector2.zero;
		ptList = null;
		mTempTime = 0;
	}

	public override void Start()
	{
		base.Start ();
		startPos = WorldToSceenPos();
		adder = Vector2.zero;
		
		ptCount = ptList.Count;
		// Each leg gets the same time, however long it is; with moveTime 1 and four points, each
		// leg lasts 0.25 s.
		eachMoveTime = moveTime/ptCount;
		endPos = ptList[0];
		ptList.RemoveAt (0);

		screenoffset = mOwner.mScreenOffset;	
		mSubstruct = Vector3.Distance(endPos,startPos);
		// The speed is set so that this leg takes eachMoveTime; a 50-unit leg over 0.25 s gives
		// 200 units per second.
		moveSpeed = mSubstruct /eachMoveTime;
	}

	public override void OnUpdate()
	{
		if(!Running)
			return;

		base.OnUpdate ();

		mTempTime += Time.deltaTime ;
		if(mTempTime > Delay)
		{
			mDurationTime += Time.deltaTime;
			if(mDurationTime >= moveTime)
			{
				Stop();
				return;
			}

			Vector3 pos = WorldToSceenPos();
			Vector2 offset = endPos - startPos;
			Vector3 dir = offset.normalized;
			Vector3 v = dir*moveSpeed*Time.deltaTime;
			adder +=  v  ;
			// This is the length of the leg still left. When it reaches zero the next point
			// becomes the target, and any overshoot from this frame stays in adder.
			mSubstruct -= v.magnitude;
			if(mSubstruct <= 0)
			{
				if(!NextPos())
				{
					Stop();
					return ;
				}
			}

			pos = pos + adder + screenoffset + userOffset;
			RectTransformUtility.ScreenPointToLocalPointInRectangle(HUDManager.Instance.GetHUDNumRoot(), pos, HUDManager.Instance.RootImageNumCanvas().worldCamera, out outPos);
			mRect.anchoredPosition =outPos;
		}
	}

	public override void ForceOffsetPos(Vector3 pos)
	{
		base.ForceOffsetPos (pos);
		userOffset = pos;
		// While the animation is stopped, OnUpdate does not move the element, so the new offset is
		// applied here right away.
		if(!Running)
		{
			Vector3 screen = WorldToSceenPos();
			Vector3 p = screen + screenoffset + userOffset + adder;
			RectTransformUtility.ScreenPointToLocalPointInRectangle(HUDManager.Instance.GetHUDNumRoot(), p, HUDManager.Instance.RootImageNumCanvas().worldCamera, out outPos);
			mRect.anchoredPosition = outPos;
		}
	}

	public bool NextPos()
	{
		if(ptList.Count>0)
		{
			startPos = endPos;
			endPos = ptList[0];		
			ptList.RemoveAt (0);
			
			// The new leg starts where the last one ended, and its speed is recomputed to keep the
			// same time per leg.
			mSubstruct = Vector3.Distance(endPos,startPos);
			moveSpeed = mSubstruct /eachMoveTime;
			return true;
		}
		return false;
	}
	#endregion
}
