/*
 * Pauses and resumes every child particle system to follow StoryPlayManager's CGPausing flag.
 * mPause records the last state applied, so Pause and Play are called once per change rather than
 * every frame. Nothing happens while StoryPlayManager.Instance is null.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class CGEffect : MonoBehaviour
{
    private ParticleSystem[] ps;
    private bool mPause;

    void Start()
    {
        // Children are collected once; particle systems added later are not paused or resumed.
        ps = GetComponentsInChildren<ParticleSystem>();
    }

    void Update()
    {
        if (StoryPlayManager.Instance != null)
        {
            if (!mPause && StoryPlayManager.Instance.CGPausing)
            {
                mPause = true;

                if (ps != null)
                {
                    for (int i = 0; i < ps.Length; i++)
                    {
                        ps[i].Pause();
                    }
                }
            }
            else if(mPause && !StoryPlayManager.Instance.CGPausing)
            {
                mPause = false;

                if (ps != null)
                {
                    for (int i = 0; i < ps.Length; i++)
                    {
                        ps[i].Play();
                    }
                }
            }
        }
    }
}
