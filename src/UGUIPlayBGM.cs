/*
 * Plays or stops the assigned AudioSource on request. If no source is assigned, both calls do
 * nothing.
 */
using UnityEngine;

[AddComponentMenu("UGUI/Interaction/UGUIPlayBGM")]
public class UGUIPlayBGM : MonoBehaviour
{
    public AudioSource mSound;

    //=============== 音效播放 ===============
    public void PlayBGM()
    {
        if (mSound != null)
        {
            // When the preferences manager exists, the volume is first set to the saved music
            // volume; without it, the source keeps its current volume.
            if (PlayerPrefsManager.Instance != null)
            {
                mSound.volume = PlayerPrefsManager.Instance.MusicVolume;
            }

            mSound.Play();
        }
    }

    //=============== 音效停止 ===============
    public void StopBGM()
    {
        if (mSound != null)
        {
            if (PlayerPrefsManager.Instance != null)
            {
                mSound.volume = PlayerPrefsManager.Instance.MusicVolume;
            }

            mSound.Stop();
        }
    }
}
