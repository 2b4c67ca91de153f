using UnityEngine;

/// <summary>
/// Tints the screen with blood while the component is on the camera.
/// </summary>
public class SWGBloodScreen : MonoBehaviour
{
    Material mMat;

    void Start()
    {
        Shader shader = Shader.Find("SWG/PostEffect/BloodScreen");
        if (shader != null)
            mMat = new Material(shader);
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (mMat)
            Graphics.Blit(source, destination, mMat);
        else
            Graphics.Blit(source, destination);
    }
}
