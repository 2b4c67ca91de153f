/// <summary>
/// 添加特效
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class BuffEffectAdd : IBuff
{
    /// <summary>
    /// The effect to play, read once at init and used only when the buff ends.
    /// </summary>
    private int mEffectId;

    public override void OnInit(long unitId, long buffId, IUnitObject owner)
    {
        base.OnInit(unitId, buffId, owner);

        // Looks up the config by buffId instead of using the base's stored info, then keeps just
        // the mEffectAdd id.
        BuffInfo buffInfo = SkillData.GetBuffInfo(buffId);

        mEffectId = buffInfo.mEffectAdd;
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
        // The effect plays as the buff ends, not when it starts, and is skipped if no unit is
        // attached any more.
        if (UnitObject != null)
        {
            EffectManager.Instance.PlayEffect(UnitObject, mEffectId);
        }

        base.OnDestroy();
    }
}
