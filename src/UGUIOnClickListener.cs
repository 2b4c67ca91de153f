/*
 * A UI pointer handler that turns the current mouse position into viewport coordinates and scales
 * them to a 1334×750 reference space. It passes that point, with its GameObject, to the onClick
 * and onPress delegates. On press, the optional sound and scale components are notified before the
 * delegate runs. On release, onPress runs first and the scale component is notified after it.
 */
using System.Diagnostics;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class UGUIOnClickListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{
	public GameObjectPosDelegate onClick;
	public GameObjectBoolPosDelegate onPress;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private UGUIPlaySound m_sound = null;
	public UGUIPlaySound sound
	{
		get { return m_sound; }
		set { m_sound = value; }
	}
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private UGUIButtonScale m_bs = null;
    public UGUIButtonScale bs
    {
        get { return m_bs; }
        set { m_bs = value; }
    }

    /// <summary>
    /// Reuses an existing listener on the object or adds one, so repeated calls never stack several
    /// listeners on one GameObject.
    /// </summary>
    static public UGUIOnClickListener Get(GameObject go)
	{
		UGUIOnClickListener listener = go.GetComponent<UGUIOnClickListener>();
		if (listener == null) listener = go.AddComponent<UGUIOnClickListener>();
		return listener;
	}

	public void OnPointerClick(PointerEventData eventData)
	{
        if (sound != null)
        {
            sound.OnClick();
        }
		// This uses Input.mousePosition rather than eventData, and needs a main camera. Viewport
		// values run from 0 to 1, so a screen-centre press gives (0.5, 0.5), which becomes (667,
		// 375).
		var tpos = UnityEngine.Camera.main.ScreenToViewportPoint(Input.mousePosition);
		float posx = 1334 * tpos.x;
		float posy = 750 * tpos.y;
		if (onClick != null)
		{
			onClick(gameObject, new Vector2(posx, posy));
		}
	}

	public void OnPointerDown(PointerEventData eventData)
	{
        if (sound != null)
        {
            sound.OnPress();
        }
        if (bs != null)
        {
            // DontRequireReceiver means no error is raised when the scale component has no OnPress
            // method.
            bs.SendMessage("OnPress", SendMessageOptions.DontRequireReceiver);
        }
		var tpos = UnityEngine.Camera.main.ScreenToViewportPoint(Input.mousePosition);
		float posx = 1334 * tpos.x;
		float posy = 750 * tpos.y;
		if (onPress != null)
		{
			// The second argument is true here for press; OnPointerUp passes false through the
			// same delegate.
			onPress(gameObject, true, new Vector2(posx, posy));
		}
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		var tpos = UnityEngine.Camera.main.ScreenToViewportPoint(Input.mousePosition);
		float posx = 1334 * tpos.x;
		float posy = 750 * tpos.y;
		if (onPress != null)
		{
			onPress(gameObject, false, new Vector2(posx, posy));
		}
        if (bs != null)
        {
            // The scale component gets OnUp only after onPress(false) has run.
            bs.SendMessage("OnUp", SendMessageOptions.DontRequireReceiver);
        }
    }
}
