using UnityEngine;

/// <summary>
/// Rain running down the screen, blended in by blend (0 none, 1 full).
/// </summary>
public class ScreenRain : MonoBehaviour
{
    [Range(0f, 1f)]
    public float blend;

    Material mMat;

    void Start()
    {
        Shader shader = Shader.Find("SWG/PostEffect/ScreenRain");
        if (shader != null)
            mMat = new Material(shader);
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (mMat && blend > 0f)
        {
            mMat.SetFloat("_Blend", blend);
            Graphics.Blit(source, destination, mMat);
        }
        else
        {
            Graphics.Blit(source, destination);
        }
    }
}
