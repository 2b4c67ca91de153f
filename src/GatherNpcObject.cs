/*
 * Announces a gather NPC to client listeners: it dispatches Gather_Creat_Item with itself once its
 * model is instantiated, and Gather_Destory_Item before base destruction.
 */
using BrilaNo.Interface;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class GatherNpcObject : NpcObject
{
    public override void CreateObject()
    {
        base.CreateObject();
    }

    public override void InstantiateComplete(UnityEngine.GameObject go)
    {
        base.InstantiateComplete(go);
        ClientEventManager.Instance.DispatchEvent("Gather_Creat_Item",this);
    }

    public override void DestroyObject()
    {
        ClientEventManager.Instance.DispatchEvent("Gather_Destory_Item", this);
        base.DestroyObject();
    }
}
