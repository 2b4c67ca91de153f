/*
 * An NPC subclass that, once its base object is created, looks up change-role data from its model
 * id and requests a load effect at its position, parented to its transform. The effect arrives
 * through a callback and is cached, so it can later be shown, hidden and repositioned, then
 * returned to the pool on destroy.
 */
using UnityEngine;
using XLua;
//护送Npc
[Hotfix]
[LuaCallCSharp]
public class CarrierNpcObject : NpcObject
{
    public ChangeRoleData skillData;

    //单位烟雾特效缓存对象
    private GameObject mInEffectObj;

    public override void CreateObject()
    {
        base.CreateObject();

        // ModelId is converted to a long before the lookup, and the result is kept in the public
        // skillData field.
        skillData = SkillData.GetChangeRoleInfo(GameTools.LongParse(ModelId));
        ShowLoadEffect();
    }

    public override void InstantiateComplete(GameObject go)
    {
        base.InstantiateComplete(go);
    }

    public override void DestroyObject()
    {
        //从池中回收烟雾特效对象
        if (mInEffectObj != null)
        {
            PoolManager.Instance.AddPool(mInEffectObj.gameObject, false);
            // Clearing the cache makes SetInEffectActive return early, and lets a later
            // ShowLoadEffect request a new effect.
            mInEffectObj = null;
        }
        base.DestroyObject();
    }

    //显示加载特效
    private void ShowLoadEffect()
    {
        // The load is skipped when there is no config, when the effect id is zero or negative, or
        // when an effect is already cached.
        if (npcConfigData == null || npcConfigData.EventLoadEffect <= 0 || mInEffectObj != null)
            return;
        EffectManager.Instance.PlayEffect(Position, npcConfigData.EventLoadEffect, transform, true, LoadEffectCallBack);
    }
    //加载特效完成回调
    private void LoadEffectCallBack(GameObject obj)
    {
        mInEffectObj = obj;
    }
    /// <summary>
    /// 设置烟雾特效显示与否
    /// </summary>
    /// <param name="state"></param>
    public void SetInEffectActive(bool state)
    {
        if (mInEffectObj == null || IsDead)
            return;
        mInEffectObj.SetActive(state);
        //更改烟雾特效位置
        if (state)
        {
            // When the effect is shown, it is moved to the NPC's current local position.
            mInEffectObj.transform.localPosition = Transform.localPosition;
        }
    }
}
