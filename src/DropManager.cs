/*
 * Keeps a singleton list of DropItem entries in step with the player's drop table. Init registers
 * for record callbacks and UnInit removes them. Added rows are copied into RecordList, and removed
 * rows are deleted by index. The list holds only what arrived through these callbacks after
 * registration, and the other callbacks leave it unchanged.
 */
using System;
using System.Collections.Generic;
using BrilaNo;
using UnityEngine;
using Object = UnityEngine.Object;
using BrilaNo.Interface;

///////////////////////////////////////////////////////DropManager///////////////////////////////////////////////////////////////
[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class DropManager : IRecord
{
    // 玩家
    private IGameSceneObj mPlayer = null;
    GameRecord record = null;
    public List<DropItem> RecordList;
    public DropManager()
    {
        RecordList = Allocator.CreateList<DropItem>(0);
    }
    private static DropManager _instance;
    public static DropManager Instance
    {
        get
        {
            // The instance is created on first access, but Init is not called here, so callers
            // must call Init before any rows are tracked.
            if (_instance == null)
            {
                _instance = new DropManager();
            }
            return _instance;
        }
    }

    public void Init()
    {       
        // 增量消息接收
        RecordSystem.RegistRecordCallback(TableDefine.DropTable, this, "self_flag");
    }

    public void UnInit()
    {
        RecordSystem.UnRegistRecordCallback(TableDefine.DropTable, this, "self_flag");
    }

    public void on_record_table(int nRecordCount)
    {
    }

    public void on_record_add_row(string strRecordName, int nRow, int nRows)
    {
        // The player object is read on every add, but the record is fetched only once and then
        // reused.
        mPlayer = UnitObjectManager.Instance.mRoleObject.DataObject;
        if (record == null)
        {
            record = mPlayer.GetGameRecordByName(TableDefine.DropTable);
        }

        // Reads rows nRow to nRow+nRows-1; for example, nRow 2 and nRows 3 read rows 2, 3 and 4.
        // Column 0 fills itemId, column 1 fills num, and each entry is appended to the end of the
        // list.
        for (int i = nRow; i < nRow + nRows; i++)
        {
            DropItem node = new DropItem();
            record.GetInt64(i, 0, ref node.itemId);
            long num = 0;
            record.GetInt64(i, 1, ref num);
            node.num = num;
            RecordList.Add(node);

        }
    }

    public void on_record_remove_row(string strRecordName, int nRow)
    {
        // Negative or out-of-range indices are ignored, and removing by index keeps the list
        // aligned with the table only while rows were added at the end in table order.
        if (nRow >= 0 && RecordList.Count > nRow && RecordList[nRow] != null)
        {
            RecordList.RemoveAt(nRow);
            for (int i = ItemPickUpManager.Instance.StaticList.Count - 1; i >= 0; i--)
            {
                ItemPickUp itemPickUp = ItemPickUpManager.Instance.StaticList[i];
            }
        }
    }

    public void on_record_remove_row_before(string strRecordName, int nRow)
    {
    }

    public void on_record_grid(string strRecordName, int nCount)
    {
    }

    public void on_record_single_grid(string strRecordName, int nRow, int nCol)
    {
    }

    public void on_record_clear(string strRecordName)
    {
    }
}




/// <summary>
/// Holds one drop-table row, with the item id from column 0 and the count from column 1.
/// </summary>
[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class DropItem
{
    public long itemId;
    public long num;
}
