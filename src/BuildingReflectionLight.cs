/*
 * Each frame, including in edit mode, publishes the direction opposite this object's forward axis
 * as a global shader vector.
 */
using UnityEngine;

/// <summary>
/// 写入镜面反射高光位置
/// </summary>
[ExecuteInEditMode]
public class BuildingReflectionLight : MonoBehaviour
{
    int lightDirPropID = -1;

    void Awake()
    {
        lightDirPropID = Shader.PropertyToID("_BuildingReflectionLightDir");
    }

    void Update()
    {
        Shader.SetGlobalVector(lightDirPropID, -transform.forward);
    }
}
