/*
 * Tracks a pointer press on a UI element: a press sets Pressed, each drag stores the pointer's
 * offset from the press point in LocalPosition, and release clears Pressed and invokes onDragUp if
 * a handler is set. Enter and move events are accepted but do nothing.
 */
using DG.Tweening;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using XLua;

/// <summary>
/// UI复杂拖拽表现
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class UGUIDragComponent : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler, IPointerEnterHandler, IMoveHandler
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Vector2 m_localPosition;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool m_pressed;

    public UGUIDragComponent.OnDragUp onDragUp;


    public delegate void OnDragUp();

    public Vector2 LocalPosition
    {
        get
        {
            return m_localPosition;
        }
        private set
        {
            m_localPosition = value;
        }
    }


    public bool Pressed
    {
        get
        {
            return m_pressed;
        }
        private set
        {
            m_pressed = value;
        }
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        Pressed = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        Pressed = false;
        if (onDragUp != null) onDragUp();
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Offset is in screen pixels; pressing at (100,50) and dragging to (130,40) gives
        // (30,-10). Release does not reset it, so it keeps the last drag's value.
        LocalPosition = eventData.position - eventData.pressPosition;
    }

    public void OnMove(AxisEventData eventData)
    {
    }
}
