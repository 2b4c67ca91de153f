/*
 * Builds static lookup tables of NPC configuration from four binary XML assets and answers lookups
 * by ID. Init starts every load, and each completion callback parses its document and fills one
 * table. The npc and world_npc files both feed mNpcDic through SetNpcDataDic, so they share one ID
 * space, while trap NPC and skill package rows go to their own dictionaries. GetNpcItemsByToolType
 * then flattens gathering NPCs into one entry per item they yield.
 */
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class NpcData : IConfigData
{
    /// <summary>
    /// Holds rows from both the npc and world_npc files. It is cleared only in Init and written
    /// with the indexer, so an ID present in both files keeps the row from whichever callback ran
    /// last.
    /// </summary>
    public static Dictionary<long, NpcItem> mNpcDic = new Dictionary<long, NpcItem>();

    /// <summary>
    /// Never cleared in this code, so rows from an earlier load stay unless a later row reuses
    /// their ID.
    /// </summary>
    public static Dictionary<long, TrapNpcItem> mTrapNpcDic = new Dictionary<long, TrapNpcItem>();

    /// <summary>
    /// Cleared at the start of its own callback, unlike mNpcDic, which is cleared in Init.
    /// </summary>
    public static Dictionary<long, NpcSkillPak> mNpcSkillPakDic = new Dictionary<long, NpcSkillPak>();

    /// <summary>
    /// Four independent asynchronous loads whose completion order is not fixed by this code; a
    /// lookup made before its file has loaded returns null. mNpcDic is cleared here, before both
    /// of its loads, so neither load discards the other's rows.
    /// </summary>
    public override void Init()
    {
        mNpcDic.Clear();
        IResManager.Instance.LoadAsset(
            GameTools.StringBuilder(ResourcesDefine.mConfigPath, "npc"),
            LoadNpcDataComplete, null, ".bytes");

        IResManager.Instance.LoadAsset(
            GameTools.StringBuilder(ResourcesDefine.mConfigPath, "world_npc"),
            LoadWorldNpcDataComplete, null, ".bytes");

        IResManager.Instance.LoadAsset(
            GameTools.StringBuilder(ResourcesDefine.mConfigPath, "trap_npc"),
            LoadTrapNpcDataComplete, null, ".bytes");

        IResManager.Instance.LoadAsset(
            GameTools.StringBuilder(ResourcesDefine.mConfigPath,"npc_skill_pak"),
            LoadNpcSkillPakComplete, null, ".bytes");
    }

    /// <summary>
    /// Parses the npc asset and merges its npcs/npc rows into mNpcDic. A null or non-text asset
    /// adds nothing and leaves existing rows alone.
    /// </summary>
    private static void LoadNpcDataComplete(Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
            return;

        TbXmlDoc doc = TbXml.Load(text.bytes);
        TbXmlNode node = doc.docNode;
        List<TbXmlNode> nodes = node.GetNodes("npcs/npc");
        SetNpcDataDic(nodes);
    }

    /// <summary>
    /// Works the same way as LoadNpcDataComplete but reads world_npcs/world_npc rows, which go
    /// through the same column mapping into the same dictionary.
    /// </summary>
    private static void LoadWorldNpcDataComplete(Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
            return;

        TbXmlDoc doc = TbXml.Load(text.bytes);
        TbXmlNode node = doc.docNode;
        List<TbXmlNode> nodes = node.GetNodes("world_npcs/world_npc");
        SetNpcDataDic(nodes);
    }

    private static void LoadTrapNpcDataComplete(Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
            return;

        TbXmlDoc doc = TbXml.Load(text.bytes);
        TbXmlNode node = doc.docNode;
        List<TbXmlNode> nodes = node.GetNodes("trap_npcs/trap_npc");
        foreach (TbXmlNode item in nodes)
        {
            // GetIntValue yields an int that is widened to the long key, so trap IDs stay within
            // int range.
            long id = item.GetIntValue("ID");
            TrapNpcItem trapNpcItem = new TrapNpcItem();
            trapNpcItem.ID = id;
            trapNpcItem.DestroyEffect = item.GetIntValue("DestroyEffect");

            // The indexer replaces any existing entry instead of throwing, so a duplicate trap ID
            // keeps the last row read.
            mTrapNpcDic[id] = trapNpcItem;
        }
    }
    
    /// <summary>
    /// Maps each row to a new NpcItem, one attribute per field. Several fields read columns with
    /// other names: WarNpcType from FlagEffectID, ToolType from ToolTypeLimit, ToolLevelLimit from
    /// LiveLevel, CostVigour from ConstVitality, CostDurability from Durability, and DeadEffect
    /// from DieCG. Search by the column name, not the field name, when changing the table.
    /// </summary>
    private static void SetNpcDataDic(List<TbXmlNode> list)
    {
        foreach (TbXmlNode item in list)
        {
            long id = item.GetIntValue("ID");
            NpcItem npcItem = new NpcItem();
            npcItem.ID = id;
            npcItem.Script = item.GetStringValue("Script");
            npcItem.IsKillStar = item.GetByteValue("IsKillStar");
            npcItem.NamePrefix = item.GetStringValue("NamePrefix");
            npcItem.Resource = item.GetStringValue("Resource");
            npcItem.ResourceB = item.GetStringValue("ResourceB");
            // The attribute is divided by 1000 before storing, so 1500 becomes 1.5 and 250 becomes
            // 0.25.
            npcItem.BreakTime = item.GetFloatValue("BreakTime") / 1000f;
            string str = item.GetStringValue("TriggerType");
            // Splits on semicolons, so "a;b" gives two names. Empty text gives a one-element array
            // holding an empty string, not an empty array.
            npcItem.TriggerType = str.Split(';');

            npcItem.Photo = item.GetStringValue("Photo");
            npcItem.NpcType = item.GetByteValue("NpcType");
            npcItem.Level = item.GetIntValue("Level");
            npcItem.DropType = item.GetIntValue("DropType");
            npcItem.DropToKillerCnt = item.GetIntValue("DropToKillerCnt");
            npcItem.Nation = item.GetIntValue("Nation");
            npcItem.ChaseRange = item.GetIntValue("ChaseRange");
            npcItem.RunSpeed = item.GetFloatValue("RunSpeed");
            npcItem.WarNpcType = item.GetIntValue("FlagEffectID");
            npcItem.WarSealType = item.GetIntValue("WarSealType");
            npcItem.WarSealMaxNum = item.GetIntValue("WarSealMaxNum");
            npcItem.WarChargeMaxNum = item.GetIntValue("WarChargeMaxNum");
            npcItem.SpringRange = item.GetFloatValue("SpringRange");
            npcItem.DoubleTestRange = item.GetFloatValue("DoubleTestRange");
            npcItem.GatherIconName = item.GetStringValue("GatherIconName");
            npcItem.GatherType = item.GetByteValue("GatherType");
            npcItem.GatherItemType = item.GetIntValue("GatherItemType");
            npcItem.SocialActionId = item.GetIntValue("SocialActionId");
            npcItem.ToolType = item.GetIntValue("ToolTypeLimit");
            npcItem.ToolLevelLimit = item.GetIntValue("LiveLevel");
            npcItem.CostVigour = item.GetIntValue("ConstVitality");
            npcItem.CostDurability = item.GetIntValue("Durability");

            // Itemid is allocated only for non-empty text, so an NPC without items keeps Itemid
            // null, which GetNpcItemsByToolType checks to skip it. For example, "1001,1002"
            // becomes {1001, 1002}.
            string strTemp = item.GetStringValue("itemid");
            if (!string.IsNullOrEmpty(strTemp))
            {
                string[] strTempArr = strTemp.Split(',');
                int arrLen = strTempArr.Length;
                npcItem.Itemid = new int[arrLen];
                for (int i = 0; i < arrLen; i++)
                {
                    npcItem.Itemid[i] = GameTools.IntParse(strTempArr[i]);
                }
            }

            npcItem.InteractiveAction = item.GetStringValue("InteractiveAction");
            npcItem.InteractiveBubble = item.GetIntValue("InteractiveBubble");
            npcItem.CarryType = item.GetIntValue("CarryType");
            // SpecialSkillId and SkillStr use GetLongValue, while the NPC ID itself is read as an
            // int.
            npcItem.SpecialSkillId = item.GetLongValue("SpecialSkillId");
            npcItem.Bbtime = item.GetIntValue("Bbtime");
            npcItem.Fixed = item.GetIntValue("Fixed");
            npcItem.BossCameraId = item.GetIntValue("BossCameraId");
            npcItem.HitRadius = item.GetFloatValue("HitRadius");
            // Follows the same comma-separated pattern as itemid but parses to longs. Empty text
            // leaves TaskIds null.
            strTemp = item.GetStringValue("TaskID");
            if (!string.IsNullOrEmpty(strTemp))
            {
                string[] strTempArr = strTemp.Split(',');
                int arrLen = strTempArr.Length;
                npcItem.TaskIds = new long[arrLen];
                for (int i = 0; i < arrLen; i++)
                    npcItem.TaskIds[i] = GameTools.LongParse(strTempArr[i]);
            }

            // The IDs are kept as strings, and TalkFontIds stays null when the attribute is empty,
            // so readers must check for null.
            string talkStr = item.GetStringValue("TalkFontIds");
            if (!string.IsNullOrEmpty(talkStr))
            {
                npcItem.TalkFontIds = talkStr.Split(',');
            }
            npcItem.FireEffect = item.GetIntValue("FireEffect");
            npcItem.Springer = item.GetIntValue("Springer");

            npcItem.FightAttackFreq = item.GetIntValue("FightAttackFreq");
            npcItem.AITemplate = item.GetIntValue("AITemplate");
            npcItem.Initiative = item.GetIntValue("Initiative");
            npcItem.Recuperate = item.GetIntValue("Recuperate");
            npcItem.ModifyRatio = item.GetIntValue("ModifyRatio");
            npcItem.NpcBasePackage = item.GetIntValue("NpcBasePackage");
            // CollideRadius is read as a byte, while Radius on the next line is an int.
            npcItem.CollideRadius = item.GetByteValue("CollideRadius");
            npcItem.Radius = item.GetIntValue("Radius");
            npcItem.SkillStr = item.GetLongValue("SkillStr");
            npcItem.BornBuffId = item.GetIntValue("BornBuffId");
            npcItem.DropID = item.GetIntValue("DropID");
            npcItem.DropRankID = item.GetIntValue("DropRankID");
            npcItem.DropMeetLevel = item.GetIntValue("DropMeetLevel");
            npcItem.EnemyVal = item.GetIntValue("EnemyVal");
            npcItem.ExpAwardPoor = item.GetIntValue("ExpAwardPoor");
            npcItem.CapitalAwardPoor = item.GetIntValue("CapitalAwardPoor");
            npcItem.DropIDPoor = item.GetIntValue("DropIDPoor");
            npcItem.CapitalAward = item.GetIntValue("CapitalAward");
            npcItem.ExpAward = item.GetIntValue("ExpAward");
            // BornTime, VisualRange and the two scale fields are stored as ushort, so their table
            // values must fit 0 to 65535.
            npcItem.BornTime = item.GetUShortValue("BornTime");

            npcItem.BornEffect = item.GetIntValue("BornEffect");
            npcItem.BornSound = item.GetIntValue("BornSound");
            npcItem.BossbgSound = item.GetIntValue("BossbgSound");
            npcItem.DeadEffect = item.GetIntValue("DieCG");
            npcItem.DestroyEffect = item.GetIntValue("DestroyEffect");
            npcItem.EventLoadEffect = item.GetIntValue("EventLoadEffect");
            npcItem.BornStand = item.GetIntValue("BornStand");
            npcItem.PatrolMode = item.GetIntValue("PatrolMode");
            npcItem.PatrolRange = item.GetIntValue("PatrolRange");
            npcItem.NPCLiveTime = item.GetIntValue("NPCLiveTime");
            npcItem.Weapon = item.GetIntValue("Weapon");
            npcItem.ActivatedRide = item.GetIntValue("ActivatedRide");
            npcItem.Appear = item.GetByteValue("Appear");
            npcItem.ImmediatelyCreate = item.GetByteValue("ImmediatelyCreate");
            npcItem.NotDecrease = item.GetIntValue("NotDecrease");
            npcItem.AttackDontRotation = item.GetByteValue("AttackDontRotation");
            npcItem.PatrolSpeed = item.GetIntValue("PatrolSpeed");
            npcItem.AlertRange = item.GetIntValue("AlertRange");
            npcItem.AlertSpeed = item.GetIntValue("AlertSpeed");
            npcItem.DisappearTime = item.GetIntValue("DisappearTime");
            npcItem.KillGuildDropId = item.GetIntValue("KillGuildDropId");
            npcItem.BaseGuildDropId = item.GetIntValue("BaseGuildDropId");
            npcItem.NpcPatrolPackage = item.GetIntValue("NpcPatrolPackage");
            // These two pass 100 as the default-value argument, unlike the other ushort reads,
            // which pass none.
            npcItem.ScaleMode = item.GetUShortValue("ScaleMode", 100);
            npcItem.ScaleEffect = item.GetUShortValue("ScaleEffect", 100);
            npcItem.StableValueDecRate = item.GetIntValue("StableValueDecRate");
            npcItem.HPToStableRate = item.GetIntValue("HPToStableRate");
            npcItem.StableZeroTimeAdd = item.GetIntValue("StableZeroTimeAdd");
            npcItem.PhotoType = item.GetByteValue("PhotoType");
            npcItem.PhotoLv = item.GetByteValue("PhotoLv");
            npcItem.LifeTime = item.GetIntValue("LifeTime");
            npcItem.NoSpring = item.GetIntValue("NoSpring");
            npcItem.NpcKillType = item.GetIntValue("NpcKillType");
            npcItem.HPBelowRate = item.GetIntValue("HPBelowRate");
            npcItem.RandomMove = item.GetIntValue("RandomMove");
            npcItem.PurposeType = item.GetIntValue("PurposeType");
            npcItem.Sound = item.GetIntValue("Sound");
            npcItem.SoundDesc = item.GetIntValue("SoundDesc");
            npcItem.VisualRange = item.GetUShortValue("VisualRange");
            // FixBeDamaged is a float field filled from an integer read, so here it only ever
            // holds whole numbers.
            npcItem.FixBeDamaged = item.GetIntValue("FixBeDamaged");
            npcItem.RefreshTargetHB = item.GetIntValue("RefreshTargetHB");
            npcItem.WaitAction = item.GetIntValue("WaitAction");
            npcItem.CGShowDes = item.GetIntValue("CGShowDes");
            npcItem.Quality = item.GetIntValue("Quality");
            npcItem.showSummon = item.GetIntValue("showSummon");
            npcItem.ReturnRange = item.GetIntValue("ReturnRange");
            npcItem.TextPhoto = item.GetStringValue("TextPhoto");
            // LockScale passes 1 as its default and LockOffset passes "0.8". LockOffset is read as
            // text and then converted with GameTools.FloatParse.
            npcItem.LockScale = item.GetFloatValue("LockScale", 1f);
            npcItem.LockOffset = GameTools.FloatParse(item.GetStringValue("LockOffset", "0.8"));

            npcItem.GuideNpcType = item.GetIntValue("GuideNpcType");
            // These flags are true only when the value is exactly 1, so 0 or 2 both give false.
            npcItem.IsBigBoss = item.GetIntValue("IsBigBoss") == 1 ? true : false;
            npcItem.CanBeLocked = item.GetIntValue("CanBeLocked") == 1 ? true : false;
            npcItem.DeadCantDisplace = item.GetIntValue("DeadCantDisplace") == 1 ? true : false;
            npcItem.IsNeedHate = item.GetIntValue("IsNeedHate") == 1 ? true : false;
            npcItem.Level5Hide = item.GetIntValue("Level5Hide") == 1 ? true : false;
            npcItem.Taplogo = item.GetByteValue("Taplogo");

            // Indexer assignment overwrites rather than throwing, so a repeated ID, within one
            // file or across the npc and world_npc files, replaces the earlier NpcItem.
            mNpcDic[id] = npcItem;
        }
    }

    /// <summary>
    /// Returns null for an unknown ID, including any ID whose file has not finished loading.
    /// </summary>
    public static NpcItem GetNpcItem(long npcId)
    {
        NpcItem item = null;
        if (mNpcDic.TryGetValue(npcId, out item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Builds a new list on each call, with one GatherNpcData per item ID of every NPC whose
    /// ToolType matches and whose Itemid is set. An NPC with ID 5 and Itemid {1001, 1002} gives the
    /// entries (5, 1001) and (5, 1002). Entries follow dictionary enumeration order, which this
    /// method does not define.
    /// </summary>
    public static List<GatherNpcData> GetNpcItemsByToolType(int ToolType)
    {
        List<GatherNpcData> mGatherNpcData = new List<GatherNpcData>();
        foreach (KeyValuePair<long, NpcItem> item in mNpcDic)
        {
            if ((item.Value.ToolType == ToolType) && (item.Value.Itemid!=null))
            {
                foreach (var itemItem in item.Value.Itemid)
                {
                    GatherNpcData mNpcTemp = new GatherNpcData();
                    // The narrowing cast keeps the value intact, because every ID stored in
                    // mNpcDic came from GetIntValue.
                    mNpcTemp.npcID = (int)item.Value.ID;
                    mNpcTemp.itemID = itemItem;
                    mGatherNpcData.Add(mNpcTemp);
                }
            }
        }
        return mGatherNpcData;
    }

    /// <summary>
    /// Returns null when the ID is absent from the trap table, including before trap_npc has
    /// loaded.
    /// </summary>
    public static TrapNpcItem GetTrapNpcItem(long npcId)
    {
        TrapNpcItem item = null;
        if (mTrapNpcDic.TryGetValue(npcId, out item))
        {
            return item;
        }
        return null;
    }

    public static void InitNpcSkillPak()
    {
       
    }

    /// <summary>
    /// Parses npc_skill_paks/npc_skill_pak rows into mNpcSkillPakDic, replacing its previous
    /// contents. A repeated ID keeps the last row read.
    /// </summary>
    private static void LoadNpcSkillPakComplete(Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
            return;
        // Clearing after the null check keeps the old packages if the asset fails to load.
        mNpcSkillPakDic.Clear();

        TbXmlDoc doc = TbXml.Load(text.bytes);
        TbXmlNode node = doc.docNode;
        List<TbXmlNode> nodes = node.GetNodes("npc_skill_paks/npc_skill_pak");
        foreach (TbXmlNode item in nodes)
        {
            long id = item.GetIntValue("ID");
            NpcSkillPak npcSkillPak = new NpcSkillPak();
            npcSkillPak.ID = id;
            npcSkillPak.Num = item.GetIntValue("Num");
            npcSkillPak.NormalSkill = item.GetLongValue("NormalSkill");
            npcSkillPak.RandomSkillLib = item.GetStringValue("RandomSkillLib");
            mNpcSkillPakDic[id] = npcSkillPak;
        }
    }

    /// <summary>
    /// Returns null when the package ID is unknown or its file has not loaded yet.
    /// </summary>
    public static NpcSkillPak GetNpcSkillPak(long id)
    {
        NpcSkillPak item = null;
        if (mNpcSkillPakDic.TryGetValue(id, out item))
        {
            return item;
        }
        return null;
    }
}


/// <summary>
/// One row of npc_skill_pak, keyed by ID in mNpcSkillPakDic. RandomSkillLib keeps the raw attribute
/// text without parsing it.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class NpcSkillPak
{
    public long ID;
    public int Num;
    public long NormalSkill;
    public string RandomSkillLib;
}


/// <summary>
/// One NPC configuration row built by SetNpcDataDic and shared by reference through GetNpcItem, so
/// edits to a returned instance affect every later caller.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class NpcItem
{
    public long ID;//npc的唯一id
    public byte IsKillStar;     //是否杀星人
    public string Script;       //对应脚本id
    public string NamePrefix;
    public string Resource;     //路径
    public string ResourceB;    //客户端资源id
    /// <summary>
    /// Holds the BreakTime attribute already divided by 1000.
    /// </summary>
    public float BreakTime;     //出现动画时长
    public string[] TriggerType;    //触发器名称
    public string Photo;            //头像
    public byte NpcType;    //类型
    public int Level;//等级
    public int DropType;
    public int DropToKillerCnt;
    public int Nation;
    public int ChaseRange;
    public float RunSpeed;
    public int WarNpcType;
    public int WarSealType;
    public int WarSealMaxNum;
    public int WarChargeMaxNum;
    public float SpringRange;
    public float DoubleTestRange;

    public string GatherIconName;
    public byte GatherType;
    public int GatherItemType;
    public int SocialActionId;
    public int ToolType;
    public int ToolLevelLimit;
    public int CostVigour;
    public int CostDurability;
    /// <summary>
    /// Null unless the itemid column had text, and GetNpcItemsByToolType skips NPCs where it is
    /// null.
    /// </summary>
    public int[] Itemid;
    public string InteractiveAction;
    public int InteractiveBubble;
    /// <summary>
    /// Both TaskIds and TalkFontIds are null when their columns are empty.
    /// </summary>
    public long[] TaskIds;
    public string[] TalkFontIds;
    public int CarryType;
    public long SpecialSkillId;
    public int Bbtime; //Npc特效表现ID;
    public int Fixed;  //BOSS首次出生的播片;

    public int BossCameraId; //BOSS摄像机大远景;
    public float HitRadius; //受击盒半径;

    public int FireEffect;
    public int Springer;

    public int FightAttackFreq;
    public int AITemplate;
    public int Initiative;
    public int Recuperate;
    public int ModifyRatio;
    public int NpcBasePackage;
    public byte CollideRadius;
    public int Radius;
    public long SkillStr;
    public int BornBuffId;
    public int DropID;
    public int DropRankID;
    public int DropMeetLevel;
    public int EnemyVal;
    public int ExpAwardPoor;
    public int CapitalAwardPoor;
    public int DropIDPoor;
    public int CapitalAward;
    public int ExpAward;
    public ushort BornTime;

    public int BornEffect;
    public int BornSound;
    public int BossbgSound;
    public int DeadEffect;

    public int DestroyEffect;
    public int EventLoadEffect;
    public int BornStand;

    public int PatrolMode;
    public int PatrolRange;

    public int NPCLiveTime;

    public int Weapon;
    public int ActivatedRide;
    public byte Appear;
    public byte ImmediatelyCreate;
    public int NotDecrease;
    public byte AttackDontRotation;

    public int PatrolSpeed;
    public int AlertRange;
    public int AlertSpeed;
    public int DisappearTime;

    public int KillGuildDropId;
    public int BaseGuildDropId;
    public int NpcPatrolPackage;
    /// <summary>
    /// ScaleMode and ScaleEffect are read with 100 passed as their default, unlike other ushort
    /// fields.
    /// </summary>
    public ushort ScaleMode;
    public ushort ScaleEffect;

    public int StableValueDecRate;
    public int HPToStableRate;
    public int StableZeroTimeAdd;

    public byte PhotoType;
    public byte PhotoLv;

    public int LifeTime;
    public int NoSpring;
    public int NpcKillType;
    public int HPBelowRate;
    public int RandomMove;
    public int PurposeType;
    public int Sound;
    public int SoundDesc;
    public ushort VisualRange;
    public float FixBeDamaged;
    public int RefreshTargetHB;
    public int WaitAction;
    public int CGShowDes;
    public int Quality; 

    //召唤兽贴图
    public int showSummon;

    public int ReturnRange;

    public string TextPhoto;
    /// <summary>
    /// LockScale passes 1 and LockOffset passes "0.8" as defaults when read in SetNpcDataDic.
    /// </summary>
    public float LockScale;
    public float LockOffset;

    public int GuideNpcType;
    public bool IsBigBoss;
    public bool CanBeLocked;

    public bool DeadCantDisplace;
    public bool IsNeedHate;//是否需要被别人通过UI仇恨攻击
    public bool Level5Hide;//如果玩家等级大于5，并且这个值等于1的话，这个npc就必须隐藏
    public byte Taplogo;//可点击NPC标记
}

/// <summary>
/// One row of trap_npc, looked up by GetTrapNpcItem. It carries only the ID and DestroyEffect.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class TrapNpcItem
{
    public long ID; //NPC的ID,对应npc表里的ID字段;
    public int DestroyEffect;
}
/// <summary>
/// Gather npc data.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class GatherNpcData
{
    /// <summary>
    /// NPC唯一ID.
    /// </summary>
    public int npcID;
    /// <summary>
    /// 产出物品ID.
    /// </summary>
    public int itemID;
}
