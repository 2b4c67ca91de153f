using UnityEngine;

/// <summary>
/// Water that renders its reflection and refraction once and then reuses them, until something
/// that changes the scene's look (weather, day and night) asks for them again.
/// </summary>
public class SelbezoWater : MonoBehaviour
{
    public Camera reflectionCamera;
    public Camera refractionCamera;

    private static bool sReflectionNeedUpdate = true;
    private static bool sRefractionNeedUpdate = true;

    public static void SetReflectionNeedUpdate()
    {
        sReflectionNeedUpdate = true;
    }

    public static void SetRefractionNeedUpdate()
    {
        sRefractionNeedUpdate = true;
    }

    void OnWillRenderObject()
    {
        if (sReflectionNeedUpdate)
        {
            sReflectionNeedUpdate = false;
            if (reflectionCamera != null)
                reflectionCamera.Render();
        }
        if (sRefractionNeedUpdate)
        {
            sRefractionNeedUpdate = false;
            if (refractionCamera != null)
                refractionCamera.Render();
        }
    }
}
