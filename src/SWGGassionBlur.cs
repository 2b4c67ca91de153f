using UnityEngine;

public class SWGGassionBlur : MonoBehaviour {
    
    Shader blurShader;
    Material blurMat;

    /// <summary>
    /// These are fixed sample offsets and are not derived from the screen size.
    /// </summary>
    float onePixelWidth = 0.00029296876f;
    float onePixelHeight = 0.00029296876f;

    // Use this for initialization
	void Start () {
        blurShader = Shader.Find("SnowFlacke/GassionBlur");
        blurMat = new Material(blurShader);
	}

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // Runs two passes. The first, along y, writes into a temporary texture. The second, along x, reads
        // that result into destination.
        RenderTexture temp = RenderTexture.GetTemporary(source.width, source.height, 0, source.format);
        blurMat.SetVector("offsets", new Vector4(0, onePixelWidth, 0, 0));
        Graphics.Blit(source, temp, blurMat);
        blurMat.SetVector("offsets", new Vector4(onePixelHeight, 0, 0, 0));
        Graphics.Blit(temp, destination, blurMat);
        RenderTexture.ReleaseTemporary(temp);
    }
    
}
