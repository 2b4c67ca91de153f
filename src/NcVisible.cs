/*
 * Whenever the object is enabled, it schedules itself to deactivate after mDelayTime seconds,
 * replacing any pending call.
 */
using UnityEngine;

public class NcVisible : MonoBehaviour 
{
    public float mDelayTime;
    public bool mPoolShow = true;

    void OnEnable()
    {
        CancelInvoke("DelayFunc");
        Invoke("DelayFunc", mDelayTime);
    }

    void DelayFunc()
    {
        gameObject.SetActive(false);
    }
}
