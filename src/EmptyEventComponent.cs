/*
 * Provides empty receivers so animation events with these method names have a target and do
 * nothing.
 */
using UnityEngine;

/// <summary>
/// UnityEnventReceiver组件
/// </summary>
public class EmptyEventComponent : MonoBehaviour
{
    public void OnIVewAnimatorRandomSound(string param)
    { }

    public void OnAnimatorModelInvisiableEndEvent()
    { }

    //技能位移
    public void OnSkillMovementCompleteCallback()
    { }

}
