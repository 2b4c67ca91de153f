/*
 * Places a HUD element at its owner's projected screen position plus screenoffset, converted into
 * HUD-root local coordinates.
 */
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class PinAnim : HUDAnimBase
{
    private Vector2 outPos;

	#region implemented abstract members of HUDAnimBase

	public override void UnInit ()
	{
		base.UnInit ();
	}

	public override void Start ()
	{
		base.Start ();
	}

	public override void OnUpdate ()
	{
		// Stop is called first, yet the placement below still runs in this same call.
		Stop ();
		
		base.OnUpdate ();

		Vector3 pos = WorldToSceenPos();
		pos = pos + screenoffset;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(HUDManager.Instance.GetHUDNumRoot(), pos, HUDManager.Instance.RootImageNumCanvas().worldCamera, out outPos);
		mRect.anchoredPosition =outPos;
	}
	#endregion
}
