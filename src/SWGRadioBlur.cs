/*
 * Renders a radial blur around blurCenter whose strength, blurFactor, shrinks by mSpeed each
 * Update. An optional frame limit cuts the blur to zero and has CameraManager close it. StartBlur
 * sets the strength, rate and limit and restarts the frame count.
 */
using UnityEngine;

public class SWGRadioBlur : MonoBehaviour {

    Shader blurShader;
    Material blurMat;

    public Vector4 blurCenter = new Vector4(0.5f, 0.4f, 0, 0);

    [Range(0.0f, 0.05f)]
    public float blurFactor = 0.0f;

    int mStayFrame = 0;
    int mFrameIndex = 0;

    float mSpeed;

	// Use this for initialization
    void Awake()
    {
        blurShader = Shader.Find("SWG/PostEffect/RadioBlur");
        blurMat = new Material(blurShader);

        mStayFrame = 0;
        mFrameIndex = 0;
	}

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // Zero or negative strength skips the material, so once the decay in Update carries
        // blurFactor to or below zero, the effect ends.
        if (blurMat && blurFactor > 0)
        {
            blurMat.SetFloat("_BlurFactor", blurFactor);
            blurMat.SetVector("_BlurCenter", blurCenter);

            Graphics.Blit(source, destination, blurMat);
        }
        else
        {
            Graphics.Blit(source, destination);
        }
    }

    public void StartBlur(float _blurFactor, float _speed, int _stayFrame = 0)
    {
        blurFactor = _blurFactor;
        mSpeed = _speed;

        mStayFrame = _stayFrame;

        mFrameIndex = 0;
    }

    void Update()
    {
        if (blurFactor > 0)
        {
            // Example: StartBlur(0.05f, 0.01f) steps through 0.04, 0.03 and so on. The subtraction
            // can leave a small negative value, which the render check treats as off.
            blurFactor = blurFactor - mSpeed;
        }

        // A stay frame of zero turns the limit off, so only the decay ends the blur and
        // CloseRadioBlur is never called from here.
        if (mStayFrame != 0)
        {
            mFrameIndex++;

            // With _stayFrame 3, this fires on the third Update after StartBlur.
            if (mFrameIndex >= mStayFrame)
            {
                mFrameIndex = 0;

                blurFactor = 0;

                CameraManager.Instance.CloseRadioBlur();
            }
        }
    }

    void OnDestroy()
    {
        blurShader = null;
        blurMat = null;
    }
}
