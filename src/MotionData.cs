/*
 * Plain data holder for a motion: mode, facing, destination and speed.
 */
using UnityEngine;

public class MotionData
{
    public int MotionMode = 0;

    public float MotionOrient = 0.0F;

    public Vector3 MotionDest = Vector3.zero;

    public float MotionSpeed = 0.0F;   
}
