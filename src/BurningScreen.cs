/*
 * A full-screen post effect that redraws the camera image through a hidden shader in one of two
 * styles, driven by a 0–1 progress value. OnRenderImage chooses the shader passes from the type
 * field. Either style can read a frozen frame in place of the live image. Capture and release
 * requests are flags that the next OnRenderImage consumes. The captured texture stays in use until
 * it is released or the component is destroyed.
 */
using UnityEngine;

public class BurningScreen : MonoBehaviour
{
    public Type type = Type.Type1;

    [Range(0, 1f)]
    public float progress = 0f;

    //风格1参数
    [UnityEngine.Space]
    [UnityEngine.Header("Type1 参数")]
    public bool leftOrRight = false;

    [Range(-1, 1)]
    public float vertical = 0f;

    Shader shader = null;
    Material mtrl = null;
    /// <summary>
    /// Pooled temporary copy of one frame; while non-null, both styles sample it as _SrcTex instead
    /// of src.
    /// </summary>
    RenderTexture screenshotRT = null;

    [Space]
    [Header("截屏（一帧结束前，非立即）")]
    public bool renderScreenshot = false;

    [Header("释放截屏（一帧结束前，非立即）")]
    public bool releaseScreenshot = false;

    /// <summary>
    /// Only sets the flag; the copy is taken inside the next OnRenderImage, before drawing.
    /// </summary>
    public void RenderScreenshotAtTheEndOfFrame()
    {
        renderScreenshot = true;
    }

    /// <summary>
    /// Returns the capture at once, unlike the releaseScreenshot flag, which waits for the next
    /// OnRenderImage.
    /// </summary>
    public void ReleaseScreenshotImmediately()
    {
        DestroyScreenshotRT();
    }

    public enum Type
    {
        Type1,
        Type2,
    }

    void Awake()
    {
        shader = Shader.Find("Hidden/BurningScreen");
        if (!shader.isSupported)
        {
            // A disabled component gets no OnRenderImage calls, so the image passes through
            // unchanged.
            enabled = false;
            return;
        }

        mtrl = new Material(shader);
    }

    void OnRenderImage(RenderTexture src, RenderTexture dest)
    {
        if (mtrl == null || mtrl.shader == null || !mtrl.shader.isSupported)
        {
            enabled = false;
            return;
        }

        if (releaseScreenshot)
        {
            // Clearing first makes one request release only once.
            releaseScreenshot = false;
            ReleaseScreenshotImmediately();
        }

        if (type == Type.Type1)
        {
            DoScreenshot(src);

            mtrl.SetTexture("_SrcTex", screenshotRT == null ? src : screenshotRT);

            mtrl.SetFloat("_LeftOrRight", leftOrRight ? 1f : 0f);
            // Example: progress 0.5 with vertical 0.5 gives 0.5 × (2.8 + 0.35) = 1.575; with
            // vertical -0.5 it gives 0.5 × (2.8 + 0.3) = 1.55.
            mtrl.SetFloat("_Progress", Mathf.Clamp01(progress) * (2.8f + vertical * (vertical > 0 ? 0.7f : -0.6f))); //[0, 2.8] for stretch.
            mtrl.SetFloat("_Vertical", vertical);
            // x is 0.7 for positive vertical and 0.35 for zero or negative.
            mtrl.SetVector("_Params", new Vector4(vertical > 0 ? 0.7f : 0.35f, 0f, 0f, 0f));

            if (leftOrRight)
            {
                // Two passes need an intermediate target: pass 0 writes into it, then pass 1 reads
                // it and writes to dest.
                var tempTexture = RenderTexture.GetTemporary(src.width, src.height, 0, src.format);
                Graphics.Blit(src, tempTexture, mtrl, 0);
                Graphics.Blit(tempTexture, dest, mtrl, 1);
                RenderTexture.ReleaseTemporary(tempTexture);
            }
            else
            {
                Graphics.Blit(src, dest, mtrl, 0);
            }
        }

        if (type == Type.Type2)
        {
            DoScreenshot(src);

            mtrl.SetTexture("_SrcTex", screenshotRT == null ? src : screenshotRT);

            // Example: progress 0.4 gives 2.6.
            mtrl.SetFloat("_Progress2", Mathf.Clamp01(progress) * 6.5f);

            Graphics.Blit(src, dest, mtrl, 2);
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

        DestroyScreenshotRT();
    }

    void DoScreenshot(RenderTexture src)
    {
        if (!renderScreenshot)
        {
            return;
        }
        renderScreenshot = false;

        // The earlier capture goes back to the pool before a new one replaces it.
        DestroyScreenshotRT();

        screenshotRT = RenderTexture.GetTemporary(src.width, src.height, 0, src.format);
        Graphics.Blit(src, screenshotRT);
    }

    void DestroyScreenshotRT()
    {
        if (screenshotRT != null)
        {
            RenderTexture.ReleaseTemporary(screenshotRT);
            screenshotRT = null;
        }
    }
}
