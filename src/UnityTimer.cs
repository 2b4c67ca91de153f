/*
 * Runs a callback once after the given seconds, via a coroutine hosted by the passed
 * MonoBehaviour; the wait uses scaled game time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class UnityTimer
{
    public static void Start(MonoBehaviour obj, float seconds, Callback action)
    {
        obj.StartCoroutine(Delay(seconds, action));
    }

    static IEnumerator Delay(float seconds, Callback action)
    {
        yield return new WaitForSeconds(seconds);
        action();
    }
}
