/*
 * Holds a unit's world position together with a float angle.
 */
using UnityEngine;

public struct UnitProperty
{
    public Vector3 position;
    public float angle;
}
