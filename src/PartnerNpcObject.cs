/*
 * Partner NPC that, once its model is instantiated, adds skill, fight and movement parts on top of
 * the base NPC setup.
 */
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class PartnerNpcObject : NpcObject
{
    public override void CreateObject()
    {
        base.CreateObject();
    }

    public override void InstantiateComplete(GameObject go)
    {
        base.InstantiateComplete(go);
        base.AddSkillBase();
        base.AddFightBase();
        base.AddMoveBase();
    }
}
