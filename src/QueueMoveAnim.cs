/*
 * Stacks HUD image numbers upward. Each new number re-offsets every entry by its index from the
 * newest, and OnUpdate removes numbers that have stopped running.
 */
using System.Collections.Generic;
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class QueueMoveAnim : HUDAnimBase
{
	private List<HUDImageNumber>						mImageNums = new List<HUDImageNumber>();

	#region implemented abstract members of HUDAnimBase

	public override void UnInit ()
	{
		base.UnInit ();
		mTempTime = 0;
		mImageNums.Clear ();
	}

	public void Clear()
	{
		mTempTime = 0;
		mImageNums.Clear ();
	}

	public override void Start ()
	{
		base.Start ();
	}

	public void AddImageNumber(HUDImageNumber image)
	{
		if( !mImageNums.Contains( image ) )
		{
			mImageNums.Add(image);
			MoveChildren();
		}
	}

	private void MoveChildren()
	{
		for( int i = mImageNums.Count-1;i >= 0;i-- )
		{
			HUDImageNumber current = mImageNums[i];
			Vector2 pos = Vector2.zero;
			float index = mImageNums.Count -i -1;
			Vector2  size =	current.GetSize();
			// The offset is positive, so older entries rise above the newest; three items 30 high
			// get y = 60, 30, 0.
			pos.y = index*(size.y);
			current.OffsetMoveAnima(pos);
		}
	}

	public override void OnUpdate ()
	{
		if(!Running)
			return;
		
		base.OnUpdate ();
		if( mImageNums.Count <= 0 )
		{
			return;
		}
		
		// The loop runs backward so that RemoveAt does not skip the next entry. The positions of
		// the remaining entries are not recomputed.
		for( int i = mImageNums.Count-1; i >= 0 ; i-- )
		{
			if(mImageNums[i] != null && !mImageNums[i].Running)
			{
				mImageNums.RemoveAt(i);
			}
		}
	}
	#endregion
}
