/*
 * Reads one activity's row from the player role's ninja_delega_activity_rec record into a
 * NinjaDelegaDataItem, then decides from that item whether the activity is open.
 * GetOneActivityData returns null when there is no role, no data object, no such record or no
 * matching row. IsActivityTime treats that null as closed.
 */
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class NinjaDelegaDataProvider
{
    public static NinjaDelegaDataItem GetOneActivityData(int activityId)
    {
        NinjaDelegaDataItem dataItem = null;

        IUnitObject roleObj = UnitObjectManager.Instance.mRoleObject;
        if (roleObj == null || null == roleObj.DataObject)
            return dataItem;

        if (roleObj.DataObject.FindRecord("ninja_delega_activity_rec"))
        {
            SysUtils.Var param1 = new SysUtils.Var();
            param1.SetInt(activityId);
            // A result of -1 means no row matched, and the method then returns null.
            int nRow = roleObj.DataObject.FindRecordRow("ninja_delega_activity_rec", 0, param1, 0);
            if (nRow != -1)
            {
                dataItem = new NinjaDelegaDataItem();
                // Columns 0 to 7 map in order onto the item's fields; column 3 is read as a byte
                // and widened into the int state.
                dataItem.activityId = roleObj.DataObject.QueryRecordInt("ninja_delega_activity_rec", nRow, 0);
                dataItem.complateCount = roleObj.DataObject.QueryRecordInt("ninja_delega_activity_rec", nRow, 1);

                dataItem.requireCount = roleObj.DataObject.QueryRecordInt("ninja_delega_activity_rec", nRow, 2);

                dataItem.state = roleObj.DataObject.QueryRecordByte("ninja_delega_activity_rec", nRow, 3);

                dataItem.activityValue = roleObj.DataObject.QueryRecordInt("ninja_delega_activity_rec", nRow, 4);

                dataItem.levelLimit = roleObj.DataObject.QueryRecordInt("ninja_delega_activity_rec", nRow, 5);

                dataItem.nextTime = roleObj.DataObject.QueryRecordString("ninja_delega_activity_rec", nRow, 6);

                dataItem.nextWeek = roleObj.DataObject.QueryRecordInt("ninja_delega_activity_rec", nRow, 7);
            }
        }
        return dataItem;
    }

    public static bool IsActivityTime(int activityId)
    {
        NinjaDelegaDataItem dataitem = NinjaDelegaDataProvider.GetOneActivityData(activityId);
        if (dataitem == null)
            return false;

        // Closed when state is 2 or any nextTime text is set. For example, state 1 with an empty
        // nextTime counts as open, but state 1 with a nextTime value counts as closed.
        if (dataitem.state == 2
            || string.IsNullOrEmpty(dataitem.nextTime) == false)
            return false;

        return true;
    }

}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class NinjaDelegaDataItem
{
    public int activityId;
    public int complateCount;
    public int requireCount;
    public int state;
    public int activityValue;
    public int levelLimit;
    public string nextTime;
    public int nextWeek;
}
