using UnityEngine;
using XLua;

/// <summary>
/// Deactivates its object delayTime seconds after it is activated.
/// </summary>
[LuaCallCSharp]
public class DelayInactive : MonoBehaviour
{
    public float delayTime = 1f;

    void OnEnable()
    {
        CancelInvoke("Inactive");
        Invoke("Inactive", delayTime);
    }

    void OnDisable()
    {
        CancelInvoke("Inactive");
    }

    private void Inactive()
    {
        gameObject.SetActive(false);
    }
}
