using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// Plays its frames once on its Image at FPS frames a second, then calls VoidOverDelegate.
/// </summary>
[LuaCallCSharp]
[RequireComponent(typeof(Image))]
public class UGUISpriteAnimation : MonoBehaviour
{
    public float FPS = 10f;
    public VoidDelegate VoidOverDelegate;

    private List<Sprite> mFrames;
    private int mIndex;
    private float mElapsed;
    private bool mPlaying;

    public List<Sprite> SpriteFrames
    {
        get { return mFrames; }
        set { mFrames = value; }
    }

    public void Play()
    {
        mIndex = 0;
        mElapsed = 0f;
        mPlaying = mFrames != null && mFrames.Count > 0;
        if (mPlaying)
            ShowFrame();
    }

    void Update()
    {
        if (!mPlaying || FPS <= 0f)
            return;
        mElapsed += Time.deltaTime;
        float frameTime = 1f / FPS;
        while (mElapsed >= frameTime)
        {
            mElapsed -= frameTime;
            mIndex++;
            if (mIndex >= mFrames.Count)
            {
                // The callback may Play again, so nothing is touched after it.
                mPlaying = false;
                if (VoidOverDelegate != null)
                    VoidOverDelegate();
                return;
            }
            ShowFrame();
        }
    }

    private void ShowFrame()
    {
        Image image = GetComponent<Image>();
        if (image != null)
            image.sprite = mFrames[mIndex];
    }
}
