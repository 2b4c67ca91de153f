using System;
using UnityEngine;

/// <summary>
/// A progress shown on its Image's fill: the fill grows with the time passed, full when the time
/// left runs out.
/// </summary>
public class UGUIImageProg : UGUIImageCD
{
    public void SetCD(float callTime, float totalTime, Action onEnd)
    {
        SetCD(callTime, totalTime, true, onEnd);
    }
}
