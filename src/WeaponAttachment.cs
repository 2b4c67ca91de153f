/*
 * Weapon attachment that adds animation playback to the base attachment. PlayAction plays the
 * named state on the model's Animator, and does nothing until the model has loaded.
 */
using UnityEngine;

/// <summary>
/// 武器
/// </summary>
public class WeaponAttachment : IAttachment {

    private Animator mWeaponAnimator;

    public WeaponAttachment() {
    }

    public override void OnInit(long unitId, long attachId, IUnitObject owner) {
        base.OnInit(unitId, attachId, owner);
    }

    public override void PlayAction(string actionName) {
        if (mAttachModel == null) {
            return;
        }

        // Cached on first use; if the model has no Animator it stays null and the lookup is
        // retried on each call.
        if (mWeaponAnimator == null) {
            mWeaponAnimator = mAttachModel.GetComponent<Animator>();
        }
        if (mWeaponAnimator != null) {
            mWeaponAnimator.Play(actionName);
        }
    }

    public override void OnDestroy() {
        base.OnDestroy();
        mWeaponAnimator = null;
    }
}
