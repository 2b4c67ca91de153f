// Stands in for Easy Touch Controls (EasyTouch 5), in the game's modified form whose button
// events are plain C# delegates: ETCBase, ETCButton, ETCJoystick, ETCTouchPad, ETCInput and the
// names the xLua register lists (ETCArea, ETCAxis, ETCDPad). The controls take the engine's
// pointer events: a button calls its delegates, a joystick and a touch pad set their axes, and
// ETCInput.GetAxis reads the axis of that name from the control being held.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>One named axis of a control and its value (-1..1 for a joystick).</summary>
public class ETCAxis
{
    public string name;
    public float axisValue;

    public ETCAxis(string axisName)
    {
        name = axisName;
    }
}

public class ETCArea : MonoBehaviour
{
}

public abstract class ETCBase : MonoBehaviour
{
    public enum RectAnchor { UserDefined, BottomLeft, BottomCenter, BottonRight, CenterLeft, Center, CenterRight, TopLeft, TopCenter, TopRight }
    public enum CameraMode { Follow, SmoothFollow }
    public enum CameraTargetMode { UserDefined, LinkOnTag, FromDirectActionAxisX, FromDirectActionAxisY }
    public enum DPadAxis { Two_Axis, Four_Axis }

    public RectAnchor anchor;
    public Vector2 anchorOffet;
    public bool isUnregisterAtDisable;
    public bool enableCamera;
    public CameraMode cameraMode;
    public string camTargetTag = "Player";
    public bool autoLinkTagCam = true;
    public string autoCamTag = "MainCamera";
    public Transform cameraTransform;
    public CameraTargetMode cameraTargetMode;
    public bool enableWallDetection;
    public LayerMask wallLayer;
    public Transform cameraLookAt;
    public Vector3 followOffset;
    public float followDistance = 10f;
    public float followHeight = 5f;
    public float followRotationDamping = 5f;
    public float followHeightDamping = 5f;
    public int pointId = -1;
    public bool enableKeySimulation = true;
    public bool allowSimulationStandalone;
    public bool visibleOnStandalone = true;
    public DPadAxis dPadAxisCount;
    public bool useFixedUpdate;
    public bool isOnDrag;
    public bool isSwipeIn;
    public bool isSwipeOut;
    public bool showPSInspector;
    public bool showSpriteInspector;
    public bool showEventInspector;
    public bool showBehaviourInspector;
    public bool showAxesInspector;
    public bool showTouchEventInspector;
    public bool showDownEventInspector;
    public bool showPressEventInspector;
    public bool showCameraInspector;

    bool mVisible = true;
    bool mActivated = true;

    /// <summary>Whether the control shows; a hidden control still works.</summary>
    public bool visible
    {
        get { return mVisible; }
        set { mVisible = value; }
    }

    /// <summary>Whether the control takes pointer events.</summary>
    public bool activated
    {
        get { return mActivated; }
        set { mActivated = value; }
    }

    /// <summary>The axes this control feeds into ETCInput.</summary>
    internal virtual ETCAxis[] Axes
    {
        get { return new ETCAxis[0]; }
    }

    /// <summary>Whether a pointer is holding the control now.</summary>
    internal virtual bool Held
    {
        get { return isOnDrag; }
    }

    public virtual void Start()
    {
    }

    public virtual void OnEnable()
    {
        ETCInput.instance.Register(this);
    }

    protected virtual void OnDisable()
    {
        ETCInput.instance.Unregister(this);
    }

    public virtual void Update()
    {
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual void LateUpdate()
    {
    }

    /// <summary>Places a RectTransform control at its anchor plus the offset.</summary>
    public void SetAnchorPosition()
    {
        RectTransform rect = transform as RectTransform;
        if (rect != null && anchor != RectAnchor.UserDefined)
        {
            rect.anchoredPosition = anchorOffet;
        }
    }
}

public class ETCButton : ETCBase, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, IDragHandler
{
    public Sprite normalSprite;
    public Sprite pressedSprite;

    public Action onDown;
    public Action onUp;
    public Action onPressed;
    public Action onEnter;
    public Action onOut;
    public Action<PointerEventData> onDownEvent;
    public Action<PointerEventData> onDrag;

    bool mPressed;

    internal override bool Held
    {
        get { return mPressed; }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!activated) return;
        mPressed = true;
        if (onDown != null) onDown();
        if (onDownEvent != null) onDownEvent(eventData);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (!mPressed) return;
        mPressed = false;
        isOnDrag = false;
        if (onUp != null) onUp();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (activated && onEnter != null) onEnter();
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (activated && onOut != null) onOut();
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (!mPressed) return;
        isOnDrag = true;
        if (onDrag != null) onDrag(eventData);
    }

    /// <summary>onPressed is called every frame while the button is held.</summary>
    public override void Update()
    {
        if (mPressed && onPressed != null) onPressed();
    }

    protected override void OnDisable()
    {
        mPressed = false;
        base.OnDisable();
    }
}

public class ETCJoystick : ETCBase, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    public ETCAxis axisX = new ETCAxis("HorizontalJoystick");
    public ETCAxis axisY = new ETCAxis("VerticalJoystick");

    /// <summary>How far (in pixels) the thumb moves for a full axis value.</summary>
    public float radius = 100f;

    bool mPressed;
    Vector2 mDownPosition;

    /// <summary>Whether a pointer holds the joystick.</summary>
    public bool JoystickPress
    {
        get { return mPressed; }
    }

    internal override ETCAxis[] Axes
    {
        get { return new ETCAxis[] { axisX, axisY }; }
    }

    internal override bool Held
    {
        get { return mPressed; }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!activated) return;
        mPressed = true;
        mDownPosition = eventData.position;
        axisX.axisValue = 0f;
        axisY.axisValue = 0f;
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (!mPressed) return;
        isOnDrag = true;
        Vector2 offset = eventData.position - mDownPosition;
        if (offset.magnitude > radius)
        {
            offset = offset.normalized * radius;
        }
        axisX.axisValue = offset.x / radius;
        axisY.axisValue = offset.y / radius;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        OnUp(true);
    }

    /// <summary>Lets the joystick go: the axes go back to 0.</summary>
    public void OnUp(bool real)
    {
        mPressed = false;
        isOnDrag = false;
        axisX.axisValue = 0f;
        axisY.axisValue = 0f;
    }

    public void SetVisibleState(bool state)
    {
        visible = state;
    }

    protected override void OnDisable()
    {
        OnUp(false);
        base.OnDisable();
    }
}

public class ETCDPad : ETCBase
{
}

public class ETCTouchPad : ETCBase, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    [Serializable] public class OnTouchStartHandler : UnityEvent { }
    [Serializable] public class OnMoveHandler : UnityEvent<Vector2> { }
    [Serializable] public class OnTouchUpHandler : UnityEvent { }

    public ETCAxis axisX = new ETCAxis("HorizontalPad");
    public ETCAxis axisY = new ETCAxis("VerticalPad");
    public OnTouchStartHandler onTouchStart = new OnTouchStartHandler();
    public OnMoveHandler onMove = new OnMoveHandler();
    public OnTouchUpHandler onTouchUp = new OnTouchUpHandler();

    /// <summary>Pixels of drag in one frame that make a full axis value.</summary>
    public float sensitivity = 10f;

    bool mTouched;

    internal override ETCAxis[] Axes
    {
        get { return new ETCAxis[] { axisX, axisY }; }
    }

    internal override bool Held
    {
        get { return mTouched; }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!activated) return;
        mTouched = true;
        onTouchStart.Invoke();
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (!mTouched) return;
        isOnDrag = true;
        Vector2 delta = eventData.delta;
        axisX.axisValue = delta.x / sensitivity;
        axisY.axisValue = delta.y / sensitivity;
        onMove.Invoke(delta);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (!mTouched) return;
        ResetTouch();
        onTouchUp.Invoke();
    }

    /// <summary>Drops the touch without an event: the axes go back to 0.</summary>
    public void ResetTouch()
    {
        mTouched = false;
        isOnDrag = false;
        axisX.axisValue = 0f;
        axisY.axisValue = 0f;
    }

    /// <summary>A drag axis lasts one frame.</summary>
    public override void LateUpdate()
    {
        axisX.axisValue = 0f;
        axisY.axisValue = 0f;
    }

    protected override void OnDisable()
    {
        ResetTouch();
        base.OnDisable();
    }
}

/// <summary>The controls that are enabled, and their axes by name.</summary>
public class ETCInput
{
    static ETCInput sInstance;
    readonly List<ETCBase> mControls = new List<ETCBase>();

    /// <summary>The first joystick enabled, the one that moves the role; when it is disabled, the next
    /// enabled one.</summary>
    public ETCJoystick mMainJoystick;

    public static ETCInput instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new ETCInput();
            }
            return sInstance;
        }
    }

    internal void Register(ETCBase control)
    {
        if (!mControls.Contains(control))
        {
            mControls.Add(control);
        }
        if (mMainJoystick == null && control is ETCJoystick)
        {
            mMainJoystick = (ETCJoystick)control;
        }
    }

    internal void Unregister(ETCBase control)
    {
        mControls.Remove(control);
        if (ReferenceEquals(mMainJoystick, control))
        {
            mMainJoystick = mControls.Find(c => c is ETCJoystick) as ETCJoystick;
        }
    }

    /// <summary>The value of the named axis on the control being held, else 0.</summary>
    public float GetAxis(string axisName)
    {
        foreach (ETCBase control in mControls)
        {
            if (control == null || !control.Held)
            {
                continue;
            }
            foreach (ETCAxis axis in control.Axes)
            {
                if (axis.name == axisName)
                {
                    return axis.axisValue;
                }
            }
        }
        return 0f;
    }
}
