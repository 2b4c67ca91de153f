/*
 * Tells single taps from double taps on a UI object. A press stores its position, and a release at
 * exactly that position counts a tap and stamps its time. Update waits until mInterval seconds
 * pass with no new tap, then fires onDoubleClick for two or more taps or onClick for one, and
 * resets the count. Get returns the existing component or adds one.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Runtime.CompilerServices;
using XLua;

[XLua.LuaCallCSharp][XLua.Hotfix]
public class UGUIDoubleListener : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{
    /// <summary>
    /// Quiet time in seconds after the last tap before the taps are resolved.
    /// </summary>
    private float mInterval = 0.4f;
    public GameObjectDelegate onClick;
    public GameObjectDelegate onDoubleClick;
    private Vector2 mDownPos = Vector2.zero;
    private float mDownTime = 0;
    private int mDownCount = 0;

    public static UGUIDoubleListener Get(GameObject go)
    {
        UGUIDoubleListener uGUIDoubleListener = go.GetComponent<UGUIDoubleListener>();
        if (uGUIDoubleListener == null)
        {
            uGUIDoubleListener = go.AddComponent<UGUIDoubleListener>();
        }
        return uGUIDoubleListener;
    }

    private void Update()
    {
        // Nothing is pending until a tap has been counted.
        if (this.mDownTime == 0f || this.mDownCount == 0)
        {
            return;
        }
        // Example: taps at 1.0 and 1.3 stay pending until the first frame after 1.7, then count 2
        // fires a double click; three taps also fire one.
        if (Time.time - this.mDownTime > this.mInterval)
        {
            if (this.mDownCount >= 2)
            {
                this.mDownCount = 0;
                if (this.onDoubleClick != null)
                    this.onDoubleClick(base.gameObject);
            }
            else
            {
                this.mDownCount = 0;
                if (this.onClick != null)
                    this.onClick(base.gameObject);
            }
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        this.mDownPos = eventData.position;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Any movement between press and release drops the tap, so drags are not counted.
        if (this.mDownPos != eventData.position)
        {
            return;
        }
        this.mDownTime = Time.time;
        this.mDownCount++;
    }
}
