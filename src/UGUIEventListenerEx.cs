/*
 * Adds drag callbacks to UGUIEventListener: begin drag and drag pass the GameObject and the
 * pointer's movement delta, and end drag passes the GameObject after notifying sound. Get returns
 * or adds this subclass.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using XLua;

[XLua.LuaCallCSharp][XLua.Hotfix]
public class UGUIEventListenerEx : UGUIEventListener, IBeginDragHandler, IEndDragHandler, IDragHandler
{
    /// <summary>
    /// Looks up this subclass specifically, so callers get the drag callbacks.
    /// </summary>
    public static new UGUIEventListenerEx Get(GameObject go)
    {
        UGUIEventListenerEx listener = go.GetComponent<UGUIEventListenerEx>();
        if (listener == null)
            listener = go.AddComponent<UGUIEventListenerEx>();
        return listener;
    }


    public void OnBeginDrag(PointerEventData eventData)
    {
        // The delta is the movement since the previous pointer event, not the total drag distance.
        if (onBeginDrag != null)
            onBeginDrag(gameObject, eventData.delta);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // Sound is notified before onEndDrag runs.
        if (sound != null)
            sound.OnDragOut();
        if (onEndDrag != null)
            onEndDrag(gameObject);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (onDrag != null)
            onDrag(gameObject, eventData.delta);
    }

    /// <summary>
    /// Callbacks left null are skipped.
    /// </summary>
    public GameObjectVectorDelegate onBeginDrag = null;
    public GameObjectDelegate onEndDrag = null;
    public GameObjectVectorDelegate onDrag = null;
}
