using UnityEngine;
using XLua;

/// <summary>
/// UI helpers. PlaySound plays a UI clip once on one shared audio source.
/// </summary>
[LuaCallCSharp]
public static class UGUITool
{
    private static AudioSource mSource;

    public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
    {
        if (clip == null || volume <= 0.01f)
            return null;
        if (mSource == null)
        {
            GameObject go = new GameObject("UGUISound");
            Object.DontDestroyOnLoad(go);
            mSource = go.AddComponent<AudioSource>();
            mSource.playOnAwake = false;
        }
        mSource.pitch = pitch;
        mSource.PlayOneShot(clip, volume);
        return mSource;
    }
}
