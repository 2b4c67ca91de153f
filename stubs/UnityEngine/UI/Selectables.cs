// Stands in for the Unity engine's UI controls (UnityEngine.UI): Selectable, Button, Toggle and
// ToggleGroup, Slider, Scrollbar, ScrollRect and InputField. Their events invoke their listeners
// for real when the value changes or the control is clicked; nothing is drawn.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
    {
        bool m_Interactable = true;

        /// <summary>
        /// This stub only stores the flag. Unity's setter, on a change, also updates the transition
        /// state and clears the EventSystem selection when a selected control turns
        /// non-interactable.
        /// </summary>
        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }

        /// <summary>Interactable, and no enclosing CanvasGroup turns interaction off.</summary>
        public virtual bool IsInteractable()
        {
            if (!m_Interactable) return false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                foreach (CanvasGroup g in t.GetComponents<CanvasGroup>())
                {
                    if (!g.enabled) continue;
                    if (!g.interactable) return false;
                    if (g.ignoreParentGroups) return true;
                }
            }
            return true;
        }

        public virtual void Select()
        {
            if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject);
        }

        /// <summary>
        /// Any pointer button selects here, whereas Unity's Selectable reacts only to the left
        /// button and does not select when its navigation mode is None.
        /// </summary>
        public virtual void OnPointerDown(PointerEventData eventData) { if (IsInteractable()) Select(); }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
        public virtual void OnSelect(BaseEventData eventData) { }
        public virtual void OnDeselect(BaseEventData eventData) { }
    }

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public class ButtonClickedEvent : UnityEvent { }

        // Readonly: a copied button gets its own event, with no listeners (as in the engine).
        readonly ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return m_OnClick; } }

        void Press()
        {
            if (IsActive() && IsInteractable()) m_OnClick.Invoke();
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData == null || eventData.button == PointerEventData.InputButton.Left) Press();
        }

        public virtual void OnSubmit(BaseEventData eventData) { Press(); }
    }

    public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public class ToggleEvent : UnityEvent<bool> { }

        bool m_IsOn;
        ToggleGroup m_Group;

        public Graphic graphic;
        public readonly ToggleEvent onValueChanged = new ToggleEvent();

        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                if (m_Group != null) m_Group.UnregisterToggle(this);
                m_Group = value;
                if (m_Group != null) { m_Group.RegisterToggle(this); if (m_IsOn) m_Group.NotifyToggleOn(this); }
            }
        }

        public bool isOn
        {
            get { return m_IsOn; }
            set { Set(value, true); }
        }

        void Set(bool value, bool sendCallback)
        {
            if (m_IsOn == value) return;
            // In a group that does not allow it, the last toggle on stays on.
            if (!value && m_Group != null && !m_Group.allowSwitchOff && m_Group.IsOnlyOn(this)) return;
            m_IsOn = value;
            if (value && m_Group != null) m_Group.NotifyToggleOn(this);
            // This shows or hides the checkmark by enabling the graphic, whereas Unity's Toggle
            // leaves it enabled and fades its alpha with CrossFadeAlpha.
            if (graphic != null) graphic.enabled = value;
            if (sendCallback) onValueChanged.Invoke(m_IsOn);
        }

        void Press()
        {
            if (IsActive() && IsInteractable()) isOn = !isOn;
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData == null || eventData.button == PointerEventData.InputButton.Left) Press();
        }

        public virtual void OnSubmit(BaseEventData eventData) { Press(); }

        protected override void OnDestroy() { if (m_Group != null) m_Group.UnregisterToggle(this); }
    }

    public class ToggleGroup : UIBehaviour
    {
        readonly List<Toggle> toggles = new List<Toggle>();
        public bool allowSwitchOff;

        public void RegisterToggle(Toggle toggle) { if (!toggles.Contains(toggle)) toggles.Add(toggle); }
        public void UnregisterToggle(Toggle toggle) { toggles.Remove(toggle); }

        internal bool IsOnlyOn(Toggle toggle)
        {
            foreach (Toggle t in toggles) if (t != toggle && t.isOn) return false;
            return true;
        }

        /// <summary>Turns every other toggle of the group off.</summary>
        public void NotifyToggleOn(Toggle toggle)
        {
            // Unity's ToggleGroup throws an ArgumentException when the toggle is not registered
            // with it; this stub just turns the others off.
            foreach (Toggle t in toggles.ToArray())
                if (t != toggle && t.isOn) { bool keep = allowSwitchOff; allowSwitchOff = true; t.isOn = false; allowSwitchOff = keep; }
        }

    }

    public class Slider : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
        public class SliderEvent : UnityEvent<float> { }

        float m_Value;
        float m_Min;
        float m_Max = 1f;

        public Direction direction;
        public readonly SliderEvent onValueChanged = new SliderEvent();

        public float minValue { get { return m_Min; } set { m_Min = value; Set(m_Value, true); } }
        public float maxValue { get { return m_Max; } set { m_Max = value; Set(m_Value, true); } }

        public virtual float value
        {
            get { return m_Value; }
            set { Set(value, true); }
        }

        /// <summary>Clamps to the range; a change invokes onValueChanged.</summary>
        protected virtual void Set(float input, bool sendCallback)
        {
            float v = Mathf.Clamp(input, Mathf.Min(m_Min, m_Max), Mathf.Max(m_Min, m_Max));
            if (m_Value == v) return;
            m_Value = v;
            if (sendCallback) onValueChanged.Invoke(v);
        }
    }

    public class Scrollbar : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
        public class ScrollEvent : UnityEvent<float> { }

        float m_Value;
        float m_Size = 0.2f;

        public Direction direction;
        public int numberOfSteps;
        public readonly ScrollEvent onValueChanged = new ScrollEvent();

        public float size { get { return m_Size; } set { m_Size = Mathf.Clamp01(value); } }

        public float value
        {
            get
            {
                if (numberOfSteps > 1) return Mathf.Round(m_Value * (numberOfSteps - 1)) / (numberOfSteps - 1);
                return m_Value;
            }
            set
            {
                float v = Mathf.Clamp01(value);
                if (v == m_Value) return;
                m_Value = v;
                onValueChanged.Invoke(this.value);
            }
        }
    }

    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        public RectTransform content;
        public RectTransform viewport;
        public bool horizontal = true;
        public bool vertical = true;
        public Scrollbar verticalScrollbar;
        public Vector2 velocity;
        public readonly ScrollRectEvent onValueChanged = new ScrollRectEvent();

        RectTransform viewRect { get { return viewport != null ? viewport : transform as RectTransform; } }

        // Position of the content within its scrollable range: 0 at the start, 1 at the end.
        float Normalized(int axis)
        {
            if (content == null || viewRect == null) return 0f;
            float hidden = content.rect.size[axis] - viewRect.rect.size[axis];
            if (hidden <= 0f) return 0f;
            float offset = content.anchoredPosition[axis];
            return axis == 0 ? Mathf.Clamp01(-offset / hidden) : Mathf.Clamp01(offset / hidden);
        }

        void SetNormalized(float value, int axis)
        {
            if (content == null || viewRect == null) return;
            float hidden = Mathf.Max(0f, content.rect.size[axis] - viewRect.rect.size[axis]);
            Vector2 p = content.anchoredPosition;
            p[axis] = axis == 0 ? -value * hidden : value * hidden;
            if (p == content.anchoredPosition) return;
            content.anchoredPosition = p;
            onValueChanged.Invoke(normalizedPosition);
        }

        public float horizontalNormalizedPosition { get { return Normalized(0); } set { SetNormalized(value, 0); } }
        public float verticalNormalizedPosition { get { return 1f - Normalized(1); } set { SetNormalized(1f - value, 1); } }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { horizontalNormalizedPosition = value.x; verticalNormalizedPosition = value.y; }
        }

        public virtual void StopMovement() { velocity = Vector2.zero; }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { velocity = Vector2.zero; }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }

        /// <summary>Moves the content with the pointer along the axes it scrolls on.</summary>
        public virtual void OnDrag(PointerEventData eventData)
        {
            // Unity's ScrollRect drags only with the left button, follows the pointer in viewport
            // space from where the drag began, and clamps or springs the content by its movement
            // type; this stub adds the raw screen delta with no bounds.
            if (content == null || eventData == null || !IsActive()) return;
            Vector2 d = eventData.delta;
            if (!horizontal) d.x = 0f;
            if (!vertical) d.y = 0f;
            if (d == Vector2.zero) return;
            SetContentAnchoredPosition(content.anchoredPosition + d);
        }

        /// <summary>Places the content and reports the new scroll position.</summary>
        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (position == content.anchoredPosition) return;
            content.anchoredPosition = position;
            // This stub invokes onValueChanged at once, here and in the normalized setters,
            // whereas Unity's ScrollRect invokes it from LateUpdate after it sees the position or
            // bounds change.
            onValueChanged.Invoke(normalizedPosition);
        }
    }

    public class InputField : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public class SubmitEvent : UnityEvent<string> { }
        public class OnChangeEvent : UnityEvent<string> { }

        string m_Text = "";
        bool m_Focused;

        public Text textComponent;
        public Graphic placeholder;
        public int characterLimit;
        public readonly SubmitEvent onEndEdit = new SubmitEvent();
        public readonly OnChangeEvent onValueChanged = new OnChangeEvent();

        /// <summary>Cut to characterLimit; a change shows in the text component and invokes onValueChanged.</summary>
        public string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? "";
                if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
                if (v == m_Text) return;
                m_Text = v;
                if (textComponent != null) textComponent.text = v;
                if (placeholder != null) placeholder.enabled = v.Length == 0;
                onValueChanged.Invoke(m_Text);
            }
        }

        public void ActivateInputField() { if (IsActive() && IsInteractable()) m_Focused = true; }

        /// <summary>Leaving the field ends the edit: onEndEdit gets the text.</summary>
        public void DeactivateInputField()
        {
            if (!m_Focused) return;
            m_Focused = false;
            onEndEdit.Invoke(m_Text);
        }

        public override void OnSelect(BaseEventData eventData) { base.OnSelect(eventData); ActivateInputField(); }
        public override void OnDeselect(BaseEventData eventData) { DeactivateInputField(); base.OnDeselect(eventData); }
        public virtual void OnPointerClick(PointerEventData eventData) { ActivateInputField(); }
        /// <summary>
        /// Submit ends the edit in this stub, whereas Unity's InputField, when it is not focused,
        /// activates the field on the next update instead.
        /// </summary>
        public virtual void OnSubmit(BaseEventData eventData) { DeactivateInputField(); }
    }
}
