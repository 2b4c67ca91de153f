/*
 * Wraps an AudioSource with queue, group and path data. Once per frame it either returns itself to
 * the GameSoundManager pool when its source has stopped, or silences the source while the
 * manager's UpdateMuteAudio flag is set. Every member first checks its own static XLua
 * DelegateBridge field; when that bridge is set, the call goes to it with this instance and the C#
 * body is skipped. The properties wrap the private fields directly. Mute and Update read the
 * source through AUS, so a bridge on the AUS getter changes which source both of them act on.
 */
using UnityEngine;
using XLua;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class SoundCheck : MonoBehaviour
{
    /// <summary>
    /// While this is null, Update returns at once and Mute does nothing.
    /// </summary>
    private AudioSource mAudioSource;
    private bool mIsQueue;
    private int mGroup;
    private string mPath;

    /// <summary>
    /// There is one static bridge per member. While a bridge is null, its member runs the C# body
    /// below the check.
    /// </summary>
    private static XLua.DelegateBridge _c__Hotfix0_ctor;
    private static XLua.DelegateBridge __Hotfix0_get_AUS;
    private static XLua.DelegateBridge __Hotfix0_set_AUS;
    private static XLua.DelegateBridge __Hotfix0_get_IsQueue;
    private static XLua.DelegateBridge __Hotfix0_set_IsQueue;
    private static XLua.DelegateBridge __Hotfix0_get_Group;
    private static XLua.DelegateBridge __Hotfix0_set_Group;
    private static XLua.DelegateBridge __Hotfix0_get_Path;
    private static XLua.DelegateBridge __Hotfix0_set_Path;
    private static XLua.DelegateBridge __Hotfix0_Awake;
    private static XLua.DelegateBridge __Hotfix0_Mute;
    private static XLua.DelegateBridge __Hotfix0_Update;

    public SoundCheck()
    {
        XLua.DelegateBridge __gen_delegateBridge = _c__Hotfix0_ctor;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
        }
    }

    public AudioSource AUS
    {
        get
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_get_AUS;
            if (__gen_delegateBridge != null)
            {
                return __gen_delegateBridge.__Gen_Delegate_Imp755(this);
            }
            return mAudioSource;
        }
        set
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_set_AUS;
            if (__gen_delegateBridge != null)
            {
                __gen_delegateBridge.__Gen_Delegate_Imp55(this, value);
                return;
            }
            mAudioSource = value;
        }
    }
    public bool IsQueue
    {
        get
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_get_IsQueue;
            if (__gen_delegateBridge != null)
            {
                return __gen_delegateBridge.__Gen_Delegate_Imp64(this);
            }
            return mIsQueue;
        }
        set
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_set_IsQueue;
            if (__gen_delegateBridge != null)
            {
                __gen_delegateBridge.__Gen_Delegate_Imp51(this, value);
                return;
            }
            mIsQueue = value;
        }
    }
    public int Group
    {
        get
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_get_Group;
            if (__gen_delegateBridge != null)
            {
                return __gen_delegateBridge.__Gen_Delegate_Imp56(this);
            }
            return mGroup;
        }
        set
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_set_Group;
            if (__gen_delegateBridge != null)
            {
                __gen_delegateBridge.__Gen_Delegate_Imp57(this, value);
                return;
            }
            mGroup = value;
        }
    }
    public string Path
    {
        get
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_get_Path;
            if (__gen_delegateBridge != null)
            {
                return __gen_delegateBridge.__Gen_Delegate_Imp65(this);
            }
            return mPath;
        }
        set
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_set_Path;
            if (__gen_delegateBridge != null)
            {
                __gen_delegateBridge.__Gen_Delegate_Imp55(this, value);
                return;
            }
            mPath = value;
        }
    }
    /// <summary>
    /// With no bridge set, Awake has no effect.
    /// </summary>
    private void Awake()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_Awake;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }
    }
    public void Mute()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_Mute;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }
        if (AUS != null)
        {
            // Only the volume is zeroed and the source keeps playing, so Update still sees
            // isPlaying and does not hand it to the pool.
            AUS.volume = 0;
        }
    }
    void Update()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_Update;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }
        if (AUS == null) return;
        // This check runs every frame. AddPool is therefore called, with true as its second
        // argument, on each frame the source stays stopped while this component is enabled.
        if (!AUS.isPlaying)
        {
            GameSoundManager.Instance.AddPool(this, true);
        }
        else if (GameSoundManager.Instance.UpdateMuteAudio)
        {
            // This is reached only while the source is playing. The volume is forced to zero on
            // each frame the flag holds. StoryPlayManager sets the flag in Play and clears it in
            // PlayEnd and Stop.
            AUS.volume = 0;
        }
    }
}
