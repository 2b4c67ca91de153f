using UnityEngine;

/// <summary>
/// Shows the broken-glass screen for a number of frames, then removes itself.
/// </summary>
public class SWGBrokenScreen : MonoBehaviour
{
    Material mMat;
    int mIndex;

    void Start()
    {
        Shader shader = Shader.Find("SWG/PostEffect/BrokenScreen");
        if (shader != null)
            mMat = new Material(shader);
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (mMat && mIndex != 0)
            Graphics.Blit(source, destination, mMat);
        else
            Graphics.Blit(source, destination);
    }

    public void StartBrokenScreen(int frame)
    {
        mIndex = frame;
    }

    void Update()
    {
        // Counts down once per frame; at the end the component goes, so a new one can be started.
        if (mIndex <= 0)
            return;
        mIndex--;
        if (mIndex == 0)
            Destroy(this);
    }
}
