/*
 * A plain record of one drop, filled by the drop parser and carried through prefab loading to its
 * pickup; both positions start at Vector3.one until they are assigned.
 */
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class PickUpData
{
    public bool bMoney;
    public Vector3 npcPos;
    public Vector3 dropItemEndPos;
    public string strPickupIdent;
    public Quaternion quaternion = new Quaternion();
    public ItemDataItem iInfo;
    public EquipDataItem eInfo;
    public string strConfig_ColorLevel_BindStates;
    public long ItemId;
    public long amount;
    public int ColorLevel;
    public GameObject effect = null;
    public int bindStates;

    public PickUpData()
    {
        npcPos = Vector3.one;
        dropItemEndPos = Vector3.one;
    }
}
