/*
 * NPC object type that adds nothing of its own. Each override only calls the NpcObject base.
 */
using SysUtils;
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class TriggerNpcObject : NpcObject
{
	public override void CreateObject()
	{
		base.CreateObject();
	}

	public override void InstantiateComplete(GameObject go)
	{
		base.InstantiateComplete(go);
	}

	public override void DestroyObject()
	{
		base.DestroyObject();
	}
}
