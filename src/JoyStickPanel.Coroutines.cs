/*
 * Holds the delayed steps of the joystick panel as coroutines, each waiting a fixed time or until
 * the end of the frame before hiding UI objects, destroying an effect or restoring the skill
 * panel. It also declares two private enums used by the rest of the class.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class JoyStickPanel : IView
{
    private enum CarrierOperateType
    {
        GetOn = 0,
        GetOff = 1,
    }

    private enum STICK_SKILL_TYPE
    {
        NORMAL_SKILL = 0,
        PARTNER_SKILL = 1,
        SPECIAL_SKILL = 2,
        ATTACK_SKILL = 3,
    }

    /// <summary>
    /// The effect is removed from the dictionary before it is destroyed so later lookups cannot
    /// return it; if the key is already gone, nothing happens.
    /// </summary>
    private IEnumerator DoHideSkill3LayerEffect(float t, long skillId)
    {
        yield return new WaitForSeconds(t);
        if (mSkillUIEffectDic.ContainsKey(skillId))
        {
            var obj = mSkillUIEffectDic[skillId];
            mSkillUIEffectDic.Remove(skillId);
            UIEffectManager.DestoryEffect(obj);
        }
    }

    private IEnumerator OnHideBossSmallSkill(float time)
    {
        yield return new WaitForSeconds(time);
        mDBM.gameObject.SetActive(false);
    }

    /// <summary>
    /// Chains two waits: after 2.5 s the color tween reverts over 1 s, then OnHideEnemyStart hides
    /// the object 1.5 s later, 4 s in total.
    /// </summary>
    private IEnumerator OnHideEnemySmallSkill()
    {
        yield return new WaitForSeconds(2.5f);
        var skillZoom = mSmallSkill.GetComponent<UGUITweenColor>();
        skillZoom.duration = 1f;
        skillZoom.Revert();
        StartCoroutine(OnHideEnemyStart());
    }

    private IEnumerator OnHideEnemyStart()
    {
        yield return new WaitForSeconds(1.5f);
        mSmallSkill.gameObject.SetActive(false);
    }

    private IEnumerator DoHide3DSkillEffect()
    {
        yield return new WaitForSeconds(2.5f);
        mBigSkill1.transform.parent.parent.gameObject.SetActive(false);
    }

    /// <summary>
    /// After 0.3 s, a null or empty param re-shows the skill group and refreshes its data; in every
    /// case the shared cooldown is reset and the buff component reapplies skill cooldowns.
    /// </summary>
    private IEnumerator OnDoSkillOperation(string param)
    {
        yield return new WaitForSeconds(0.3f);

        if (string.IsNullOrEmpty(param))
        {
            mSkill4.transform.parent.parent.gameObject.SetActive(true);

            GameTools.SafeActive(mSkillResume.gameObject, false);
            SetSkillData();
        }


        mAllSkillCD = mAllSkillCDSkill;

        if (GetRole().BuffComponent != null)
        {
            GetRole().BuffComponent.SetSkillCD();
        }
    }

    private IEnumerator HideTransformDelay(Transform t)
    {
        yield return new WaitForSeconds(3f);
        t.gameObject.SetActive(false);
    }

    private IEnumerator DoPlaySkill11AppearEffect()
    {
        yield return new WaitForEndOfFrame();
        PlaySkill11AppearEffect(true);
    }
}
