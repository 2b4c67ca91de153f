/*
 * Exposes one public AnimationCurve on a MonoBehaviour, editable per GameObject.
 */
using UnityEngine;

public class FightCurveComponent : MonoBehaviour
{
    public AnimationCurve mDeadSpeedCurve;
}
