/// <summary>
/// What an operable NPC hands to the OperatorPanel through IView.SetUIData: the kind of operation,
/// the NPC, its progress (value of count) and the object it triggers, and how long it takes.
/// </summary>
[XLua.LuaCallCSharp]
public class OperateData
{
    public int type;
    public SysUtils.ObjID objID;
    public IUnitObject uObj;
    public int value;
    public int count;
    public int triggerObjID;
    public float time;
}
