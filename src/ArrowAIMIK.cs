/*
 * Moves the aim target of a FinalIK AimController on the same GameObject to one of nine
 * configurable local positions, chosen by a string passed to AIMIKEvent. Awake places the target
 * at the idle position. Each later call with a known key moves the target to that key's position,
 * and the controller aims toward wherever the target sits.
 */
using RootMotion.FinalIK;
using UnityEngine;

public class ArrowAIMIK : MonoBehaviour
{
    /// <summary>
    /// Taken from the same GameObject in Awake; both methods read its target, so the AimController
    /// component has to be present.
    /// </summary>
    private AimController Aim;

    [Header("Idle")]
    public Vector3 AIMIKAnimPosIdle = new Vector3(0, 1.352f, 1.275f);

    [Header("AtkForward")]
    public Vector3 AIMIKAnimPosAtkForward = new Vector3(0, 1.352f, 1.275f);

    [Header("AtkRightFront")]
    public Vector3 AIMIKAnimPosAtkRightFront = new Vector3(0, 1.352f, 1.275f);

    [Header("PosAtkRightward")]
    public Vector3 AIMIKAnimPosAtkRightward = new Vector3(0, 1.352f, 1.275f);

    [Header("AtkRightRear")]
    public Vector3 AIMIKAnimPosAtkRightRear = new Vector3(0, 1.352f, 1.275f);

    [Header("AtkBackward")]
    public Vector3 AIMIKAnimPosAtkBackward = new Vector3(0, 1.352f, 1.275f);

    [Header("AtkLeftRear")]
    public Vector3 AIMIKAnimPosAtkLeftRear = new Vector3(0, 1.352f, 1.275f);

    [Header("AtkLeftward")]
    public Vector3 AIMIKAnimPosAtkLeftward = new Vector3(0, 1.352f, 1.275f);

    [Header("AtkLeftFront")]
    public Vector3 AIMIKAnimPosAtkLeftFront = new Vector3(0, 1.352f, 1.275f);

    private void Awake()
    {
        Aim = GetComponent<AimController>();
        if (Aim.target != null)
            Aim.target.localPosition = AIMIKAnimPosIdle;
    }

    public void AIMIKEvent(string param)
    {
        if (Aim.target == null)
            return;
        // Keys are matched exactly, including case; any other string falls through the switch and
        // leaves the target where it is.
        switch (param)
        {
            case "Idle":
                Aim.target.localPosition = this.AIMIKAnimPosIdle;
                break;
            case "AtkForward":
                Aim.target.localPosition = this.AIMIKAnimPosAtkForward;
                break;
            case "AtkRightFront":
                Aim.target.localPosition = this.AIMIKAnimPosAtkRightFront;
                break;
            // The key here is "PosAtkRightward", not "AtkRightward"; a caller sending
            // "AtkRightward" matches no case.
            case "PosAtkRightward":
                Aim.target.localPosition = this.AIMIKAnimPosAtkRightward;
                break;
            case "AtkRightRear":
                Aim.target.localPosition = this.AIMIKAnimPosAtkRightRear;
                break;
            case "AtkBackward":
                Aim.target.localPosition = this.AIMIKAnimPosAtkBackward;
                break;
            case "AtkLeftRear":
                Aim.target.localPosition = this.AIMIKAnimPosAtkLeftRear;
                break;
            case "AtkLeftward":
                Aim.target.localPosition = this.AIMIKAnimPosAtkLeftward;
                break;
            case "AtkLeftFront":
                Aim.target.localPosition = this.AIMIKAnimPosAtkLeftFront;
                break;
        }
    }
}
