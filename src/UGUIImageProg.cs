using System;
using UnityEngine;
using XLua;

/// <summary>
/// A progress shown on its Image's fill: the fill grows with the time passed, full when the time
/// left runs out.
/// </summary>
[LuaCallCSharp]
public class UGUIImageProg : UGUIImageCD
{
    public void SetCD(float callTime, float totalTime, Action onEnd)
    {
        SetCD(callTime, totalTime, true, onEnd);
    }
}
