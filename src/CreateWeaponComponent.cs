/*
 * Collects a model's weapon transforms and an optional quiver animator from fixed bone paths once
 * in Awake, then shows, hides or animates those weapons by exact name. Every method after Awake
 * uses mWeaponTransformList, so Awake must run first.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class CreateWeaponComponent : MonoBehaviour
{
    /// <summary>
    /// Holds left-hand weapons first, then right-hand weapons, each in numbered order.
    /// </summary>
    private List<Transform> mWeaponTransformList;
    private Animator mJZAnimator;
    public void Awake()
    {
        // The quiver animator is optional; ArrowJZEvent does nothing when it is missing.
        Transform arrowjz = this.transform.Find("Bip001/WQ");
        if (arrowjz!=null)
        {
          mJZAnimator = this.transform.Find("Bip001/WQ").GetComponent<Animator>();
        }

        mWeaponTransformList = new List<Transform>();
        if (this.transform.Find("Bip001 L Hand/WQ")!=null)
        {
            Transform leftHand = this.transform.Find("Bip001 L Hand/WQ");
            int leftCount = leftHand.childCount;
            // Looks children up by name rather than by index: with 3 children under the left WQ
            // node it finds L_WQ_1, L_WQ_2 and L_WQ_3.
            for (int i = 1;i < leftCount+1;i++)
            {
                Transform weapon = leftHand.Find("L_WQ_"+i);
                mWeaponTransformList.Add(weapon);
            }
        }
        if (this.transform.Find("Bip001 R Hand/WQ")!=null)
        {
            Transform rightHand = this.transform.Find("Bip001 R Hand/WQ");
            int rightCount = rightHand.childCount;
            for (int i = 1; i < rightCount+1; i++)
            {
                Transform weapon = rightHand.Find("R_WQ_" + i);
                mWeaponTransformList.Add(weapon);
            }
        }

    }

    /// <summary>
    /// Plays the state on every listed weapon whose name equals name exactly and which has an
    /// Animator.
    /// </summary>
    public void PlayWeaponAnimator(string name,string action)
    {
        for (int i = 0; i < mWeaponTransformList.Count; i++)
        {
            if (mWeaponTransformList[i].name==name)
            {
                Animator animator = mWeaponTransformList[i].GetComponent<Animator>();
                if (animator!=null)
                {
                    animator.Play(action);
                }
            }
        }
    }

    /// <summary>
    /// 显示特定武器 (icon) (icon,icon_2)
    /// </summary>
    /// <param name="name"></param>
    public void ShowWeapon(string name)
    {
        // Makes the named weapon the only active one: matches are activated and all others
        // deactivated, with SetActive called only when the state changes.
        for (int i = 0; i < mWeaponTransformList.Count; i++)
        {
            if (mWeaponTransformList[i].name==name)
            {
                if (!mWeaponTransformList[i].gameObject.activeSelf)
                {
                    mWeaponTransformList[i].gameObject.SetActive(true);
                }
            }
            else
            {
                if (mWeaponTransformList[i].gameObject.activeSelf)
                {
                    mWeaponTransformList[i].gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// 隐藏所有
    /// </summary>
    public void HideAllWeapon()
    {
        for (int i = 0; i < mWeaponTransformList.Count; i++)
        {
            if (mWeaponTransformList[i].gameObject.activeSelf)
            {
                mWeaponTransformList[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 播放箭筒动画
    /// </summary>
    /// <param name="actionName"></param>
    public void ArrowJZEvent(string actionName)
    {
        if (mJZAnimator!=null)
        {
            mJZAnimator.Play(actionName);
        }

    }
}
