using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared registry limiting how many hit sounds count as playing. Callers check IsMax before
/// starting another sound.
/// </summary>
public class BeHurtSoundCheck : MonoBehaviour
{
    private static int MAX_SOUND_CHECK = 3;
    private static List<BeHurtSoundCheck> mSoundList = new List<BeHurtSoundCheck>();

    public AudioSource AudioSource { get; set; }

    public static bool IsMax()
    {
        return mSoundList.Count >= MAX_SOUND_CHECK;
    }

    public static void Add(BeHurtSoundCheck sound)
    {
        if (!mSoundList.Contains(sound))
        {
            mSoundList.Add(sound);
        }
    }

    private static void Remove(BeHurtSoundCheck sound)
    {
        if (mSoundList.Contains(sound))
        {
            mSoundList.Remove(sound);
        }
    }

    private void Update()
    {
        // An entry leaves the registry once its AudioSource is set and has stopped, or when it is
        // destroyed. With a null AudioSource, a live entry stays counted.
        if (AudioSource != null && !AudioSource.isPlaying)
        {
            Remove(this);
        }
    }

    private void OnDestroy()
    {
        Remove(this);
    }
}
