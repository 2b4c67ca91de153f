/*
 * Applies per-layer cull distances to the attached camera. On enable and on inspector edits, it
 * writes the first enabledAmount layer/distance pairs into a 32-slot array. On disable, it writes
 * an all-zero array, which makes Unity cull every layer at the far clip plane.
 */
using UnityEngine;

#pragma warning disable 1591

[RequireComponent(typeof(Camera))]
public class CullingDistances : MonoBehaviour
{
    /// <summary>
    /// Number of leading entries in layers and distances that Refresh applies. Refresh indexes both
    /// arrays up to this count, so neither array may be shorter.
    /// </summary>
    [SerializeField, HideInInspector] public int enabledAmount = 0;
    [SerializeField, HideInInspector] public int[] layers = null;
    [HideInInspector, SerializeField] public float[] distances = null;

    public CullingDistances() {}

    void OnEnable()
    {
        Refresh();
    }

    void OnDisable()
    {
        var camera = GetComponent<Camera>();
        if (camera != null) {
            camera.layerCullDistances = new float[32];
        }
    }

    void OnValidate()
    {
        if (enabled) {
            Refresh();
        } else {
            // Inspector changes on a disabled component clear the distances instead of applying
            // them.
            OnDisable();
        }
    }

    void Refresh()
    {
        var camera = GetComponent<Camera>();
        if (camera != null && layers != null && distances != null) {
            float[] newLayerCullDistances = new float[32];
            for (int i = 0; i < enabledAmount; ++i) {
                int layer = layers[i];
                // Layers outside 0–31 are skipped. If a layer appears twice, the later entry's
                // distance wins.
                if (layer >= 0 && layer < newLayerCullDistances.Length) {
                    newLayerCullDistances[layer] = distances[i];
                }
            }
            camera.layerCullDistances = newLayerCullDistances;
        }
    }
}
