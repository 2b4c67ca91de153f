/*
 * Draws the camera image through a gray material while a frame countdown is nonzero, and copies it
 * unchanged otherwise.
 */
using UnityEngine;

public class SWGColorGray : MonoBehaviour {

    Shader colorShader;
    Material colorMat;

    int mIndex;

	// Use this for initialization
	void Start () {
        colorShader = Shader.Find("SWG/PostEffect/ColorGray");
        colorMat = new Material(colorShader);
	}

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (colorMat && mIndex != 0)
        {
            Graphics.Blit(source, destination, colorMat);
        }
        else
        {
            Graphics.Blit(source, destination);
        }
    }

    public void StartGray(int delayResume)
    {
        // The value is a frame count: 30 keeps the gray effect on for 30 Updates, since each
        // Update takes one off.
        mIndex = delayResume;
    }

    public void ResetIndex(int index)
    {
        mIndex = index;
    }

    void Update()
    {
        if (mIndex == 0)
        {
            return;
        }

        mIndex--;

        // A negative count set through StartGray or ResetIndex is decremented once and then
        // clamped to zero, which ends the effect.
        if (mIndex < 0)
        {
            mIndex = 0;
        }
    }
}
