using UnityEngine;
using XLua;

/// <summary>
/// Shrinks its object while pressed: OnPress and OnUp arrive by SendMessage from the click listener.
/// </summary>
[LuaCallCSharp]
public class UGUIButtonScale : MonoBehaviour
{
    public Vector3 pressed = new Vector3(0.9f, 0.9f, 0.9f);
    private Vector3 mRest = Vector3.one;
    private bool mDown;

    void OnPress()
    {
        if (mDown)
            return;
        mDown = true;
        mRest = transform.localScale;
        transform.localScale = Vector3.Scale(mRest, pressed);
    }

    void OnUp()
    {
        if (!mDown)
            return;
        mDown = false;
        transform.localScale = mRest;
    }
}
