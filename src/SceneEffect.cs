/*
 * Turns two groups of scene effect objects on or off according to the effect quality in
 * PlayerPrefsManager. High shows both groups, Mid only the middle group, and Low neither. The
 * setting is applied once at start and again on every GameOption_QualityChange event, and the
 * listener is removed on destroy. Any other quality string, or a null manager, leaves the objects
 * as they are.
 */
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class SceneEffect : MonoBehaviour
{
    /// <summary>
    /// Shown only at High quality; a null array and null entries are skipped.
    /// </summary>
    public GameObject[] mHighEffect;
    /// <summary>
    /// Shown at High and Mid quality, hidden at Low.
    /// </summary>
    public GameObject[] mMiddleEffect;

    private void Start()
    {
        // The handler ignores its argument, so a direct call with null applies the current setting
        // before any change event arrives.
        SetEffectOption(null);
        ClientEventManager.Instance.AddEventListener("GameOption_QualityChange", SetEffectOption);
    }

    private void SetEffectOption(object obj)
    {
        if (PlayerPrefsManager.Instance != null)
        {
            if (PlayerPrefsManager.Instance.EffectQuality == "High")
            {
                // High: both groups active.
                int i = 0;
                if (mHighEffect != null)
                {
                    for (i = 0; i < mHighEffect.Length; i++)
                    {
                        if (mHighEffect[i] != null)
                        {
                            mHighEffect[i].SetActive(true);
                        }
                    }
                }

                if (mMiddleEffect != null)
                {
                    for (i = 0; i < mMiddleEffect.Length; i++)
                    {
                        if (mMiddleEffect[i] != null)
                        {
                            mMiddleEffect[i].SetActive(true);
                        }
                    }
                }
            }
            else if (PlayerPrefsManager.Instance.EffectQuality == "Mid")
            {
                // Mid: high-only effects hidden, middle effects shown.
                int i = 0;
                if (mHighEffect != null)
                {
                    for (i = 0; i < mHighEffect.Length; i++)
                    {
                        if (mHighEffect[i] != null)
                        {
                            mHighEffect[i].SetActive(false);
                        }
                    }
                }

                if (mMiddleEffect != null)
                {
                    for (i = 0; i < mMiddleEffect.Length; i++)
                    {
                        if (mMiddleEffect[i] != null)
                        {
                            mMiddleEffect[i].SetActive(true);
                        }
                    }
                }
            }
            else if (PlayerPrefsManager.Instance.EffectQuality == "Low")
            {
                // Low: both groups hidden.
                int i = 0;
                if (mHighEffect != null)
                {
                    for (i = 0; i < mHighEffect.Length; i++)
                    {
                        if (mHighEffect[i] != null)
                        {
                            mHighEffect[i].SetActive(false);
                        }
                    }
                }

                if (mMiddleEffect != null)
                {
                    for (i = 0; i < mMiddleEffect.Length; i++)
                    {
                        if (mMiddleEffect[i] != null)
                        {
                            mMiddleEffect[i].SetActive(false);
                        }
                    }
                }
            }
        }
    }

    private void OnDestroy()
    {
        // Passes the same handler given to AddEventListener in Start, ending this component's
        // subscription. The arrays are then dropped.
        ClientEventManager.Instance.RemoveEventListener("GameOption_QualityChange", SetEffectOption);
        mHighEffect = null;
        mMiddleEffect = null;
    }
}
