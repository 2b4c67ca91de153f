/*
 * Post-processing effect that runs the camera image through one pass of a hidden shader, chosen by
 * type, with the inspector values pushed to the material every frame. In play mode,
 * RenderScreenshot allocates a texture and raises a flag. The next OnRenderImage renders the
 * effect, sizes the texture to the frame and copies the result into it. From then on, since the
 * texture is created, each frame shows that stored image until ReleaseScreenshot destroys it.
 * Awake must run before rendering to create the material and load the noise texture, which
 * OnDestroy frees.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

public class StylizedImageEffect : MonoBehaviour
{
    public enum Type
    {
        PENCIL_STROKE = 0,
        PENCIL_STROKE2 = 1,
        GOUACHE = 2,
        DELINEATE = 3,
    }

    [Header("类型")]
    public Type type;

    [Range(0, 1)]
    [Space]
    [Header("全局参数")]
    public float blend = 1;
    [Range(0.1f, 2)]
    public float intensity = 1;

    // PENCIL_STROKE 参数
    [Space]
    [Header("PENCIL_STROKE 参数")]
    public bool grayScale;

    // PENCIL_STROKE2 参数
    [Space]
    [Header("PENCIL_STROKE2 参数")]
    public bool overlay;

    // MAGIC COLOR 参数
    [Range(0.0f, 1.0f)]
    public float magicColor = 0.2f;
    [Range(1f, 10f)]
    public float magicSensitivity = 5.0f;
    [Range(0.001f, 0.03f)]
    public float magicGradThresh = 0.01f;

    private Shader shader = null;
    private Material mtrl = null;
    private Texture2D noise = null;

    private bool doRenderScreenshot = false;
    private RenderTexture screenshotRT = null;

    public RenderTexture GetScreenshot()
    {
        return screenshotRT;
    }

    public void RenderScreenshot()
    {
        if (Application.isPlaying)
        {
            ReleaseScreenshot();
            screenshotRT = new RenderTexture(Screen.width, Screen.height, 0, RenderTextureFormat.ARGB32);
            doRenderScreenshot = true;
            // Re-enables the component so OnRenderImage runs even if it was turned off.
            enabled = true;
        }
    }

    public void ReleaseScreenshot()
    {
        if (Application.isPlaying)
        {
            if (screenshotRT != null)
            {
                DestroyImmediate(screenshotRT);
                screenshotRT = null;
            }
            doRenderScreenshot = false;
        }
    }

    void Awake()
    {
        shader = Shader.Find("Hidden/StylizedImageEffect");
        // An unsupported shader leaves mtrl null, and OnRenderImage then keeps the component
        // disabled.
        if (!shader.isSupported)
        {
            enabled = false;
            return;
        }
        mtrl = new Material(shader);

        noise = Resources.Load<Texture2D>("sie_noise");
    }

    void OnRenderImage(RenderTexture src, RenderTexture dest)
    {
        if (mtrl == null ||
            mtrl.shader == null ||
            !mtrl.shader.isSupported)
        {
            enabled = false;
            return;
        }

        if (screenshotRT == null || !screenshotRT.IsCreated())
        {
            mtrl.SetFloat("_Blend", blend);
            mtrl.SetTexture("_SrcTex", src);
            mtrl.SetTexture("_NoiseTex", noise);
            // Packs the texel size and the pixel size; a 256 by 256 texture gives (0.00390625,
            // 0.00390625, 256, 256).
            mtrl.SetVector("_NoiseTexSize", new Vector4(1f / noise.width, 1f / noise.height, noise.width, noise.height));
            mtrl.SetFloat("_Intensity", intensity);

            mtrl.SetFloat("_Grayscale", grayScale ? 1 : 0);

            mtrl.SetFloat("_MagicColor", magicColor);
            mtrl.SetFloat("_MagicSensitivity", magicSensitivity);
            mtrl.SetFloat("_MagicGradThresh", magicGradThresh);

            mtrl.SetFloat("_Overlay", overlay ? 1 : 0);
            mtrl.SetTexture("iChannel1", src);

            // Enum values double as pass indices, so GOUACHE renders with pass 2, and the enum
            // must follow the shader's pass order.
            Graphics.Blit(src, dest, mtrl, (int)type);

            if (doRenderScreenshot)
            {
                // The size is changed only after Release, since a created RenderTexture cannot be
                // resized.
                if (screenshotRT.width != src.width || screenshotRT.height != src.height)
                {
                    screenshotRT.Release();
                    screenshotRT.width = src.width;
                    screenshotRT.height = src.height;
                }

                screenshotRT.Create();
                Graphics.Blit(dest, screenshotRT);
            }
        }
        else
        {
            // Frozen frame: the stored screenshot replaces the live image and no effect is
            // rendered.
            Graphics.Blit(screenshotRT, dest);
        }
    }

    void OnDestroy()
    {
        shader = null;
        if (mtrl != null)
        {
            DestroyImmediate(mtrl);
            mtrl = null;
        }
        if (noise != null)
        {
            Resources.UnloadAsset(noise);
            noise = null;
        }

        ReleaseScreenshot();
    }
}
