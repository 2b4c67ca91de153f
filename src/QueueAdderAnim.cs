/*
 * Stacks HUD image numbers in a column. Each new number re-offsets every entry, and OnUpdate drops
 * numbers whose own animation has stopped. Adding a number that is already in the list does
 * nothing.
 */
using UnityEngine;
using System.Collections.Generic;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class QueueAdderAnim : HUDAnimBase
{
	private List<HUDImageNumber> mImageNums = new List<HUDImageNumber>();

	#region implemented abstract members of HUDAnimBase

	public override void UnInit ()
	{
		base.UnInit ();
		mTempTime = 0;
		mImageNums.Clear ();
	}

	public void Clear ()
	{
		mTempTime = 0;
		mImageNums.Clear ();
	}

	public override void Start ()
	{
		base.Start ();
	}

	public int Count
	{
		get
		{
			return mImageNums.Count;
		}
	}

	public void AddImageNumber(HUDImageNumber image)
	{
		if( !mImageNums.Contains( image ) )
		{
			mImageNums.Add(image);
			MoveCurrent();
		}
	}

	private void MoveCurrent()
	{
		if( mImageNums.Count >0 )
		{
			for( int i= mImageNums.Count-1; i>=0 ; i--)
			{
				HUDImageNumber current = mImageNums[i];
				Vector2 pos = Vector2.zero;
				Vector2  size =	current.GetSize();
				// The newest entry sits at zero and older ones move down one item height per step;
				// three items 20 high get y = -40, -20, 0.
				pos.y = (mImageNums.Count -i -1)*-size.y;
				mImageNums[i].OffsetMoveAnima(pos);
			}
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
		
		for( int i = mImageNums.Count-1; i >= 0 ; i-- )
		{
			// Null entries are skipped and kept. Removing an entry does not re-offset the rest
			// until the next add.
			if (mImageNums[i] != null && !mImageNums[i].Running)
			{
				mImageNums.RemoveAt(i);
			}
		}
	}
	#endregion
}
