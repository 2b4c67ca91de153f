/*
 * Tints a mesh renderer every frame through a material property block instead of editing the
 * material. Each instance joins a static list in Awake and leaves it in OnDestroy, so
 * SetNightLightsVisible can toggle all night-light objects together. Night lights fade toward
 * white by day according to the day/night blend, and the tint updates only while the dynamic
 * caster check passes.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShadowOcclusionDynamic : MonoBehaviour
{
    [Header("作为夜晚照明使用")]
    public bool nightLight;
    public Color color = Color.red;
    [Range(0.1f, 1)]public float transparent = 1;

    private MaterialPropertyBlock mpb;
    private MeshRenderer mr;
    private int colorPropId;
    private GameObject go;

    public static void SetNightLightsVisible(bool visible)
    {
        foreach (var tmp in allObjs)
        {
            // Skips objects already in the requested state, avoiding redundant SetActive calls.
            if (tmp.nightLight && tmp.go != null && tmp.go.activeSelf != visible)
            {
                tmp.go.SetActive(visible);
            }
        }
    }
    private static List<ShadowOcclusionDynamic> allObjs = new List<ShadowOcclusionDynamic>();

    private void OnEnable()
    {
        if (mr != null) mr.enabled = true;
        // Applies the tint at once so a re-enabled renderer doesn't wait a frame.
        Update();
    }

    private void OnDisable()
    {
        if (mr != null) mr.enabled = false;
    }

    private void Awake()
    {
        mpb = new MaterialPropertyBlock();
        mr = GetComponent<MeshRenderer>();
        go = gameObject;
        colorPropId = Shader.PropertyToID("_Color");

        allObjs.Add(this);
    }
    // Update is called once per frame
    private void Update()
    {
        if (mr != null && mpb != null && QualityCulling.ShadowOcclusionLOD.IsDynamicCasterEnabled())
        {
            var tmpColor = color;
            // Transparent scales alpha, e.g. alpha 1 with transparent 0.5 gives 0.5.
            tmpColor.a *= transparent;

            //如果是光源，需要在黑夜中才显示，同时白天不影响光照。
            if (DayNight.Instance != null && nightLight)
            {
                //白天消失
                if (DayNight.Instance.blend < 0.001f)
                {
                    // A blend near zero counts as full day, and white removes the tint.
                    tmpColor.r = 1;
                    tmpColor.g = 1;
                    tmpColor.b = 1;
                }
                //黑夜恢复
                else if (DayNight.Instance.blend <= 0.989f)
                {
                    // Example: red 0.2 at blend 0.5 becomes 0.6, and above 0.989 the color stays
                    // unchanged.
                    tmpColor.r = Mathf.Lerp(1, tmpColor.r, DayNight.Instance.blend);
                    tmpColor.g = Mathf.Lerp(1, tmpColor.g, DayNight.Instance.blend);
                    tmpColor.b = Mathf.Lerp(1, tmpColor.b, DayNight.Instance.blend);
                }
            }
            
            mpb.SetColor(colorPropId, tmpColor);
            mr.SetPropertyBlock(mpb);
        }
    }

    private void OnDestroy()
    {
        mpb = null;
        mr = null;

        // Keeps the static list from holding destroyed components.
        allObjs.Remove(this);
    }
}
