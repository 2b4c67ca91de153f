/*
 * Holds one UI panel's capital display settings, filled from the uicapital config by
 * UICapitalData.
 */
using XLua;

[Hotfix]
[LuaCallCSharp]
public class CapitalData
{
    public bool open;
    public string type;
    public string OtherCapitalType;
    public string UIStringPanelName;
    public string panelHelpInfoOfUiString;

    public CapitalData()
    {
    }
}
