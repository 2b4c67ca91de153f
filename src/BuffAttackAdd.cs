/*
 * Buff whose init, per-frame update, execute and destroy hooks only forward to the IBuff base
 * implementation, adding no behaviour of its own.
 */
using UnityEngine;
using XLua;
using UnityEngine.AI;

[Hotfix]
public class BuffAttackAdd : IBuff
{
    public override void OnInit(long unitId, long buffId, IUnitObject owner)
    {
        base.OnInit(unitId, buffId, owner);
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
        base.OnDestroy();
    }
}
