/*
 * Turns drop messages into pickup objects in the world. A callback registered for custom message
 * 354 parses the message into PickUpData entries. Money drops are split into several pieces, and
 * in some scenes notable drops are gathered for a boss-drop event. Each entry then gets a random
 * standable landing point near the source unit, and its prefab is loaded asynchronously. The load
 * callback instantiates the prefab, attaches ItemPickUp and a DropJumpOut animation, and records
 * it in StaticList, the list that DestroyObj and DestroyAll tear down.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class ItemPickUpManager : MonoBehaviour
{
    /// <summary>
    /// Live pickups added by AddObj once their prefab has loaded; DestroyObj removes them one at a
    /// time and DestroyAll removes them all.
    /// </summary>
    public List<ItemPickUp> StaticList = Allocator.CreateList<ItemPickUp>(0);
    public int uniqueness = 1;
    public int iItemPickupDistance;
    public static int BDalayTip = 150;
    private static ItemPickUpManager _instance = null;
    private bool mInited;

    void Awake()
    {
        _instance = this;
    }

    public static ItemPickUpManager Instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// The mInited guard keeps repeated calls from registering the callback more than once; UnInit
    /// clears the guard so that Init can register again.
    /// </summary>
    public void Init()
    {
        if (!mInited)
        {
            CustomSystem.RegistCustomCallback(354,
                new CustomSystem.OnCustom(this.OnDropItemMsg));

            mInited = true;
        }
    }

    public void UnInit()
    {
        mInited = false;
        CustomSystem.UnRegistCustomCallback(354,
                 new CustomSystem.OnCustom(this.OnDropItemMsg));
    }

    /// <summary>
    /// Entry point for each drop message. The Lua ObtainData flag is switched off before the
    /// pickups are built; if ObtainData is missing, only that step is skipped.
    /// </summary>
    private void OnDropItemMsg(SysUtils.VarList vlist)
    {
        var obtainData = LuaManager.Instance.GetGlobalLuaValue<LuaTable>("ObtainData");
        if (obtainData != null)
        {
            obtainData.Set<string, bool>("is_show_effect", false);
        }
        AddItemInfo(vlist);
    }

    void OnDestroy()
    {
        DestroyAll();
    }

    /// <summary>
    /// Destroys the GameObject of each tracked pickup, skipping null entries, then empties the
    /// list. OnDestroy also runs it, so pickups do not outlive the manager.
    /// </summary>
    public void DestroyAll()
    {
        for (int i = 0; i < StaticList.Count; i++)
        {
            if (StaticList[i] != null && StaticList[i].gameObject != null)
            {
                GameObject.Destroy(StaticList[i].gameObject);
            }
        }
        StaticList.Clear();
    }

    /// <summary>
    /// A tracked pickup is removed from the list, and its effect, its infos and its GameObject are
    /// released before true is returned. An untracked pickup still has its GameObject destroyed,
    /// but the call returns false.
    /// </summary>
    public bool DestroyObj(ItemPickUp obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (StaticList.Contains(obj))
        {
            StaticList.Remove(obj);
            GameObject.Destroy(obj.mPickUpData.effect);
            obj.mPickUpData.iInfo = null;
            obj.mPickUpData.eInfo = null;
            if (obj.gameObject != null)
            {
                GameObject.Destroy(obj.gameObject);
            }
            return true;
        }
        else
        {
            GameObject.Destroy(obj.gameObject);
        }
        return false;
    }

    public bool AddObj(ItemPickUp obj)
    {
        if (obj == null)
        {
            return false;
        }
        StaticList.Add(obj);
        return true;
    }


    /// <summary>
    /// A false return or a null list drops the message. Boss and box drops scatter 2 to 8 units out
    /// through AddItemBoxPickUP; other drops land 1 to 4 units out through AdditemPickUP.
    /// </summary>
    public void AddItemInfo(SysUtils.VarList args)
    {
        bool bBoxDrop;
        bool bBoss = false;
        if (GetItemData(args, out List<PickUpData> data, out bBoxDrop, ref bBoss))
        {
            if (data == null)
            {
                return;
            }
            if (bBoxDrop)
            {
                AddItemBoxPickUP(data);
            }
            else if (bBoss)
            {
                AddItemBoxPickUP(data);
            }
            else
            {
                AdditemPickUP(data);
            }
        }
    }

    /// <summary>
    /// Reads the message by position. Index 2 holds the source unit's ident, followed by a drop
    /// rate and an item count, then an ID, an amount and a bind state for each item. Returns false
    /// with data null when the ident is null or matches no unit; otherwise data is a new list,
    /// possibly empty.
    /// </summary>
    public bool GetItemData(SysUtils.VarList args, out List<PickUpData> data, out bool bBoxDrop, ref bool bBoss)
    {
        int argIndex = 2;
        SysUtils.ObjID objID = args.GetObject(argIndex++);
        data = null;
        bBoxDrop = false;
        if (objID.IsNull())
        {
            return false;
        }
        //判断怪物是否存在
        IUnitObject iNpcobj = UnitObjectManager.Instance.FindUnitObjectByIdent(objID);
        if (iNpcobj == null)
        {
            LogManager.Instance.Log("the object ident:", objID, "is invalidate");
            return false;
        }

        if (iNpcobj.DataObject != null)
        {
            int npctype;
            npctype = iNpcobj.NpcType;
            var pack = GoldDropPackData.GetDropPackByNpcType(npctype);
        }

        bBoss = iNpcobj.IsBoss;
        data = Allocator.CreateList<PickUpData>(0);
        int dropRate = args.GetInt(argIndex++);
        int itemCnt = args.GetInt(argIndex++);

        LuaTable table = null;
        bool needShowBossDropItems = false;
        int index = 1;
        // The scene check and the Lua table are needed only when at least one item follows; with
        // itemCnt 0 the table stays null and no event is sent.
        if (itemCnt > 0)
        {
            needShowBossDropItems = NeedShowBossDropItems();
            if (needShowBossDropItems)
            {
                table = LuaManager.Instance.Lua.NewTable();
            }
        }
        for (int i = 0; i < itemCnt; i++) //掉落物品
        {
            long itemID = args.GetInt64(argIndex++);
            // IDs in these two ranges are handled as money. Each is split into dropRate pickups,
            // and each pickup gets its own ident built from the ID, the current argument index and
            // the piece number.
            if ((itemID >= 39999911 && itemID <= 39999920) || (itemID >= 39999951 && itemID <= 39999959))
            {
                //现金圆球
                ItemDataItem pItem = ItemData.GetItem(itemID);
                long num = args.GetInt64(argIndex++);
                int nBindState = args.GetInt(argIndex++);
                // A dropRate of 0 or less makes no pickup for this entry. Otherwise each piece
                // gets num / dropRate and the last piece adds the remainder, so num 10 at rate 3
                // gives 3, 3 and 4.
                for (int j = 0; j < dropRate; j++)
                {
                    PickUpData pickupData = new PickUpData();
                    pickupData.strPickupIdent = GameTools.StringBuilder(itemID, "_", argIndex, "_" + j);
                    pickupData.npcPos = iNpcobj.Position;
                    pickupData.ItemId = itemID;
                    pickupData.iInfo = pItem;
                    pickupData.bMoney = true;
                    pickupData.ColorLevel = pItem.ColorLevel;
                    pickupData.amount = num / dropRate;
                    pickupData.bindStates = nBindState;
                    if (j == dropRate - 1)
                    {
                        pickupData.amount += (num % dropRate);
                    }
                    data.Add(pickupData);
                }
            }
            else
            {
                long id = itemID;
                ItemDataItem item = ItemData.GetItem(itemID);
                PickUpData pickupData = new PickUpData();
                // An ID that is not found as an item is looked up as equipment, and its ColorLevel
                // is remapped through GetEquipColor.
                if (item == null)
                {
                    pickupData.eInfo = ItemData.GetEquip(itemID);
                    pickupData.ColorLevel = GetEquipColor(pickupData.eInfo.ColorLevel);
                }
                else
                {
                    pickupData.iInfo = item;
                    pickupData.ColorLevel = item.ColorLevel;
                }
                pickupData.ItemId = id;
                // Non-money pickups use the bare ID as their ident, so two drops of the same item
                // share an ident.
                pickupData.strPickupIdent = id.ToString();
                pickupData.amount = args.GetInt64(argIndex++);
                pickupData.bindStates = args.GetInt(argIndex++);
                pickupData.npcPos = iNpcobj.Position;

                // Items whose script is the player-exp or capital item script stay out of the
                // boss-drop table; every equipment drop goes in.
                if (needShowBossDropItems)
                {
                    if (pickupData.iInfo != null)
                    {
                        if (pickupData.iInfo.Script != GameDefine.Script_PlayerExpItem && pickupData.iInfo.Script != GameDefine.Script_CapitalItem)
                        {
                            table.Set<int, PickUpData>(index++, pickupData);
                        }
                    }
                    else if (pickupData.eInfo != null)
                    {
                        table.Set<int, PickUpData>(index++, pickupData);
                    }
                }
                pickupData.ItemId = itemID;
                data.Add(pickupData);
            }
        }

        if (table != null && table.Length > 0)
        {
            ClientEventManager.Instance.DispatchEvent("ShowBossDropItems", table);
        }
        return true;
    }

    /// <summary>
    /// Maps the value into five bands: 0 or less gives 1, 1–3 gives 2, 4–5 gives 3, 6–8 gives 4,
    /// and 9 or more gives 5. For example, 7 yields 4.
    /// </summary>
    private int GetEquipColor(int equipStar)
    {
        if (equipStar <= 0)
        {
            return 1;
        }
        else if (equipStar >= 1 && equipStar <= 3)
        {
            return 2;
        }
        else if (equipStar >= 4 && equipStar <= 5)
        {
            return 3;
        }
        else if (equipStar >= 6 && equipStar <= 8)
        {
            return 4;
        }
        else if (equipStar >= 9)
        {
            return 5;
        }
        return 6;
    }

    /// <summary>
    /// True only in the love, multi and tower scene modes; in any other scene no boss-drop table is
    /// built.
    /// </summary>
    private bool NeedShowBossDropItems()
    {
        if (GameSceneManager.Instance.SceneModel() == SceneMode.LoveScene || GameSceneManager.Instance.SceneModel() == SceneMode.MultiScene
                   || GameSceneManager.Instance.SceneModel() == SceneMode.TowerScene)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Null entries are skipped. Each other entry gets a landing point 2 to 8 units from its source
    /// unit, and its prefab load starts at once.
    /// </summary>
    public void AddItemBoxPickUP(List<PickUpData> list)
    {
        if (list == null || list.Count == 0)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            PickUpData pickupData = list[i];
            if (pickupData != null)
            {
                pickupData.dropItemEndPos =
                    GetRandomPosAndCanStand(pickupData.npcPos, 2f, 8f);

                OnAddItemPickUPTimer(new object[] { pickupData });
            }
        }
    }

    /// <summary>
    /// Rotates the offset (x, 0, z) by qua, adds it to pos, then snaps the height to the ground
    /// plus 0.3. With an identity rotation, x 1 and z 2 from the origin give (1, ground + 0.3, 2).
    /// </summary>
    public static Vector3 GetBoxObjectPos(Vector3 pos, Quaternion qua, int z, int x)
    {
        Vector3 offset = Vector3.zero;
        offset.x = x;
        offset.y = 0f;
        offset.z = z;

        Vector3 end = qua * offset + pos;
        end.y = NavMeshDataManager.Instance.GetGroundHeight(end, 0.5f);

        end.y += 0.3f;
        return end;
    }

    /// <summary>
    /// Expects the PickUpData as the first array element and ignores anything else; the landing
    /// point travels inside the data.
    /// </summary>
    void OnAddItemPickUPTimer(object[] args)
    {
        PickUpData pickupData = args[0] as PickUpData;
        if (pickupData == null) return;

        AddItemPickUP(pickupData, pickupData.dropItemEndPos, 1, 4.8f, 0.6f, 0.5f);
    }

    public void AdditemPickUP(List<PickUpData> list)
    {
        if (list == null || list.Count == 0)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            PickUpData pickupData = list[i];
            if (pickupData != null)
            {
                pickupData.dropItemEndPos =
                    GetRandomPosAndCanStand(pickupData.npcPos, 1f, 4f);

                OnAddItemPickUPTimer(new object[] { pickupData });
            }
        }
    }
    /// <summary>
    /// Picks a distance in [minDis, maxDis] and a whole-degree heading from 0 to 358, because the
    /// integer Random.Range excludes its upper bound. It then offsets pos along that heading on the
    /// ground plane and lifts it by 0.3.
    /// </summary>
    public static Vector3 GetRandomPos(Vector3 pos, float minDis, float maxDis)
    {
        float fDis = UnityEngine.Random.Range(minDis, maxDis);

        Quaternion quaternion =
            Quaternion.Euler(0, UnityEngine.Random.Range(0, 359), 0);
        Vector3 fscore = Vector3.forward * fDis;
        pos += quaternion * fscore;

        pos.y += 0.3f;//捡取高度
        return pos;
    }
    //得到随机位置，并且保证位置的可站立
    public static Vector3 GetRandomPosAndCanStand(Vector3 pos, float minDis, float maxDis)
    {
        Vector3 pos1 = GetRandomPos(pos, minDis, maxDis);
        float npcHeight = NavMeshDataManager.Instance.GetGroundHeight(pos1, 0.5f);
        pos1.y = npcHeight;

        pos.y += 0.3f;//捡取高度
        return pos1;
    }

    /// <summary>
    /// Does nothing for null data or for data with neither item nor equip info. Otherwise it loads
    /// the item's resource, or else the equipment's, as a prefab, passing the data through to
    /// OnLoadDropEffectComplete.
    /// </summary>
    public void AddItemPickUP(PickUpData pickupData, Vector3 pos, int istate = 1, float offsetY = 4f, float time = 0.6f, float fNpcHeight = 1.8f)
    {
        if (pickupData == null || (pickupData.iInfo == null && pickupData.eInfo == null))
        {
            return;
        }

        if (pickupData.iInfo != null)
        {

            IResManager.Instance.LoadAsset(pickupData.iInfo.Resource, OnLoadDropEffectComplete, pickupData, ".prefab", true);


        }
        else
        {
            IResManager.Instance.LoadAsset(pickupData.eInfo.Resource, OnLoadDropEffectComplete, pickupData, ".prefab", true);
        }
    }

    /// <summary>
    /// Runs when a prefab load finishes, with the PickUpData as user data. The instance is named
    /// "id:ident"; an instance with no ident is destroyed, and a null asset only logs the missing
    /// resource.
    /// </summary>
    public void OnLoadDropEffectComplete(UnityEngine.Object o, System.Object obj)
    {
        UnityEngine.Object ob = o;
        PickUpData pickupData = (PickUpData)obj;
        if (ob != null)
        {
            GameObject g = UnityEngine.Object.Instantiate(ob, Vector3.zero, Quaternion.identity) as GameObject;
            if (g != null)
            {
                if (!string.IsNullOrEmpty(pickupData.strPickupIdent))
                {
                    long id = 0;
                    if (pickupData.iInfo != null)
                    {
                        id = pickupData.iInfo.ID;
                    }
                    else
                    {
                        id = pickupData.eInfo.ID;
                    }
                    g.name = GameTools.StringBuilder(id, ":", pickupData.strPickupIdent);
                    // Money pieces get a random yaw from 0 to 359 degrees; other items copy the
                    // prefab's rotation.
                    if (pickupData.bMoney)
                    {
                        g.transform.rotation = UnityEngine.Quaternion.Euler(0f, (float)UnityEngine.Random.Range(0, 360), 0f);
                        ItemPickUp itemPickUp1 = g.GetComponent<ItemPickUp>();
                        // ItemPickUp and DropJumpOut are added only when the prefab lacks
                        // ItemPickUp, and only then does the pickup start at the source unit and
                        // jump out. The DropJumpOut first argument is 5 for money and 10 for
                        // items.
                        if (null == itemPickUp1)
                        {
                            itemPickUp1 = g.AddComponent<ItemPickUp>();
                            g.transform.position = pickupData.npcPos;
                            DropJumpOut dropJumpOut = g.AddComponent<DropJumpOut>();
                            dropJumpOut.SetData(pickupData, 5f, 3f, true);
                        }
                        // The component is disabled while its data is set and Reset runs, then
                        // re-enabled and recorded in StaticList.
                        itemPickUp1.enabled = false;
                        itemPickUp1.mPickUpData = pickupData;
                        itemPickUp1.Reset();
                        itemPickUp1.enabled = true;
                        this.AddObj(itemPickUp1);
                        return;
                    }
                    else
                    {
                        if (o is GameObject)
                        {
                            GameObject mo = o as GameObject;
                            if (o != null)
                            {
                                g.transform.rotation = mo.transform.rotation;
                            }
                        }
                        ItemPickUp itemPickUp2 = g.GetComponent<ItemPickUp>();
                        if (null == itemPickUp2)
                        {
                            itemPickUp2 = g.AddComponent<ItemPickUp>();
                            g.transform.position = pickupData.npcPos;
                            DropJumpOut dropJumpOut = g.AddComponent<DropJumpOut>();
                            dropJumpOut.SetData(pickupData, 10f, 3f, true);
                        }
                        itemPickUp2.enabled = false;
                        itemPickUp2.mPickUpData = pickupData;
                        itemPickUp2.Reset();
                        itemPickUp2.enabled = true;
                        this.AddObj(itemPickUp2);
                    }
                }
                else
                {
                    UnityEngine.Object.Destroy(g);
                }
            }
        }
        else
        {
            if (pickupData.iInfo != null)
            {
                LogManager.Instance.Log("AssembleWeapon LoadAsset", pickupData.iInfo.Resource, "is null");
            }
            else
            {
                LogManager.Instance.Log("AssembleWeapon LoadAsset", pickupData.eInfo.Resource, "is null");
            }
        }
    }
}
