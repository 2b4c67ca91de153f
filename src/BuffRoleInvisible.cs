/*
 * Buff that plays an invisibility effect on a RoleObject owner when initialised and removes it on
 * destroy; other owner types get nothing, and the remaining overrides only call IBuff.
 */
using XLua;
using UnityEngine;

[LuaCallCSharp]
[Hotfix]
public class BuffRoleInvisible : IBuff
{
    public override void OnInit(long unitId, long buffId, IUnitObject owner)
    {
        base.OnInit(unitId, buffId, owner);

        if(owner is RoleObject && owner.FightComponent != null)
        {
            owner.FightComponent.PlayInvisibleEffect();
        }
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
        // Uses the UnitObject property because owner exists only in OnInit; the same RoleObject
        // and FightComponent test as OnInit pairs this removal with that play.
        if(UnitObject is RoleObject && UnitObject.FightComponent != null)
        {
            UnitObject.FightComponent.DestroyInvisibleEffect();
        }
        base.OnDestroy();
    }
}
