/*
 * Feeds a global shader vector from whichever component is registered as the static active light.
 * Its xyz is the direction opposite that light's forward axis, and its w is one minus the absolute
 * alignment of that direction with world up. Registering pushes the value at once, and every
 * enabled instance's Update re-sends it each frame so that it follows the light as it rotates.
 */
using UnityEngine;

/// <summary>
/// 赛璐珞渲染灯光
/// </summary>
[ExecuteInEditMode]
public class CelShadingLight : MonoBehaviour
{
    public bool isActive = false;    //设置为场景灯光
    int _CelShadingLightDir = -1;    //赛璐珞灯光方向

    //赛璐珞渲染的灯光方向
    public static CelShadingLight activeLight = null;

    void Awake()
    {
        _CelShadingLightDir = Shader.PropertyToID("_CelShadingLightDir");

        if (isActive)
        {
            RegisterActiveLight(this);
        }
    }

    //注册赛璐珞渲染灯光
    public static void RegisterActiveLight(CelShadingLight light)
    {
        if (light == null || activeLight == light)
        {
            return;
        }

        activeLight = light;

        Vector3 lightDir = -activeLight.transform.forward;
        // Example: a light pointing straight down gives lightDir (0,1,0), a dot of 1 and a w of 0,
        // while a horizontal light gives a w of 1.
        float diff = (1 - Mathf.Abs(Vector3.Dot(lightDir, Vector3.up)));
        Vector4 shaderLightDir = new Vector4(lightDir.x, lightDir.y, lightDir.z, diff);

        Shader.SetGlobalVector("_CelShadingLightDir", shaderLightDir);
    }

    //反注册赛璐珞渲染灯光
    public static void UnregisterActiveLight(CelShadingLight light)
    {
        if (activeLight == light)
        {
            activeLight = null;
        }
    }

    //同步灯光方向
    void Update()
    {
        if (activeLight == null)
        {
            return;
        }

        Vector3 lightDir = -activeLight.transform.forward;
        float diff = (1 - Mathf.Abs(Vector3.Dot(lightDir, Vector3.up)));
        Vector4 shaderLightDir = new Vector4(lightDir.x, lightDir.y, lightDir.z, diff);

        Shader.SetGlobalVector(_CelShadingLightDir, shaderLightDir);
    }
}
