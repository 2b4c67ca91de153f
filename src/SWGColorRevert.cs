/*
 * Draws the camera image through a color-revert material while a frame countdown runs, and asks
 * CameraManager to close the effect when the countdown ends.
 */
using UnityEngine;

public class SWGColorRevert : MonoBehaviour {

    Shader colorShader;
    Material colorMat;

    int mIndex;

	// Use this for initialization
	void Start () {
        colorShader = Shader.Find("SWG/PostEffect/ColorRevert");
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

    /// <summary>
    /// A zero or negative value disables the material, and a negative value also reaches the close
    /// branch on the first Update, because that check is &lt;= 0.
    /// </summary>
    public void StartRevert(int delayResume)
    {
        mIndex = delayResume;
    }

    void Update()
    {
        if (mIndex == 0)
        {
            return;
        }

        // Counts down once per frame and closes the revert when the count ends.
        mIndex--;

        if (mIndex <= 0)
        {
            mIndex = 0;

            // Called once per countdown, because mIndex is then 0 and the early return skips every
            // later frame.
            CameraManager.Instance.CloseColorRevert();
        }
    }
}
