/*
 * Combines all meshes under this object into static batches on Awake.
 */
using UnityEngine;

public class ShadowOcclusionDummyRoot : MonoBehaviour
{
    private void Awake()
    {
        StaticBatchingUtility.Combine(gameObject);
    }
}
