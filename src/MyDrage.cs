/*
 * Lets an icon be dragged out of its slot and dropped onto another slot. OnBeginDrag stores the
 * original parent in rawParent and lifts the icon under bg's grandparent so it can move freely.
 * OnDrag follows the pointer, and OnEndDrag either moves the icon into the slot it was dropped on
 * or sends it back. Every handler returns at once while the loader image has no overrideSprite, so
 * an empty slot cannot be dragged.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using SysUtils;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class MyDrage : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{

    public Transform bg;
    
    public Transform rawParent;


    public GameObject exchange;

    public void Start()
    {
    }
   

    public void OnBeginDrag(PointerEventData eventData)
    {

        if (gameObject.GetComponent<UGUIImageLoader>().GetImage().overrideSprite == null)
            return;



        rawParent = transform.parent;
        this.transform.SetParent(bg.parent.parent);
        SetDraggedPosition(eventData);
        // With raycasts off on the dragged icon, the end-of-drag raycast finds the slot under the
        // pointer and not the icon itself.
        this.gameObject.GetComponent<Image>().raycastTarget = false;
    }
    public void OnDrag(PointerEventData eventData)
    {
        if (gameObject.GetComponent<UGUIImageLoader>().GetImage().overrideSprite == null)
            return;
        SetDraggedPosition(eventData);
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        
        if (gameObject.GetComponent<UGUIImageLoader>().GetImage().overrideSprite == null)
            return;

        SetDraggedPosition(eventData);

        var raycast = eventData.pointerCurrentRaycast;

        GameObject go = raycast.gameObject;

        if (go != null && go.transform.parent.name == "Icon")
        {
            // The hit object is cloned first. Both Destroy calls are delayed, so the clone still
            // exists when it is copied into rawParent below, and the two items trade places.
            exchange =   Instantiate(go);
            this.transform.SetParent(go.transform.parent);
            this.transform.localPosition = Vector3.zero;
            Destroy(exchange, 0.2f);
            Destroy(go, 0.3f);

            var tem =  Instantiate(exchange, rawParent);
            tem.transform.localPosition = Vector3.zero;
            tem.GetComponent<Image>().enabled = true;
            gameObject.GetComponent<Image>().raycastTarget = true;
        }
        else
        {
            this.transform.SetParent(rawParent);
            this.transform.localPosition = Vector3.zero;
            this.gameObject.GetComponent<Image>().raycastTarget = true;
        }



    }

    void SetDraggedPosition(PointerEventData eventData)
    {
        RectTransform rt = gameObject.GetComponent<RectTransform>();
        Vector3 globalMousePos;
        // If the screen point cannot be projected onto the icon's plane, the icon keeps its last
        // position.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rt, eventData.position,
            eventData.pressEventCamera, out globalMousePos))
        {
            rt.position = globalMousePos;
        }
    }



}
