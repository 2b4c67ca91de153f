/*
 * Plays animation-event effects for a pet model by forwarding an effect id to EffectManager for
 * the owning unit. The unit is assigned externally or found lazily on the first event and cached
 * for later events.
 */
using UnityEngine;
using XLua;


/// <summary>
/// 宠物技能播放组件
/// </summary>
[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class PartnerSkillRecieverComponent : MonoBehaviour
{
    /// <summary>
    /// 宠物对象
    /// </summary>    
    private IUnitObject m_pUnitObject;

    public IUnitObject UnitObject { get { return this.m_pUnitObject; } set { this.m_pUnitObject = value; } }

    private Transform mTransform = null;

    private void Awake()
    {
        mTransform = transform;
    }

    /// <summary>
    /// 播放动画中的ScriptEvent事件 , 创建指定id的效果.
    /// </summary>
    /// <param name="effectID"></param>
    public void OnAnimatorEffect(int effectID)
    {
        if (UnitObject == null)
        {
            // Lazy lookup expects the model to sit two levels below an object carrying
            // ISkillEffect, and takes its Sender as the owner; the result is cached, so this runs
            // only once.
            UnitObject = mTransform.parent.parent.GetComponent< ISkillEffect >().Sender;
        }

        EffectManager.Instance.PlayEffect(UnitObject, effectID);
    }

    public void OnAnimatorSound()
    {
    }


    //播放消失过程中的结束事件
    public void OnAnimatorModelInvisiableEndEvent()
    {
    }
}
