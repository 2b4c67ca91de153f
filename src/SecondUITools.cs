/*
 * Destroys the enclosing IView by its ViewName through GUIManager, logging an error when none is
 * found above.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp, Hotfix]
public class SecondUITools : MonoBehaviour
{
    public void CommonClose()
    {
        if (GetComponentInParent<IView>())
            GUIManager.Instance.DestroyView(GetComponentInParent<IView>().ViewName);
        else
            LogManager.Instance.LogError("The hierarchical of commonClose prefab is not right");
    }
}
