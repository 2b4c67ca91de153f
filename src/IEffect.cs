/*
 * Serves as the base for effects that link a sender unit to a receiver unit, with virtual
 * lifecycle hooks that subclasses override. OnInit clears the destroyed flag, OnUpdate adds the
 * frame time to mTime, and OnDestroy zeroes mTime and EffectID and sets the flag, so an override
 * should call the base method to keep that bookkeeping. CreateEffect is the factory: it picks a
 * subclass from a type string and stamps both IDs on the new instance.
 */
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class IEffect
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private SysUtils.ObjID mSenderIdent;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private SysUtils.ObjID mReceiverIdent;
    public IUnitObject Sender;
    public IUnitObject Receiver;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private long mEffectID;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private long mEffectID2;
    /// <summary>
    /// Seconds accumulated by OnUpdate; OnDestroy resets it to zero, while OnInit leaves it as it
    /// is.
    /// </summary>
    protected float mTime;
    // Set by OnDestroy and cleared by OnInit, so an asset load that completes after the effect
    // was removed can be ignored.
    protected bool mDestroyed;

    public SysUtils.ObjID SenderIdent
    {
        get
        {
            return this.mSenderIdent;
        }
        set
        {
            this.mSenderIdent = value;
        }
    }

    public SysUtils.ObjID ReceiverIdent
    {
        get
        {
            return this.mReceiverIdent;
        }
        set
        {
            this.mReceiverIdent = value;
        }
    }

    public long EffectID
    {
        get
        {
            return this.mEffectID;
        }
        set
        {
            this.mEffectID = value;
        }
    }

    public long EffectID2
    {
        get
        {
            return this.mEffectID2;
        }
        set
        {
            this.mEffectID2 = value;
        }
    }

    public virtual void OnInit()
    {
        this.mDestroyed = false;
    }

    public virtual void OnStateChange()
    {
    }

    public virtual void OnUpdate()
    {
        this.mTime += Time.deltaTime;
    }

    public virtual void OnDestroy()
    {
        this.mTime = 0.0f;
        // Only EffectID is cleared here; EffectID2 keeps its value until it is assigned again.
        this.EffectID = 0L;
        this.mDestroyed = true;
    }

    /// <summary>
    /// Maps each of four exact, case-sensitive type strings to its class, e.g. "LINE_EFFECT2"
    /// yields a LineEffect2 carrying the given IDs; effectId2 defaults to 0 when omitted.
    /// </summary>
    public static IEffect CreateEffect(string effectType, long effectId, long effectId2 = 0)
    {
        IEffect iEffect = null;
        switch (effectType)
        {
            case "LINE_EFFECT":
                iEffect = new LineEffect();
                break;
            case "LINE_EFFECT1":
                iEffect = new LineEffect1();
                break;
            case "LINE_EFFECT2":
                iEffect = new LineEffect2();
                break;
            case "LINE_EFFECT3":
                iEffect = new LineEffect3();
                break;
        }
        iEffect.EffectID = effectId;
        iEffect.EffectID2 = effectId2;
        return iEffect;
    }
}
