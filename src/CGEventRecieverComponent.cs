/*
 * Shows or hides listed objects whose names contain an event's string, re-activates all of them on
 * disable, and accepts other event names with empty handlers.
 */
using UnityEngine;
using System;

/// <summary>
/// UnityEnventReceiver组件b
/// </summary>
public class CGEventRecieverComponent : MonoBehaviour
{

    /// <summary>
    /// Objects the handlers act on; null entries are skipped.
    /// </summary>
    public GameObject[] ShowList;

    /// <summary>
    /// Restores every listed object to active, so the set starts visible the next time this
    /// component is used.
    /// </summary>
    void OnDisable()
    {
        if (ShowList == null)
        {
            return;
        }
        for (int i = 0; i < ShowList.Length; i++)
        {
            if (ShowList[i] != null)
            {
                ShowList[i].SetActive(true);
            }
        }
    }
    ///<summary>
    ///显示节点
    ///</summary>
    public void OnShowGoEvent(string name)
    {
        for (int i = 0; i < ShowList.Length; i++)
        {
            if (ShowList[i] != null)
            {
                // This is a substring match, so a name of "WQ" affects both "L_WQ_1" and "R_WQ_2".
                if (ShowList[i].name.Contains(name))
                {
                    ShowList[i].SetActive(true);
                }
            }
        }
    }
    ///<summary>
    ///隐藏节点 
    ///</summary>
    public void OnHideGoEvent(string name)
    {
        for (int i = 0; i < ShowList.Length; i++)
        {
            if (ShowList[i] != null)
            {
                if (ShowList[i].name.Contains(name))
                {
                    ShowList[i].SetActive(false);
                }
            }
        }
    }

    public void OnAnimatorModelInvisiableEndEvent()
    { }


    public void OnAnimatorSound() { }
    public void OnHideWeaponEvent() { }
    public void OnArrowJZEvent(string actionName) { }
    public void OnIdleEvent() { }
    public void OnIdleEventIndex() { }
    public void OnNormalIdleEvent() { }

    public void OnIVewAnimatorRandomSound() { }
}
