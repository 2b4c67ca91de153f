/*
 * While enabled, this listens for OnChangeEffectColor. On the first event it tints each particle
 * system in colors with the jump color at the same index from the sender's fashion item, and
 * disabling resets it so the next enable can tint again.
 */
using UnityEngine;

public class JumpColorChanger : MonoBehaviour
{
    public ParticleSystem[] colors;

    private bool bChanged = false;
    private IUnitObject owner = null;

    void Awake()
    {

    }
    void OnEnable()
    {
        ClientEventManager.Instance.AddEventListener("OnChangeEffectColor", OnChangeColor);
    }


    void OnChangeColor(object obj)
    {
        if (bChanged)
        {
            return;
        }


        this.owner = obj as IUnitObject;


        // Set before the item lookup, so a missing fashion item still blocks every later event
        // until OnDisable.
        this.bChanged = true;

        var item = FashionData.GetFashionItem(this.owner.mFashionID);
        if (null == item)
        {
            return;
        }

        // JumpColors is indexed by position in colors, so the item needs at least as many jump
        // colors as there are particle systems.
        for (int i = 0, lmax = colors.Length; i < lmax; i++)
        {
            var main = colors[i].main;
            main.startColor = new ParticleSystem.MinMaxGradient(item.JumpColors[i]);
        }
    }

    void OnDisable()
    {
        this.owner = null;
        this.bChanged = false;
        ClientEventManager.Instance.RemoveEventListener("OnChangeEffectColor", OnChangeColor);

    }


}
