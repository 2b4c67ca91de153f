/*
 * Buff that lifts its owner one unit up when initialised and, on destroy, places it at the ground
 * height the navmesh reports under it, not back at its starting height.
 */
using XLua;
using UnityEngine;

[LuaCallCSharp]
[Hotfix]
public class BuffYOffset : IBuff
{
    public override void OnInit(long unitId, long buffId, IUnitObject owner)
    {
        base.OnInit(unitId, buffId, owner);

        SetBuffEffect();
    }

    private void SetBuffEffect()
    {
        // Adds exactly 1 to the current y; each initialisation adds another unit.
        var pos = new Vector3(UnitObject.Position.x,
            UnitObject.Position.y + 1,
            UnitObject.Position.z);

        UnitObject.Position = pos;
    }

    public override void UpdateState()
    {
        base.UpdateState();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
    }

    public override void Excute()
    {
        base.Excute();
    }

    public override void OnDestroy()
    {
        if(UnitObject != null && UnitObject.Transform != null)
        {
            // 偏移恢复
            var pos = new Vector3(UnitObject.Position.x,
                UnitObject.Position.y,
                UnitObject.Position.z);
            // Sets y from the navmesh ground, so any height change during the buff is also
            // discarded, not only the one-unit lift.
            pos.y = NavMeshDataManager.Instance.GetGroundHeight(UnitObject.Position, 0.5f);

            UnitObject.Position = pos;
        }
        
        base.OnDestroy();
    }
}
