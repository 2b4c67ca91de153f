/*
 * When ClientEventManager exists, dispatches a "UISliderValueChange" event with this GameObject's
 * name.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class UIComponentCallback : MonoBehaviour
{
    [Hotfix]
    public void UISliderCallback()
    {
        if (ClientEventManager.Instance != null)
        {
            ClientEventManager.Instance.DispatchEvent("UISliderValueChange", this.gameObject.name);
        }
    }
}
