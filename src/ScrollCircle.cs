/*
 * A ScrollRect whose content is kept within a circle with a radius of half the rect's width.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class ScrollCircle : ScrollRect
{
    float mRadius;
    protected override void Start()
    {
        base.Start();
        mRadius = (transform as RectTransform).sizeDelta.x * 0.5f;
    }

    public override void OnDrag(PointerEventData eventData)
    {
        base.OnDrag(eventData);
        var contentPosition = content.anchoredPosition;
        // With a width of 200, the radius is 100, so a drag to (120, 160) is pulled back to (60,
        // 80).
        if (contentPosition.magnitude > mRadius)
        {
            contentPosition = contentPosition.normalized * mRadius;
            SetContentAnchoredPosition(contentPosition);
        }
    }
}
