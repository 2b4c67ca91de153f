/*
 * Lets code attach callbacks to a GameObject's pointer events from the Unity EventSystem.
 * GetListener finds or adds the component, and the Add/Remove methods edit its delegate lists. The
 * EventSystem's interface callbacks then invoke those lists with the object and the stored guide
 * id. SetGuideId should run before events arrive, so handlers get the right id.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class EventTriggerListener : MonoBehaviour, IInitializePotentialDragHandler, IEventSystemHandler, IPointerClickHandler, IPointerDownHandler, IPointerExitHandler, IPointerUpHandler
{
    
    public event UIDelegate onPointerDown;

    
    public event UIDelegate onPointerClick;

    
    public event UIDelegate onInitializePotentialDrag;

    
    public event UIDelegate onExit;

    
    public event UIDelegate onPointUp;

    
    public void OnDestroy()
    {
        this.onPointerClick = null;
        this.onInitializePotentialDrag = null;
        this.onPointerClick = null;
    }

    
    /// <summary>
    /// Reuses an existing listener so repeated calls don't stack extra components on the object;
    /// one is added only when none is found.
    /// </summary>
    public static EventTriggerListener GetListener(GameObject go)
    {
        EventTriggerListener eventTriggerListener = go.GetComponent<EventTriggerListener>();
        if (eventTriggerListener == null)
        {
            eventTriggerListener = go.AddComponent<EventTriggerListener>();
        }
        return eventTriggerListener;
    }

    
    /// <summary>
    /// This id is passed as the second argument to every handler, so changing it affects all later
    /// events.
    /// </summary>
    public void SetGuideId(int guideId)
    {
        this.mGuideId = guideId;
    }

    
    public int GetGuideId()
    {
        return this.mGuideId;
    }

    
    /// <summary>
    /// Delegates combine, so adding the same handler twice makes it run twice for each event.
    /// </summary>
    public void AddPointerDownEvent(UIDelegate call)
    {
        if (this.onPointerDown == null)
        {
            this.onPointerDown = call;
        }
        else
        {
            this.onPointerDown += call;
        }
    }

    
    /// <summary>
    /// Despite its name, this edits the pointer-down list, not the click list; removing a handler
    /// that was never added leaves the list unchanged.
    /// </summary>
    public void RemovePointerClickDownEvent(UIDelegate call)
    {
        if (this.onPointerDown != null)
        {
            this.onPointerDown -= call;
        }
    }

    
    public void AddPointerClickEvent(UIDelegate call)
    {
        if (this.onPointerClick == null)
        {
            this.onPointerClick = call;
        }
        else
        {
            this.onPointerClick += call;
        }
    }

    
    public void RemovePointerClickEvent(UIDelegate call)
    {
        if (this.onPointerClick != null)
        {
            this.onPointerClick -= call;
        }
    }

    
    public void AddonInitializePotentialDragEvent(UIDelegate call)
    {
        if (this.onInitializePotentialDrag == null)
        {
            this.onInitializePotentialDrag = call;
        }
        else
        {
            this.onInitializePotentialDrag += call;
        }
    }

    
    public void RemoveOnInitializePotentialDragEvent(UIDelegate call)
    {
        if (this.onInitializePotentialDrag != null)
        {
            this.onInitializePotentialDrag -= call;
        }
    }

    
    /// <summary>
    /// Handlers receive this listener's GameObject and mGuideId; the PointerEventData is not passed
    /// on.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        if (this.onPointerDown != null)
        {
            this.onPointerDown(base.gameObject, this.mGuideId);
        }
    }

    
    public void OnPointerClick(PointerEventData eventData)
    {
        if (this.onPointerClick != null)
        {
            this.onPointerClick(base.gameObject, this.mGuideId);
        }
    }

    
    public void OnInitializePotentialDrag(PointerEventData eventData)
    {
        if (this.onInitializePotentialDrag != null)
        {
            this.onInitializePotentialDrag(base.gameObject, this.mGuideId);
        }
    }

    
    /// <summary>
    /// This class has no Add/Remove helpers for onExit or onPointUp, so callers subscribe to those
    /// events directly.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        if (this.onExit != null)
        {
            this.onExit(base.gameObject, this.mGuideId);
        }
    }

    
    public void OnPointerUp(PointerEventData eventData)
    {
        if (this.onPointUp != null)
        {
            this.onPointUp(base.gameObject, this.mGuideId);
        }
    }

    
    /// <summary>
    /// SetGuideId and GetGuideId read and write this public field, which can also be set directly.
    /// </summary>
    public int mGuideId;

    
    /// <summary>
    /// Every event here uses this signature: the object that was touched and its guide id.
    /// </summary>
    public delegate void UIDelegate(GameObject go, int guideId);
}
