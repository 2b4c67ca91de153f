/*
 * Lazily created singleton that holds registered HUD animations and drives them. Update calls
 * OnUpdate on each non-null entry, and Clear uninitializes all entries before emptying the list.
 */
using System;
using System.Collections.Generic;
using SysUtils;
using UnityEngine;

public class HUDAnimManager
{
	private static HUDAnimManager mInstance;

	private List<HUDAnimBase> mAnimations = new List<HUDAnimBase>();

	public static HUDAnimManager Instance
	{
		get
		{
			if (HUDAnimManager.mInstance == null)
			{
				HUDAnimManager.mInstance = new HUDAnimManager();
			}
			return HUDAnimManager.mInstance;
		}
	}

	public void Clear()
	{
		// Walking backwards lets an entry be removed during its own call without skipping the
		// entries still to visit.
		for (int i = mAnimations.Count - 1; i >= 0; i--)
		{
			if (mAnimations[i] != null)
			{
				mAnimations[i].UnInit();
			}
		}
		mAnimations.Clear();
	}

	public HUDAnimBase AddAnimate(HUDAnimBase hAnima)
	{
		// Duplicates are ignored, so an animation is updated once per Update.
		if (!mAnimations.Contains(hAnima))
		{
			mAnimations.Add(hAnima);
		}
		return hAnima;
	}

	public void RemoveAnimate(HUDAnimBase hAnima)
	{
		if (mAnimations.Contains(hAnima))
		{
			mAnimations.Remove(hAnima);
		}
	}

	public void Update()
	{
		for (int i = mAnimations.Count - 1; i >= 0; i--)
		{
			if (mAnimations[i] != null)
			{
				mAnimations[i].OnUpdate();
			}
		}
	}
}
