/*
 * On destroy, sets the rim on the held renderer's material through MaterialUtil.SetRim, and does
 * nothing if no renderer is held. Init runs the base setup and then SetBuffEffect.
 */
using UnityEngine;

/// <summary>
/// 九尾状态
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class BuffNineChakra : IBuff
{
    
    private Renderer mRenderer;

    public override void OnInit(long unitId, long buffId, IUnitObject owner)
    {
        base.OnInit(unitId, buffId, owner);

        SetBuffEffect();
    }

    private void SetBuffEffect()
    {
        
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
        // A null renderer means there is no material to reset, so teardown stops here.
        if (mRenderer == null)
            return;

        // The second argument works out to 0.6, and Color32(255,255,255,255) is opaque white.
        MaterialUtil.SetRim(mRenderer.material, 0f, 1f - 0.4f, new Color32(255, 255, 255, 255));
    }
}
