/*
 * Holds partner configuration records and loads three XML config tables into static lookup
 * dictionaries. PartnerSkillData requests the partner_skill table, and its callback fills the
 * skill dictionary and then requests the partner_skill_level table. That table is filled into a
 * nested per-skill, per-level dictionary. PartnerUpStageData fills per-partner, per-stage lists of
 * six equipment ids. Each callback clears its own dictionary before refilling, so a reload
 * replaces the old rows. The static getters return null for ids that are absent, including before
 * any load has completed.
 */
using System;
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;


[Hotfix, LuaCallCSharp()]
public class PartnerItem
{
    public long id = 0;
    public long chip_id = 0;
    public short need_count = 0;
    public short ResolveCount;
    public byte level = 0;
    public byte star = 0;
    public short maxLevel = 0;
    public int maxStar = 0;
    public byte quality = 0;
    public byte bias = 0;
    public byte type = 0;
    public string icon;
    public string NamePic; //名字立绘
    public string PartnerPic; //伙伴立绘

    public string model; //模型
    public string PHBmodel;
    public string call; //生成
    public string level_pack;
    public string star_pack;
    public string partner_mode;
    public long[] jiban_id;
    public long[] skill_id;
    public int[] upstar_chip;
    public List<ItemCost> train_cost;
    
    public string CV;
    public string CVpath;
    public string[] actions;

    public Dictionary<int, PartnerBattle> battle_dic;

    public ushort init_str = 0;
    public ushort init_vit = 0;
    public ushort init_dex = 0;
    public ushort init_int = 0;

    public int sort = 0;
}

[LuaCallCSharp(), Hotfix()]
public class PartnerBattle
{
    public int star;
    public long battle_id;
    public bool is_open;
    public bool is_team;
    public int join_group;
}

[Hotfix, LuaCallCSharp()]
public class PartnerJiban
{
    public long id;
    public long[] partners_id;
    public string pack_id;
    public int fight_power;
    public string jiban_name;
    public string jiban_des;
    public string next_des;
    public string desc;
    public int type;
    public string Des;
    public string Photo;
    public string PhotoDes;
}

[Hotfix, LuaCallCSharp()]
public class PartnerUpExp
{
    public int level;
    public int up_exp;
}

[Hotfix, LuaCallCSharp()]
public class PartnerAptitude
{
    public long id;

    public int extra_quality;

    public int min_str_quality;

    public int max_str_quality;

    public int min_vit_quality;

    public int max_vit_quality;

    public int min_dex_quality;

    public int max_dex_quality;

    public int min_int_quality;

    public int max_int_quality;

    /// <summary>
    /// These four lists start non-null, unlike the list fields of the other records here, so
    /// callers can add to them without a null check.
    /// </summary>
    public List<float> str_grow_list = new List<float>();

    public List<float> vit_grow_list = new List<float>();

    public List<float> dex_grow_list = new List<float>();

    public List<float> int_grow_list = new List<float>();
}


[Hotfix, LuaCallCSharp()]
public class PartnerStamp
{
    public int form_id;
    public int unlock_level;
    public int partner_count;
    public List<int> stamp_unlock;

}

/// <summary>
/// Item id and count pair, used as the element type of PartnerStampItem.cost.
/// </summary>
public class StampCost
{
    public long item_id;
    public int item_count;
}

[Hotfix, LuaCallCSharp()]
public class PartnerStampItem
{
    public long item_id;
    public long target_id;
    public int type;
    public List<StampCost> cost;
    public List<int> rate;
    public string pack;
    public List<int> aptitudeType;
}

[Hotfix, LuaCallCSharp()]
public class PartnerStampSkill
{
    public int type;
    public int unlock;
    public int cost_type;
    public int cost_count = 0;
    public List<long> skill_list;
}

[Hotfix, LuaCallCSharp()]
public class PartnerLife
{
    public long partnerId;
    public string Name;
    public Dictionary<string, string> titleDic;
}

/// <summary>
/// 伙伴技能
/// </summary>
[Hotfix, LuaCallCSharp()]
public class PartnerSkillData : IConfigData
{
    //技能静态信息
    static Dictionary<long, PartnerSkill> mPartnerSkillDic = new Dictionary<long, PartnerSkill>();
    //技能等级信息
    static Dictionary<long, Dictionary<int, PartnerSkillLevel>> mPartnerSkillLevelDic =
        new Dictionary<long, Dictionary<int, PartnerSkillLevel>>();

    /// <summary>
    /// Starts the two-step load: only partner_skill is requested here, and the level table is
    /// requested from that file's callback.
    /// </summary>
    public override void Init()
    {
        IResManager.Instance.LoadAsset(
            GameTools.StringBuilder(ResourcesDefine.mConfigPath, "partner_skill"),
            LoadPartnerSkillDataComplete);
    }

    static void LoadPartnerSkillDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        // If the asset is missing or is not a TextAsset, the method returns before clearing the
        // old skills and before requesting the level table, so both dictionaries keep their
        // previous contents.
        if (ta == null) return;

        // Only the skill dictionary is cleared here; the level dictionary is cleared in its own
        // callback.
        mPartnerSkillDic.Clear();
        var docNode = TbXml.Load(ta.bytes).docNode;

        var nodeList = docNode.GetNodes("partner_skills/partner_skill");
        foreach (TbXmlNode node in nodeList)
        {
            PartnerSkill data = new PartnerSkill();

            data.id = node.GetLongValue("ID");
            data.type = node.GetStringValue("Type");
            data.needParStar = node.GetIntValue("ActRankUpStar");//战力开启
            data.skillDes = node.GetStringValue("SkillInfo");
            data.icon = node.GetStringValue("IconPath");
            data.icon2 = node.GetStringValue("IconPath2");
            data.videoId = node.GetStringValue("PartnerViedoPathId");//技能介绍动画格式
            string skillRangeType = node.GetStringValue("SkillRangeType");
            // A missing or empty SkillRangeType becomes -1, and "3" parses to 3. int.Parse throws
            // on any non-numeric text, which aborts the rest of this load.
            if (skillRangeType != null && !skillRangeType.Equals(string.Empty))
            {
                data.skillRangeType = int.Parse(skillRangeType);//技能范围类型 (有七种类型)
            }
            else
            {
                data.skillRangeType = -1;//策划填的-1
            }


            // childSkillId is always a list, empty when the column is empty; "101,102" yields
            // [101, 102].
            data.childSkillId = new List<long>();
            string childID = node.GetStringValue("ChildSkillId");
            if (childID != string.Empty)
            {
                string[] childs = childID.Split(',');
                for (int i = 0; i < childs.Length; i++)
                {
                    data.childSkillId.Add(GameTools.LongParse((childs[i])));
                }

            }
            // For a duplicate ID the first row is kept, and later rows are only logged.
            if (mPartnerSkillDic.ContainsKey(data.id))
            {
                LogManager.Instance.Log("配置id重了啊大哥:" + data.id);
            }
            else
            {
                mPartnerSkillDic.Add(data.id, data);
            }
        }
        // Chaining the second request here means the level table is only requested after the skill
        // table has loaded successfully.
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(
            ResourcesDefine.mConfigPath, "partner_skill_level"),
            LoadPartnerSkillLevelDataComplete);
    }

    static void LoadPartnerSkillLevelDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        if (ta == null) return;

        mPartnerSkillLevelDic.Clear();

        var docNode = TbXml.Load(ta.bytes).docNode;
        var nodeList = docNode.GetNodes("partner_skill_levels/partner_skill_level");
        foreach (TbXmlNode node in nodeList)
        {
            // Rows are grouped by SkillId into an inner dictionary keyed by level, which is
            // created the first time a skill id appears.
            long id = node.GetLongValue("SkillId");
            Dictionary<int, PartnerSkillLevel> childTble;
            if (mPartnerSkillLevelDic.ContainsKey(id))
            {
                childTble = mPartnerSkillLevelDic[id];
            }
            else
            {
                childTble = new Dictionary<int, PartnerSkillLevel>();
                mPartnerSkillLevelDic.Add(id, childTble);
            }
            PartnerSkillLevel data = new PartnerSkillLevel();
            data.id = id;
            data.level = node.GetByteValue("Level");
            data.need_level = node.GetShortValue("LevelUpNRL");

            string cost = node.GetStringValue("CostItem");
            // CostItem is a comma list of id:count pairs, so "1001:5,1002:3" yields two ItemCost
            // entries. A piece without exactly one colon, such as "1001" or an empty piece, is
            // dropped.
            string[] costs = cost.Split(new char[]
                {
                    ','
                });
            data.cost = new List<ItemCost>();
            for (int i = 0; i < costs.Length; i++)
            {
                string current = costs[i];
                string[] currentArry = current.Split(new char[]
                {
                ':'
                });
                if (currentArry.Length == 2)
                {
                    ItemCost itemData = new ItemCost();
                    itemData.ID = GameTools.LongParse(currentArry[0]);

                    itemData.Count = GameTools.IntParse(currentArry[1]);
                    data.cost.Add(itemData);
                }
            }
            string desc = node.GetStringValue("Desc");
            // Desc is split on semicolons with empty pieces kept, so "a;;b" gives three entries
            // and an empty column gives one empty string.
            string[] descs = desc.Split(new char[]
                {
                    ';'
                });
            data.desc = Allocator.CreateList<string>(0);
            for (int i = 0; i < descs.Length; i++)
            {
                string current = descs[i];
                data.desc.Add(current);
            }

            // formula is always a list, left empty when the Formula column is empty; otherwise it
            // holds the comma-split pieces as raw strings.
            data.formula = Allocator.CreateList<string>(0);

            string formula = node.GetStringValue("Formula");
            if (formula != string.Empty)
            {
                string[] Formulas = formula.Split(',');
                for (int i = 0; i < Formulas.Length; i++)
                {
                    data.formula.Add((Formulas[i]));
                }
            }



            // The inner key is the byte level widened to int. A repeated level for the same skill
            // keeps the first row and logs the level.
            if (childTble.ContainsKey(data.level))
            {
                LogManager.Instance.Log("配置id重了啊大哥:" + data.level);
            }
            else
            {
                childTble.Add(data.level, data);
            }
        }

    }

    /// <summary>
    /// Returns null for an unknown id, including any call made before the skill table has loaded.
    /// </summary>
    public static PartnerSkill GetPartnerSkill(long id)
    {
        PartnerSkill data = null;
        if (mPartnerSkillDic.TryGetValue(id, out data) == false)
        {
            return null;
        }
        return data;
    }

    /// <summary>
    /// Two-step lookup by skill id and then level, returning null if either step misses. Because
    /// the stored levels came from bytes, a level above 255 never matches.
    /// </summary>
    public static PartnerSkillLevel GetPartnerSkillLevel(long id, int level)
    {
        PartnerSkillLevel data = null;
        Dictionary<int, PartnerSkillLevel> childTble;
        mPartnerSkillLevelDic.TryGetValue(id, out childTble);
        if (childTble == null)
        {
            return null;
        }

        if (childTble.TryGetValue(level, out data) == false)
        {
            return null;
        }
        return data;
    }
}
/// <summary>
/// Filled only by LoadPartnerSkillDataComplete. needParStar comes from the ActRankUpStar column,
/// and skillRangeType is -1 when that column is blank.
/// </summary>
[LuaCallCSharp(), Hotfix()]
public class PartnerSkill
{
    public long id;
    public string type;
    public int needParStar;  //战力开启
    public string skillDes;
    public string icon;
    public string icon2;
    public string videoId;
    public List<long> childSkillId;
    public int skillRangeType;
    public int skillRangeParam;
}

/// <summary>
/// One row of partner_skill_level; cost, desc and formula are always non-null after loading, though
/// they may be empty.
/// </summary>
[LuaCallCSharp(), Hotfix()]
public class PartnerSkillLevel
{
    public long id;
    public byte level;
    public short need_level;
    public List<ItemCost> cost;
    public List<string> desc;

    public List<string> formula;
}

/// <summary>
/// 伙伴升阶,拿的新装备配置
/// </summary>
[Hotfix, LuaCallCSharp()]
public class PartnerUpStageData : IConfigData
{
    //技能静态信息 (伙伴ID，升阶次数，升阶装备列表)
    static Dictionary<long, PartnerUpStage> mPartnerUpStageDic =
        new Dictionary<long, PartnerUpStage>();
    /// <summary>
    /// Requests the partnerupstage table and fills the dictionary in the callback. A missing or
    /// non-text asset leaves the previous data in place.
    /// </summary>
    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "partnerupstage"),
            LoadPartnerStageComplete);

    }

    static void LoadPartnerStageComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        if (ta == null) return;

        // Cleared on each load so a reload replaces rather than merges the partner entries.
        mPartnerUpStageDic.Clear();
        var docNode = TbXml.Load(ta.bytes).docNode;

        var nodeList = docNode.GetNodes("partnerupstages/partnerupstage");
        foreach (TbXmlNode node in nodeList)
        {
            long id = node.GetLongValue("PartnerId");
            int Stage = node.GetIntValue("Stage");
            List<long> EquipList;
            // A repeated (PartnerId, Stage) pair skips the whole row through continue, so the
            // first row's equipment wins. A new stage for a known partner gets a fresh list.
            if (mPartnerUpStageDic.ContainsKey(id))
            {
                PartnerUpStage data = mPartnerUpStageDic[id];
                if (data.UpStageInfo.ContainsKey(Stage))
                    continue;

                EquipList = new List<long>();
                data.UpStageInfo.Add(Stage, EquipList);
            }
            else
            {
                // The first row for a partner creates both its entry and its stage dictionary.
                PartnerUpStage data = new PartnerUpStage();
                data.UpStageInfo = new Dictionary<int, List<long>>();
                EquipList = new List<long>();
                data.UpStageInfo.Add(Stage, EquipList);
                mPartnerUpStageDic.Add(id, data);
            }
            // Each stored list holds exactly six ids in column order Equip1 to Equip6, so callers
            // can index 0 to 5 for the six slots.
            EquipList.Add(node.GetLongValue("Equip1"));
            EquipList.Add(node.GetLongValue("Equip2"));
            EquipList.Add(node.GetLongValue("Equip3"));
            EquipList.Add(node.GetLongValue("Equip4"));
            EquipList.Add(node.GetLongValue("Equip5"));
            EquipList.Add(node.GetLongValue("Equip6"));
        }


    }

    /// <summary>
    /// Returns null when the partner is unknown. When the stage is unknown, TryGetValue sets
    /// out_equip to null, so null is returned in that case too.
    /// </summary>
    public static List<long> GetPartnerStageEquip(long partnerId, int stage)
    {
        PartnerUpStage partnerUpStage;
        mPartnerUpStageDic.TryGetValue(partnerId, out partnerUpStage);
        if (partnerUpStage == null)
        {
            return null;
        }
        List<long> out_equip;
        partnerUpStage.UpStageInfo.TryGetValue(stage, out out_equip);
        return out_equip;
    }
}
[LuaCallCSharp(), Hotfix()]
public class PartnerUpStage
{
    /// <summary>
    /// Maps a stage number to its six equipment ids, filled by LoadPartnerStageComplete.
    /// </summary>
    public Dictionary<int, List<long>> UpStageInfo;
}
