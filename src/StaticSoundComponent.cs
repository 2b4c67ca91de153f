/*
 * Keeps the AudioSource on the same GameObject in line with the player's music or sound-effect
 * settings. On enable it subscribes to the MusicMuteChange and MusicVolumeChange events and
 * applies the stored volume, scaled by GameSoundManager.SceneBGSoundDel. OnDisable and OnDestroy
 * remove both listeners, so the callbacks fire only between enable and disable. IsMusic selects
 * which mute flag and volume preference apply. For effects, an attached BeHurtSoundCheck gates
 * playback through its static capacity check. Each Unity callback first defers to its static XLua
 * bridge when one is set.
 */
using UnityEngine;
using XLua;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class StaticSoundComponent : MonoBehaviour
{
    /// <summary>
    /// True means the source follows MuteMusic and MusicVolume; false means it follows MuteAudio
    /// and AudioVolume. Only the false branch of OnEnable starts playback.
    /// </summary>
    public bool IsMusic = true;
    /// <summary>
    /// When false, OnEnable still subscribes and caches components, but returns before touching
    /// volume or playback.
    /// </summary>
    public bool IsEnablePlay = true;

    private AudioSource mAudio;
    private BeHurtSoundCheck mBeHurtSoundCheck;

    private static XLua.DelegateBridge _c__Hotfix0_ctor;
    private static XLua.DelegateBridge __Hotfix0_Awake;
    private static XLua.DelegateBridge __Hotfix0_OnEnable;
    private static XLua.DelegateBridge __Hotfix0_MusicMuteChangeCallBack;
    private static XLua.DelegateBridge __Hotfix0_MusicVolumeChangeCallBack;
    private static XLua.DelegateBridge __Hotfix0_OnDisable;
    private static XLua.DelegateBridge __Hotfix0_OnDestroy;

    public StaticSoundComponent()
    {
        XLua.DelegateBridge __gen_delegateBridge = _c__Hotfix0_ctor;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
        }
    }

    private void Awake()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_Awake;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }
    }

    void OnEnable()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_OnEnable;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }

        {
            // Listeners are added on every enable and removed on every disable, giving one
            // registration per enabled period.
            ClientEventManager.Instance.AddEventListener("MusicMuteChange", MusicMuteChangeCallBack);
            ClientEventManager.Instance.AddEventListener("MusicVolumeChange", MusicVolumeChangeCallBack);
            // Each component is looked up on the first enable and reused afterwards. Either stays
            // null if this GameObject does not carry it.
            if (mAudio == null)
            {
                mAudio = GetComponent<AudioSource>();
            }
            if (mBeHurtSoundCheck == null)
            {
                mBeHurtSoundCheck = GetComponent<BeHurtSoundCheck>();
            }
            if (mAudio != null)
            {
                if (!IsEnablePlay)
                {
                    return;
                }
                // If either singleton is missing, no volume or playback change is made.
                if (GameSoundManager.Instance != null && PlayerPrefsManager.Instance != null)
                {
                    if (IsMusic)
                    {
                        if (!GameSoundManager.Instance.MuteMusic)
                        {
                            // The volume is the stored preference times the scene factor, for
                            // example 0.8 × 0.5 = 0.4. For music this branch only sets the volume
                            // and does not call Play.
                            mAudio.volume = PlayerPrefsManager.Instance.MusicVolume;
                            mAudio.volume *= GameSoundManager.Instance.SceneBGSoundDel; 
                        }
                    }
                    else
                    {
                        if (!GameSoundManager.Instance.MuteAudio)
                        {
                            if (mBeHurtSoundCheck != null)
                            {
                                // Once the static limit is reached, this effect is neither
                                // registered nor played, and its volume stays as it was.
                                if (!BeHurtSoundCheck.IsMax())
                                {
                                    // The source is assigned before Add, so the registered checker
                                    // already refers to this source.
                                    mBeHurtSoundCheck.AudioSource = mAudio;
                                    BeHurtSoundCheck.Add(mBeHurtSoundCheck);
                                    mAudio.volume = PlayerPrefsManager.Instance.AudioVolume;
                                    mAudio.volume *= GameSoundManager.Instance.SceneBGSoundDel;
                                    mAudio.Play();
                                }
                            }
                            else
                            {
                                mAudio.volume = PlayerPrefsManager.Instance.AudioVolume;
                                mAudio.volume *= GameSoundManager.Instance.SceneBGSoundDel;
                                mAudio.Play();
                            }
                        }
                        else
                        {
                            // Effects are stopped while MuteAudio is set. Music under MuteMusic is
                            // left untouched by OnEnable.
                            mAudio.Stop();
                        }
                    }
                }
            }  
        }
    }

    private void MusicMuteChangeCallBack(object obj)
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_MusicMuteChangeCallBack;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp55(this, obj);
            return;
        }
        {
            // The event payload is unboxed as bool; any other payload throws InvalidCastException.
            bool muteSound = (bool)obj;
            if (IsMusic && mAudio != null)
            {
                // Unmuting restarts music only if GameSoundManager still reports MuteMusic as
                // false.
                if (muteSound)
                {
                    mAudio.Stop();
                }
                else
                    if (GameSoundManager.Instance.MuteMusic == false)
                    {
                        mAudio.Play();
                    }
            }
            else
            {
                // On this path the event value is ignored and MuteAudio decides. A looping source
                // is restarted when unmuted, one-shot sources are not restarted, and any source is
                // stopped when muted.
                if (!GameSoundManager.Instance.MuteAudio)
                {
                    if (mAudio.loop)
                        mAudio.Play();
                }
                else
                {
                    mAudio.Stop();
                }
            }
        }
    }

    private void MusicVolumeChangeCallBack(object obj)
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_MusicVolumeChangeCallBack;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp55(this, obj);
            return;
        }
        {
            // Only music reacts to volume changes. Effects keep the volume applied in OnEnable
            // until the next enable.
            if (IsMusic && mAudio != null)
            {
                mAudio.volume = PlayerPrefsManager.Instance.MusicVolume;
                mAudio.volume *= GameSoundManager.Instance.SceneBGSoundDel;
            }
        }
    }

    void OnDisable()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_OnDisable;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }
        {
            // Removal matches the same method-group delegates that OnEnable registered.
            ClientEventManager.Instance.RemoveEventListener("MusicMuteChange", MusicMuteChangeCallBack);
            ClientEventManager.Instance.RemoveEventListener("MusicVolumeChange", MusicVolumeChangeCallBack);
        }
    }
    void OnDestroy()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_OnDestroy;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }
        {
            // Both listeners are removed here too, and the cached source reference is dropped.
            ClientEventManager.Instance.RemoveEventListener("MusicMuteChange", MusicMuteChangeCallBack);
            ClientEventManager.Instance.RemoveEventListener("MusicVolumeChange", MusicVolumeChangeCallBack);
            mAudio = null;
        }
    }

}
