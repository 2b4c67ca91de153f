/*
 * Scales a particle system's start size, gravity modifier and start speed by a factor, always
 * starting from the values captured in Awake, so repeated Scale calls do not compound. Resume
 * writes the captured values back. Both do nothing when the object has no ParticleSystem.
 */
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class ParticleScaler : MonoBehaviour
{
    private ParticleSystem.MinMaxCurve mStartSize;
    private ParticleSystem.MinMaxCurve mGravityModifier;
    private ParticleSystem.MinMaxCurve mStartSpeed;
    private ParticleSystem mPs;

    void Awake()
    {
        mPs = GetComponent<ParticleSystem>();
        if (mPs != null)
        {
            ParticleSystem.MainModule mm = mPs.main;
            mStartSize = mm.startSize;
            mGravityModifier = mm.gravityModifier;
            mStartSpeed = mm.startSpeed;
        }
    }

    public void Scale(float scale)
    {
        if (mPs == null)
        {
            return;
        }

        ParticleSystem.MinMaxCurve startSize = mStartSize;
        ParticleSystem.MinMaxCurve gravityModifier = mGravityModifier;
        ParticleSystem.MinMaxCurve startSpeed = mStartSpeed;

        // Only the constant value is multiplied. For example, scale 2 turns a captured start size
        // of 0.5 into 1, and a later Scale(3) gives 1.5, not 3.
        startSize.constant *= scale;
        gravityModifier.constant *= scale;
        startSpeed.constant *= scale;

        ParticleSystem.MainModule mm = mPs.main;
        mm.startSize = startSize;
        mm.gravityModifier = gravityModifier;
        mm.startSpeed = startSpeed;
    }

    public void Resume()
    {
        if (mPs == null)
        {
            return;
        }

        ParticleSystem.MainModule mm = mPs.main;
        mm.startSize = mStartSize;
        mm.gravityModifier = mGravityModifier;
        mm.startSpeed = mStartSpeed;
    }
}
