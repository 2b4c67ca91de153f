/*
 * Input field that hides its placeholder while selected and shows it again on deselect only when
 * the text is empty.
 */
namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;
    using XLua;

    [Hotfix, LuaCallCSharp]
    public class UGUIInputField : InputField
    {
        public override void OnDeselect(BaseEventData eventData)
        {
            base.OnDeselect(eventData);
            // This checks the text component's displayed string rather than the field's stored
            // value.
            if (base.textComponent.text == string.Empty)
            {
                this.placeholder.gameObject.SetActive(true);
            }
        }

        public override void OnSelect(BaseEventData eventData)
        {
            base.OnSelect(eventData);
            this.placeholder.gameObject.SetActive(false);
        }
    }
}
