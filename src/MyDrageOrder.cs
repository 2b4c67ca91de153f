/*
 * Drag and drop for orderable slots, with each move reported through custom command 883. Every
 * slot can be dragged and can also take a drop. The PlayerPrefs key "mark" links the two sides.
 * OnBeginDrag clears it and the target's OnDrop sets it. Unity's event system runs the drop
 * handler before the end-drag handler, so the dragged item's OnEndDrag sees the key set and skips
 * its own message.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using SysUtils;
using System;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class MyDrageOrder : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler,IDropHandler
{

    public Transform bg;
    
    public Transform rawParent;


    public GameObject exchange;

    /// <summary>
    /// The dragged item sets this to 0 when a drag starts, and the slot that takes a drop sets it
    /// to 1.
    /// </summary>
    public int IsOnDrop { get; set; }

    public void Start()
    {
        
    }
   

    public void OnBeginDrag(PointerEventData eventData)
    {
        rawParent = transform.parent;
        this.transform.SetParent(bg.parent.parent);
        SetDraggedPosition(eventData);
        this.gameObject.GetComponent<Image>().raycastTarget = false;

        // PlayerPrefs is global, so this one flag is shared by every instance and by anything else
        // that writes the same key.
        UnityEngine.PlayerPrefs.SetInt("mark", 0);
        IsOnDrop = 0;
        
    }
    public void OnDrag(PointerEventData eventData)
    {
        SetDraggedPosition(eventData);
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        var raycast = eventData.pointerCurrentRaycast;

        GameObject go = raycast.gameObject;

        // If the raycast hit nothing, go is null here, so each go.transform access checks it first.
        if (go != null && go.transform.parent.name == "Icon")
        {
            exchange =  Instantiate(go);
            this.transform.SetParent(go.transform.parent);
            this.transform.localPosition = Vector3.zero;
            Destroy(exchange, 0.2f);
            Destroy(go,0.3f);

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



        // Reached when no slot's OnDrop set the flag during this drag.
        if (PlayerPrefs.GetInt("mark", 0) != 1)
        {
            // Landing on a child of this same slot sends this item into its own slot again.
            // Anywhere else, the slot's image is made transparent and 0 is sent in place of the
            // item id. In both cases the first child's name must exist and be numeric.
            if (go != null && go.transform.parent.name == gameObject.name)
            {

                VarList args = VarList.GetVarList();
                args.AddInt(6);
                args.AddInt64(Int64.Parse(eventData.pointerDrag.gameObject.name));
                args.AddInt(Int32.Parse(gameObject.transform.GetChild(0).name));
                GameCommand.SendCustom(883, new object[1] { args });
            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 0);
                VarList args = VarList.GetVarList();
                args.AddInt(6);
                args.AddInt64(0);
                args.AddInt(Int32.Parse(gameObject.transform.GetChild(0).name));
                GameCommand.SendCustom(883, new object[1] { args });
            }
        }


    }

    void SetDraggedPosition(PointerEventData eventData)
    {
        RectTransform rt = gameObject.GetComponent<RectTransform>();

        Vector3 globalMousePos;
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rt, eventData.position,
            eventData.pressEventCamera, out globalMousePos))
        {
            rt.position = globalMousePos;
        }
    }


    public void OnDrop(PointerEventData eventData)
    {
        
        if(eventData.pointerDrag !=null)
        {

            UnityEngine.UI.Image icon = eventData.pointerDrag.GetComponent<UGUIImageLoader>().GetImage();

            VarList args = VarList.GetVarList();
            args.AddInt(6);
            args.AddInt64(Int64.Parse(eventData.pointerDrag.gameObject.name));
            args.AddInt(Int32.Parse(this.gameObject.transform.GetChild(0).name));

            GameCommand.SendCustom(883, new object[1] { args });

            // If the dragged object has no children, or its first child is named Icon, only the
            // first message goes out. This return also skips setting mark, so the dragged item's
            // OnEndDrag still sends its own message.
            if (eventData.pointerDrag.transform.childCount == 0 || eventData.pointerDrag.transform.GetChild(0).name == "Icon")
                return;

            if (eventData.pointerDrag.gameObject.name != this.gameObject.transform.name)
            {
                eventData.pointerDrag.GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, 0);
            }

            VarList args2 = VarList.GetVarList();
            args2.AddInt(6);
            // The second message is the reverse pairing and completes a swap. Dragging "1001"
            // (child "2") onto "1002" (child "5") sends (6, 1001, 5) and then (6, 1002, 2).
            args2.AddInt64(Int64.Parse(this.gameObject.transform.name));
            args2.AddInt(Int32.Parse(eventData.pointerDrag.transform.GetChild(0).name));

            GameCommand.SendCustom(883, new object[1] { args2 });

        }
        
        PlayerPrefs.SetInt("mark", 1);
        IsOnDrop = 1;

    }
    
}
