using UnityEngine;
using XLua;

/// <summary>
/// Plays a UI sound when its listener is clicked, pressed or dragged out.
/// </summary>
[LuaCallCSharp]
public class UGUIPlaySound : MonoBehaviour
{
    public AudioClip clickClip;
    public AudioClip pressClip;
    public AudioClip dragOutClip;
    public float volume = 1f;
    public float pitch = 1f;

    public void OnClick()
    {
        UGUITool.PlaySound(clickClip, volume, pitch);
    }

    public void OnPress()
    {
        UGUITool.PlaySound(pressClip, volume, pitch);
    }

    public void OnDragOut()
    {
        UGUITool.PlaySound(dragOutClip, volume, pitch);
    }
}
