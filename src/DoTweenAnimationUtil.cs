/*
 * Replaces the end value of one DOTween animation on the same GameObject with a stored width and
 * height each time the object is enabled. SetUIWidthHeightData stores the id and size and sets a
 * flag. Awake caches the components, and OnEnable applies the change and clears the flag, so the
 * values must be set before enabling to take effect.
 */
using DG.Tweening;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class DoTweenAnimationUtil : MonoBehaviour
{
    private DOTweenAnimation[] components;
    private Vector2 offset = Vector2.zero;
    private string animId;
    private bool bSet;
    public void SetUIWidthHeightData(string Id, float width, float height)
    {
        this.animId = Id;
        this.offset.x = width;
        this.offset.y = height;
        this.bSet = true;
    }
    private void Awake()
    {
        this.components = base.GetComponents<DOTweenAnimation>();
    }
    private void OnEnable()
    {
        this.RealSetData();
    }
    private void RealSetData()
    {
        // Nothing is applied if Awake has not cached the components or no data was set. The flag
        // is cleared in every case, so one set is used for at most one enable.
        if (this.components != null && this.bSet)
        {
            DOTweenAnimation[] array = this.components;
            for (int i = 0; i < array.Length; i++)
            {
                DOTweenAnimation dOTweenAnimation = array[i];
                // Only the first component with a matching id is changed; the loop stops there.
                if (dOTweenAnimation.id == this.animId)
                {
                    (dOTweenAnimation.tween as Tweener).ChangeEndValue(this.offset, true);
                    break;
                }
            }
        }
        this.bSet = false;
    }
}
