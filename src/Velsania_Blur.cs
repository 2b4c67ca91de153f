using UnityEngine;
using XLua;

/// <summary>
/// A camera blur, on while the component is enabled (skill animation events turn it on and off).
/// </summary>
[LuaCallCSharp]
public class Velsania_Blur : MonoBehaviour
{
    public float blurSize = 1f;

    Material mMat;

    void Start()
    {
        Shader shader = Shader.Find("Velsania/Blur");
        if (shader != null)
            mMat = new Material(shader);
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (mMat)
        {
            mMat.SetFloat("_BlurSize", blurSize);
            Graphics.Blit(source, destination, mMat);
        }
        else
        {
            Graphics.Blit(source, destination);
        }
    }
}
