/*
 * Shrinks every child particle system, including inactive ones, when the screen is narrower than a
 * 1334 by 750 aspect ratio. Awake records each system's starting local scale. Start multiplies
 * that scale by the ratio of the current aspect to the reference aspect, or restores it unchanged
 * on wider screens.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// UIParticleScale
/// </summary>
public class UIParticleScale : MonoBehaviour
{
    List<ScaleData> scaleDatas;
    void Awake()
    {
        scaleDatas = new List<ScaleData>();
        var ps = GetComponentsInChildren<ParticleSystem>(true);

        foreach (var p in ps)
        {
            scaleDatas.Add(new ScaleData()
            {
                transform = p.transform,
                beginScale = p.transform.localScale,
            });
        }
    }

    // Use this for initialization
    void Start()
    {
        var width = 1334;
        var height = 750;

        var rate = (float)width / (float)height;

        var nowRate = (float)Screen.width / (float)Screen.height;
        foreach (var d in scaleDatas)
        {

            if (d.transform != null)
            {
                if (nowRate < rate)
                {
                    // On a 4:3 screen, 1.333 / 1.779 is about 0.75, so scales drop by a quarter.
                    var nowp = nowRate / rate;
                    d.transform.localScale = d.beginScale * nowp;
                }
                else
                {
                    d.transform.localScale = d.beginScale;
                }
            }
        }
    }

    private class ScaleData
    {
        public Transform transform;
        public Vector3 beginScale = Vector3.one;
    }
}
