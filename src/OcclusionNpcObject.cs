/*
 * Sets up an occlusion NPC's model once it has loaded. The model's active state follows the global
 * show-unit setting. An optional per-axis scale comes from the synced "sx", "sy" and "sz"
 * properties.
 */
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class OcclusionNpcObject : NpcObject
{
    public override void CreateObject()
    {
        base.CreateObject();
    }

    public override void InstantiateComplete(GameObject go)
    {
        base.InstantiateComplete(go);
        go.SetActive(UnitObjectManager.Instance.GetShowUnit());
        Vector3 one = Vector3.one;
        one.x = base.DataObject.QueryPropFloat("sx");
        one.y = base.DataObject.QueryPropFloat("sy");
        one.z = base.DataObject.QueryPropFloat("sz");
        // The scale is applied only when all three axes are positive. For example, (2, 1, 0) keeps
        // the prefab's scale, which also covers properties that are missing or zero.
        if (((one.x > 0f) && (one.y > 0f)) && (one.z > 0f))
        {
            base.ModelObject.transform.localScale = one;
        }
    }

    public override void DestroyObject()
    {
        base.DestroyObject();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
    }
}
