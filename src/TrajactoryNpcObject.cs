/*
 * NPC object that hides its child named "effect" when loaded and when destroyed. It shows that
 * child once the object stops moving in the horizontal plane.
 */
using SysUtils;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class TrajactoryNpcObject : NpcObject
{
	private Transform mEffectTrans;

	private Vector2 temp1 = Vector2.zero;

	private Vector2 temp2 = Vector2.zero;

	public override void CreateObject()
	{
		base.CreateObject();
	}

	public override void InstantiateComplete(GameObject go)
	{
		base.InstantiateComplete(go);

		this.mEffectTrans = go.transform.Find("effect");
		if (this.mEffectTrans != null)
		{
			this.mEffectTrans.gameObject.SetActive(false);
		}

		base.AddMoveBase();

		// These flags mark the object as a trajectory object rather than a role, player or NPC.
		this.IsRole = false;
		this.IsPlayer = false;
		this.IsNpc = false;
		this.IsTrajactoryNpcObject = true;
	}

	public override void DestroyObject()
	{
		if (this.mEffectTrans != null)
		{
			this.mEffectTrans.gameObject.SetActive(false);
		}
		base.DestroyObject();
	}

	public override void OnUpdate()
	{
		base.OnUpdate();

		if (this.ModelObject == null || this.mEffectTrans == null)
		{
			return;
		}
		// temp2 holds this update's x/z position and temp1 holds the previous one, so equal values
		// mean no horizontal movement. Because temp1 starts at zero, an object at x=0, z=0 shows
		// the effect on its first update. Once shown, the effect is never turned off here.
		temp2.x = this.Position.x;
		temp2.y = this.Position.z;
		if (temp1 == temp2 && !this.mEffectTrans.gameObject.activeSelf)
		{
			this.mEffectTrans.gameObject.SetActive(true);
		}
		temp1.x = this.Position.x;
		temp1.y = this.Position.z;
	}
}
