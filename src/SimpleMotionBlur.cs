/*
 * Renders motion blur by blending each camera frame into a texture kept across frames and then
 * showing that texture. The material is built lazily from a shader found by name, and how far the
 * transform moved since the last frame decides how much the history and the new frame are
 * downsampled first.
 */
using UnityEngine;

public class SimpleMotionBlur : MonoBehaviour  {
    #region Variables

    private Shader motionBlurShader;
    private Material motionBlurMaterial;

    /// <summary>
    /// Returns null when the shader is missing or unsupported, and OnRenderImage then passes frames
    /// through unchanged.
    /// </summary>
    public Material material {
        get {
            if (motionBlurShader == null)
            {
                motionBlurShader = Shader.Find("Hidden/Naruto/Motion Blur");
            }
            motionBlurMaterial = CheckShaderAndCreateMaterial(motionBlurShader, motionBlurMaterial);
            return motionBlurMaterial;
        }
    }

    private RenderTexture accumulationTexture;

    [Range(0.0f, 0.9f)]
    public float blurAmount = 0.84f;

    private bool blurEnhance = true;

    [Range(1, 5)]
    private int blurEnhanceValue = 5;

    private Vector3 wPos = Vector3.zero;

    #endregion

    #region Functions

    void OnDisable() {
        if (accumulationTexture != null) {
            DestroyImmediate(accumulationTexture);
            accumulationTexture = null;
        }

        if (motionBlurShader != null)
        {
            Destroy(motionBlurMaterial);
            motionBlurMaterial = null;
        }
    }

    void OnRenderImage (RenderTexture src, RenderTexture dest) {
        if (material != null) {
            // The texture is recreated on first use or on a size change and seeded with the
            // current frame, so the first blend mixes with a real image.
            if (accumulationTexture == null || accumulationTexture.width != src.width || accumulationTexture.height != src.height) {
                DestroyImmediate(accumulationTexture);
                accumulationTexture = new RenderTexture(src.width, src.height, 0);
                accumulationTexture.hideFlags = HideFlags.HideAndDontSave;
                Graphics.Blit(src, accumulationTexture);
            }

            accumulationTexture.MarkRestoreExpected();

            Vector3 dt = transform.position - wPos;
            // Moving 0.5 units with blurEnhanceValue 5 gives 1 + 2.5 = 3.5, truncated to 3. The
            // cap at the smaller screen side keeps width / k and height / k from reaching zero.
            int k = (int)Mathf.Min(1.0f + dt.magnitude * blurEnhanceValue, Mathf.Min(src.width, src.height));
            wPos = transform.position;
            if (blurEnhance == true && k > 1 && blurAmount > 0)
            {
                // Shrinking the history to 1/k size and stretching it back smears it more the
                // faster the transform moved.
                RenderTexture enhanceRT = RenderTexture.GetTemporary(src.width / k, src.height / k, 0);
                enhanceRT.MarkRestoreExpected();
                Graphics.Blit(accumulationTexture, enhanceRT);
                Graphics.Blit(enhanceRT, accumulationTexture);
                RenderTexture.ReleaseTemporary(enhanceRT); 
            }
            // The default 0.84 sends 0.58, and the allowed range maps to values from 1.0 down to
            // 0.55.
            material.SetFloat("_BlurAmount", 1.0f - blurAmount * 0.5f);
            RenderTexture temp = src;
            // The new frame is at most halved: k = 3 becomes 1 (full size), and k = 6 becomes 3,
            // capped to 2.
            k /= 2;
            k = Mathf.Min(2, k);
            if (blurEnhance == true && k > 1 && blurAmount > 0)
            {
                temp = RenderTexture.GetTemporary(src.width / k, src.height / k, 0);
                temp.MarkRestoreExpected();
                Graphics.Blit(src, temp);
            }
            Graphics.Blit(temp, accumulationTexture, material, 0);
            Graphics.Blit(accumulationTexture, dest);
            // Only a temporary taken in this method is released; src itself is never released
            // here.
            if (temp != src) 
            {
                RenderTexture.ReleaseTemporary(temp);
            }
        } 
        else {
            Graphics.Blit(src, dest);
        }
    }

    void CheckResources()
    {
        bool isSupported = CheckSupport();

        if (isSupported == false)
        {
            NotSupported();
        }
    }

    bool CheckSupport()
    {
        if (SystemInfo.supportsImageEffects == false)
        {
            Debug.LogWarning("This platform does not support image effects.");
            return false;
        }

        return true;
    }

    void NotSupported()
    {
        enabled = false;
    }

    void Start()
    {
        CheckResources();
        // Seeds the last position so the first frame's movement is measured from where the object
        // starts.
        wPos = transform.position;
    }

    private Material CheckShaderAndCreateMaterial(Shader shader, Material material)
    {
        if (shader == null)
            return null;

        // The existing material is reused only when it is already bound to this supported shader;
        // otherwise a new DontSave material is made.
        if (shader.isSupported && material && material.shader == shader)
            return material;

        if (!shader.isSupported)
            return null;
        else
        {
            material = new Material(shader);
            material.hideFlags = HideFlags.DontSave;
            if (material)
                return material;
            else
                return null;
        }
    }

    #endregion
}
