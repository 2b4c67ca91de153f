using UnityEngine;
using UnityEngine.EventSystems;
using XLua;

/// <summary>
/// Calls its delegates on the pointer events of its object: onClick on a click, onPress with true
/// when pressed and false when released, onEnter when the pointer enters. A UGUIPlaySound set as
/// sound plays on click and press.
/// </summary>
[LuaCallCSharp]
public class UGUIEventListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler
{
    public GameObjectDelegate onClick;
    public GameObjectBoolDelegate onPress;
    public GameObjectDelegate onEnter;

    private UGUIPlaySound m_sound = null;
    public UGUIPlaySound sound
    {
        get { return m_sound; }
        set { m_sound = value; }
    }

    /// <summary>
    /// The listener on go, added if it has none.
    /// </summary>
    public static UGUIEventListener Get(GameObject go)
    {
        UGUIEventListener listener = go.GetComponent<UGUIEventListener>();
        if (listener == null)
            listener = go.AddComponent<UGUIEventListener>();
        return listener;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (sound != null)
            sound.OnClick();
        if (onClick != null)
            onClick(gameObject);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (sound != null)
            sound.OnPress();
        if (onPress != null)
            onPress(gameObject, true);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (onPress != null)
            onPress(gameObject, false);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (onEnter != null)
            onEnter(gameObject);
    }
}
