/*
 * Controls the lifetime of a pooled visual effect instance. Each Update adds frame time to a
 * timer; once it reaches DestroyTime the effect is unbound, its particle scaling is undone and, if
 * AutoPool is on, it is handed to PoolManager. Until then it copies BandTransform's position and
 * rotation, going back to the pool early if that object turns inactive. In Warning mode it also
 * returns to the pool as soon as Sender is gone or dead.
 */
using System;
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class ISkillEffect : MonoBehaviour
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private float mDestroyTime;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Transform mBandTransform;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool mWarning;
    private ParticleSystem[] psArr;
    private bool mScaled;
    /// <summary>
    /// Set to true in the constructor, so a timed-out effect goes back to the pool unless a caller
    /// turns this off.
    /// </summary>
    private bool mAutoPool;
    private IUnitObject mSender;
    /// <summary>
    /// Seconds elapsed since the last ResetTime, compared against DestroyTime each frame.
    /// </summary>
    private float mIndex;

    public ISkillEffect()
    {
        this.mAutoPool = true;
    }

    public float DestroyTime
    {
        get
        {
            return this.mDestroyTime;
        }
        set
        {
            this.mDestroyTime = value;
        }
    }

    public Transform BandTransform
    {
        get
        {
            return this.mBandTransform;
        }
        set
        {
            this.mBandTransform = value;
        }
    }

    public IUnitObject Sender
    {
        get
        {
            return this.mSender;
        }
        set
        {
            this.mSender = value;
            // Comparisons go through UnityEngine.Object so a destroyed unit counts as null. The
            // color event is raised only for a RoleObject or PlayerObject sender whose move
            // component reports flying; assigning null never raises it.
            if ((UnityEngine.Object) this.mSender != (UnityEngine.Object) null && (this.mSender is RoleObject || this.mSender is PlayerObject) && (UnityEngine.Object) this.mSender.MoveComponent != (UnityEngine.Object) null && this.mSender.MoveComponent.mIsFly)
                ClientEventManager.Instance.DispatchEvent("OnChangeEffectColor", this.mSender);
        }
    }

    public bool Warning
    {
        get
        {
            return this.mWarning;
        }
        set
        {
            this.mWarning = value;
        }
    }

    public bool AutoPool
    {
        get
        {
            return this.mAutoPool;
        }
        set
        {
            this.mAutoPool = value;
        }
    }

    private void ResumeScale()
    {
        // mScaled limits this to one run per SetScale, so the repeated calls Update makes after
        // timeout do nothing further.
        if (this.mScaled)
        {
            this.mScaled = false;
            if (this.psArr != null)
            {
                for (int index = 0; index < this.psArr.Length; ++index)
                {
                    ParticleScaler component = this.psArr[index].transform.gameObject.GetComponent<ParticleScaler>();
                    if (component != null)
                        component.Resume();
                }
            }
        }
    }

    /// <summary>
    /// Applies a uniform scale to the effect root and gives each child ParticleSystem a
    /// ParticleScaler, adding one if absent; the array is cached so ResumeScale later reaches the
    /// same systems. GetComponentsInChildren without arguments skips inactive children.
    /// </summary>
    public void SetScale(float scale)
    {
        this.mScaled = true;
        this.transform.localScale = new Vector3(scale, scale, scale);
        this.psArr = this.GetComponentsInChildren<ParticleSystem>();
        if (this.psArr == null)
            return;
        for (int index = 0; index < this.psArr.Length; ++index)
        {
            ParticleSystem particleSystem = this.psArr[index];
            ParticleScaler particleScaler = particleSystem.transform.gameObject.GetComponent<ParticleScaler>();
            if (particleScaler == null)
                particleScaler = particleSystem.transform.gameObject.AddComponent<ParticleScaler>();
            particleScaler.Scale(scale);
        }
    }

    /// <summary>
    /// Clears the timer and the follow and sender bindings; going through the Sender setter with
    /// null raises no event.
    /// </summary>
    public void ResetTime()
    {
        this.mIndex = 0.0f;
        this.BandTransform = null;
        this.Sender = null;
    }

    private void Update()
    {
        if (this.Warning)
        {
            if ((UnityEngine.Object) this.Sender == (UnityEngine.Object) null)
            {
                this.ResumeScale();
                PoolManager.Instance.AddPool(this.gameObject, false);
                return;
            }
            if ((UnityEngine.Object) this.Sender != (UnityEngine.Object) null && this.Sender.IsDead)
            {
                // The dead sender is dropped before pooling, so the pooled instance keeps no
                // reference to it.
                this.Sender = null;
                this.ResumeScale();
                PoolManager.Instance.AddPool(this.gameObject, false);
                return;
            }
        }
        this.mIndex += Time.deltaTime;
        // With AutoPool off this branch runs again on later frames, and the object stays active.
        if (this.mIndex >= this.DestroyTime)
        {
            this.BandTransform = null;
            this.ResumeScale();
            if (this.AutoPool)
                PoolManager.Instance.AddPool(this.gameObject, false);
        }
        else
        {
            if (this.BandTransform == null)
                return;
            // activeSelf reads only the bound object's own flag, not whether its parents are
            // active.
            if (this.BandTransform.gameObject.activeSelf)
            {
                this.transform.position = this.BandTransform.position;
                this.transform.rotation = this.BandTransform.rotation;
            }
            else
            {
                this.ResumeScale();
                PoolManager.Instance.AddPool(this.gameObject, false);
            }
        }
    }
}
