using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// Sets its Text, on Start, to the string Key names in the text table type names.
/// </summary>
[LuaCallCSharp]
public class LocalizationLabel : MonoBehaviour
{
    public enum FromType
    {
        Text,
        System,
        CSharp,
    }

    public FromType type;
    public string Key;

    public void Start()
    {
        Text label = GetComponent<Text>();
        if (label == null || string.IsNullOrEmpty(Key))
            return;
        if (type == FromType.System)
            label.text = TextData.GetSystemText(Key);
        else if (type == FromType.CSharp)
            label.text = TextData.GetCSharpText(Key);
        else
            label.text = TextData.GetText(Key);
    }
}
