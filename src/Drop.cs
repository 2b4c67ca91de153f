/*
 * Handles a drop onto this UI slot: it shows the dragged object's sprite here, then sends custom
 * command 883 naming both the dragged object and this slot.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using SysUtils;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Drop : MonoBehaviour,IDropHandler {

    public void OnDrop(PointerEventData eventData)
    {
        if (eventData.pointerDrag != null)
        {
            UnityEngine.UI.Image icon = eventData.pointerDrag.GetComponent<UGUIImageLoader>().GetImage();
            if (icon != null)
            {
                this.GetComponent<UnityEngine.UI.Image>().overrideSprite = icon.overrideSprite;
            }
            VarList args = VarList.GetVarList();
 
            args.AddInt(6);
            // Both names must be numeric, or Parse throws; the sprite has already been copied by
            // then, but no command is sent.
            args.AddInt64(Int64.Parse(eventData.pointerDrag.gameObject.name));
            args.AddInt(Int32.Parse(this.gameObject.name));

             GameCommand.SendCustom(883, new object[1] { args });



        }
    }
}
