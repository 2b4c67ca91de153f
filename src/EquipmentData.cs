/*
 * Serves as the static lookup store for equipment configuration tables: strengthening, success
 * rates, suits, crafting, random entries, rerolls, entry names, enchant stones, strengthening sets
 * and smelting. Init requests ten config assets through IResManager, each with its own completion
 * callback. Each callback parses the TinyBinaryXml bytes, clears its static table and rebuilds it.
 * The public static getters only read those tables, so each returns its empty, null or zero result
 * until the matching callback has run. A callback given something that is not a TextAsset returns
 * before clearing, so the previous contents of that table stay in place.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class EquipmentData : IConfigData
{
    /// <summary>
    /// Keyed by EquipPart, then by StrengLevel, giving one EquipmentStrengthen row per part and
    /// level pair.
    /// </summary>
    private static Dictionary<byte, Dictionary<short, EquipmentStrengthen>> mStrengthenDic = new Dictionary<byte, Dictionary<short, EquipmentStrengthen>>();
    private static Dictionary<long, EquipmentSuit> mSuitDic = new Dictionary<long, EquipmentSuit>();
    private static Dictionary<long, EquipmentProduce> mProduceDic = new Dictionary<long, EquipmentProduce>();
    private static Dictionary<long, EquipmentEntry> mEntryDic = new Dictionary<long, EquipmentEntry>();
    /// <summary>
    /// Keyed by EquipPart, then by EquipStar. Each list holds the level bands for that pair in file
    /// order, and GetEquipmentBaptizeMaterial scans them in that order.
    /// </summary>
    private static Dictionary<int, Dictionary<int, List<EquipmentBaptize>>> mBaptizeDic = new Dictionary<int, Dictionary<int, List<EquipmentBaptize>>>();
    /// <summary>
    /// Maps a strengthen-rate ID to its StrengthenSuccessRate as read from the file.
    /// GetStrengthenRate converts it to an integer percentage.
    /// </summary>
    private static Dictionary<int, double> mStrengthenRateDic = new Dictionary<int, double>();
    private static Dictionary<int, EquipmentProp> mPropDic = new Dictionary<int, EquipmentProp>();
    private static Dictionary<long, EquipmentEnchantStone> mEnchantStoneDic = new Dictionary<long, EquipmentEnchantStone>();
    /// <summary>
    /// Kept in file order with no duplicate check, because the two StrSuit lookups treat
    /// neighbouring rows as level bands.
    /// </summary>
    private static List<EquipmentStrSuit> mStrSuitList = new List<EquipmentStrSuit>();
    /// <summary>
    /// Scanned in file order by GetEquipmentSmeltInfo, so the first matching level and star band
    /// wins.
    /// </summary>
    private static List<EquipmentSmelt> mSmeltList = new List<EquipmentSmelt>();

    /// <summary>
    /// Each request names a config file by joining the config path and a table name, and passes the
    /// callback that owns that table. No callback depends on another table, so the order of
    /// completion does not matter.
    /// </summary>
    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[2]
        {
            ResourcesDefine.mConfigPath,
            "equip_strengthen"
        }), LoadEquipmentStrengthenComplete, null);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[2]
        {
            ResourcesDefine.mConfigPath,
            "equip_strengthen_rate"
        }), LoadEquipmentStrengthenRateComplete, null);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[2]
        {
            ResourcesDefine.mConfigPath,
            "suit_prop"
        }), LoadEquipmentSuitComplete, null);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[2]
        {
            ResourcesDefine.mConfigPath,
            "equip_produce"
        }), LoadEquipmentProduceComplete, null);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[2]
        {
            ResourcesDefine.mConfigPath,
            "equip_produce_random"
        }), LoadEquipmentMakeEntryComplete, null);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[2]
        {
            ResourcesDefine.mConfigPath,
            "equip_prop_random"
        }), LoadEquipmentBaptizeComplete, null);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[2]
        {
            ResourcesDefine.mConfigPath,
            "equip_random_sort"
        }), LoadEquipmentPropNameComplete, null);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[2]
        {
            ResourcesDefine.mConfigPath,
            "equip_enchant"
        }), LoadEquipmentEnchantStoneComplete, null);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[2]
        {
            ResourcesDefine.mConfigPath,
            "equip_strengthen_suit"
        }), LoadEquipmentStrSuitComplete, null);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[2]
        {
            ResourcesDefine.mConfigPath,
            "melting_probability"
        }), LoadEquipmentSmeltComplete, null);
    }

    /// <summary>
    /// Builds mStrengthenDic from equip_strengthen rows. Unlike most loaders here, this one has no
    /// duplicate check, so a repeated StrengLevel for the same part makes Dictionary.Add throw and
    /// stops the rest of the load.
    /// </summary>
    private static void LoadEquipmentStrengthenComplete(Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (null == textAsset)
            return;
        mStrengthenDic.Clear();
        List<TinyBinaryXml.TbXmlNode> nodes = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode.GetNodes("equip_strengthens/equip_strengthen");
        foreach (TinyBinaryXml.TbXmlNode tbXmlNode in nodes)
        {
            EquipmentStrengthen equipmentStrengthen = new EquipmentStrengthen();
            byte byteValue = tbXmlNode.GetByteValue("EquipPart");
            short shortValue = tbXmlNode.GetShortValue("StrengLevel");
            // Isbreakout marks a breakthrough level. GetClientStrengthenLevel subtracts these
            // levels to get the level shown to the player.
            equipmentStrengthen.is_break = (int)tbXmlNode.GetByteValue("Isbreakout") > 0;
            string stringValue1 = tbXmlNode.GetStringValue("MoneyUnitCost");
            char[] chArray = new char[1] { ':' };
            string[] strArray1 = stringValue1.Split(chArray);
            // MoneyUnitCost is expected as "type:amount", for example "1:500", which gives
            // capital_type 1 and capital_count 500. Any other shape leaves both fields at their
            // defaults.
            if (strArray1.Length == 2)
            {
                equipmentStrengthen.capital_type = GameTools.IntParse(strArray1[0]);
                equipmentStrengthen.capital_count = GameTools.IntParse(strArray1[1]);
            }
            string stringValue2 = tbXmlNode.GetStringValue("StrAddengthenMaterialID");
            char[] separator1 = new char[1] { ',' };
            string[] strArray2 = stringValue2.Split(separator1);
            // The list is always created, even when the material column is empty. An empty string
            // splits into one empty part, which fails the two-part test and leaves the list empty.
            equipmentStrengthen.cost_material = new List<CostMaterial>();
            for (int index = 0; index < strArray2.Length; ++index)
            {
                string str = strArray2[index];
                char[] separator2 = new char[1] { ':' };
                string[] strArray3 = str.Split(separator2);
                // Each comma-separated item must be "id:count", so "2001:3,2002:1" yields two
                // materials. Malformed items are skipped without a log.
                if (strArray3.Length == 2)
                {
                    CostMaterial costMaterial = new CostMaterial();
                    costMaterial.id = GameTools.LongParse(strArray3[0]);
                    costMaterial.count = GameTools.IntParse(strArray3[1]);
                    equipmentStrengthen.cost_material.Add(costMaterial);
                }
            }
            string stringValue3 = tbXmlNode.GetStringValue("StrengthenPack");
            char[] separator3 = new char[1] { ',' };
            string[] strArray4 = stringValue3.Split(separator3);
            // job_pack is assigned only when there are exactly four comma parts. GetStrengthenPack
            // indexes it by job, from 1 to the array length.
            if (4 == strArray4.Length)
                equipmentStrengthen.job_pack = strArray4;
            Dictionary<short, EquipmentStrengthen> dictionary;
            // Creates the inner table the first time a part is seen, then files the row under its
            // strengthen level.
            if (!mStrengthenDic.TryGetValue(byteValue, out dictionary))
            {
                dictionary = new Dictionary<short, EquipmentStrengthen>();
                dictionary.Add(shortValue, equipmentStrengthen);
                mStrengthenDic.Add(byteValue, dictionary);
            }
            else
                dictionary.Add(shortValue, equipmentStrengthen);
        }
    }

    /// <summary>
    /// Fills mStrengthenRateDic. If an ID repeats, the first row is kept and the later one is
    /// logged and dropped.
    /// </summary>
    private static void LoadEquipmentStrengthenRateComplete(Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (null == textAsset)
            return;
        mStrengthenRateDic.Clear();
        List<TinyBinaryXml.TbXmlNode> nodes = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode.GetNodes("equip_strengthen_rates/equip_strengthen_rate");
        foreach (TinyBinaryXml.TbXmlNode tbXmlNode in nodes)
        {
            int intValue = tbXmlNode.GetIntValue("ID");
            if (mStrengthenRateDic.ContainsKey(intValue))
                LogManager.Instance.Log(new object[] { "配置id重了啊大哥:" + (object)intValue });
            else
                mStrengthenRateDic.Add(intValue, tbXmlNode.GetDoubleValue("StrengthenSuccessRate"));
        }
    }

    /// <summary>
    /// Fills mSuitDic from suit_prop rows. Every comma list is split without a length check, so the
    /// arrays have exactly as many slots as the file has items.
    /// </summary>
    private static void LoadEquipmentSuitComplete(Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (null == textAsset)
            return;
        mSuitDic.Clear();
        List<TinyBinaryXml.TbXmlNode> nodes = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode.GetNodes("suit_props/suit_prop");
        foreach (TinyBinaryXml.TbXmlNode tbXmlNode in nodes)
        {
            EquipmentSuit equipmentSuit = new EquipmentSuit();
            equipmentSuit.id = tbXmlNode.GetLongValue("ID");
            equipmentSuit.suit_level = tbXmlNode.GetIntValue("SuitLevel");
            equipmentSuit.job = tbXmlNode.GetIntValue("Job");
            equipmentSuit.can_make = tbXmlNode.GetIntValue("Make");
            string stringValue1 = tbXmlNode.GetStringValue("SuitPropNum");
            char[] separator1 = new char[1] { ',' };
            string[] strArray1 = stringValue1.Split(separator1);
            // An empty SuitPropNum still produces a one-slot array holding whatever
            // GameTools.IntParse returns for an empty string.
            equipmentSuit.prop_num = new int[strArray1.Length];
            for (int index = 0; index < strArray1.Length; ++index)
                equipmentSuit.prop_num[index] = GameTools.IntParse(strArray1[index]);
            string stringValue2 = tbXmlNode.GetStringValue("SuitPropPack");
            char[] separator2 = new char[1] { ',' };
            string[] strArray2 = stringValue2.Split(separator2);
            // prop_pack keeps the raw comma-split strings and is not parsed further.
            equipmentSuit.prop_pack = strArray2;
            string stringValue3 = tbXmlNode.GetStringValue("SuitPart");
            char[] separator3 = new char[1] { ',' };
            string[] strArray3 = stringValue3.Split(separator3);
            // equip_id lists the suit's member equipment IDs. GetSuitEquipCount and GetSuitEquipId
            // filter this list by equipment type.
            equipmentSuit.equip_id = new long[strArray3.Length];
            for (int index = 0; index < strArray3.Length; ++index)
                equipmentSuit.equip_id[index] = GameTools.LongParse(strArray3[index]);
            // If a suit ID repeats, the first row stays and the duplicate is logged and skipped.
            // The other ID-keyed loaders follow the same pattern.
            if (mSuitDic.ContainsKey(equipmentSuit.id))
                LogManager.Instance.Log(new object[] { "配置id重了啊大哥:" + (object)equipmentSuit.id });
            else
                mSuitDic.Add(equipmentSuit.id, equipmentSuit);
        }
    }

    /// <summary>
    /// Fills mProduceDic with crafting costs: currency, base materials and one optional extra
    /// material.
    /// </summary>
    private static void LoadEquipmentProduceComplete(Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (null == textAsset)
            return;
        mProduceDic.Clear();
        List<TinyBinaryXml.TbXmlNode> nodes = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode.GetNodes("equip_produces/equip_produce");
        foreach (TinyBinaryXml.TbXmlNode tbXmlNode in nodes)
        {
            EquipmentProduce equipmentProduce = new EquipmentProduce();
            equipmentProduce.id = tbXmlNode.GetLongValue("ID");
            string stringValue1 = tbXmlNode.GetStringValue("MoneyCost");
            char[] chArray1 = new char[1] { ':' };
            string[] strArray1 = stringValue1.Split(chArray1);
            if (strArray1.Length == 2)
            {
                equipmentProduce.capital_type = GameTools.IntParse(strArray1[0]);
                equipmentProduce.capital_count = GameTools.IntParse(strArray1[1]);
            }
            // BasicProduceMaterial uses the same "id:count,id:count" format as the strengthen
            // materials. Items that are not two-part are skipped.
            string stringValue2 = tbXmlNode.GetStringValue("BasicProduceMaterial");
            char[] chArray2 = new char[1] { ',' };
            string[] strArray2 = stringValue2.Split(chArray2);
            equipmentProduce.cost_material = new List<CostMaterial>();
            for (int index = 0; index < strArray2.Length; ++index)
            {
                string str = strArray2[index];
                char[] chArray3 = new char[1] { ':' };
                string[] strArray3 = str.Split(chArray3);
                if (strArray3.Length == 2)
                {
                    CostMaterial costMaterial = new CostMaterial();
                    costMaterial.id = GameTools.LongParse(strArray3[0]);
                    costMaterial.count = GameTools.IntParse(strArray3[1]);
                    equipmentProduce.cost_material.Add(costMaterial);
                }
            }
            string stringValue3 = tbXmlNode.GetStringValue("AddProduceMeterial");
            char[] chArray4 = new char[1] { ':' };
            string[] strArray4 = stringValue3.Split(chArray4);
            // add_material is created only when AddProduceMeterial is exactly "id:count".
            // Otherwise it is left unset, so callers must allow for its absence.
            if (2 == strArray4.Length)
            {
                equipmentProduce.add_material = new CostMaterial();
                equipmentProduce.add_material.id = GameTools.LongParse(strArray4[0]);
                equipmentProduce.add_material.count = GameTools.IntParse(strArray4[1]);
            }
            if (mProduceDic.ContainsKey(equipmentProduce.id))
                LogManager.Instance.Log(new object[] { "配置id重了啊大哥:" + (object)equipmentProduce.id });
            else
                mProduceDic.Add(equipmentProduce.id, equipmentProduce);
        }
    }

    /// <summary>
    /// Fills mEntryDic. Each row gives the star, the entry counts and ratios, plus a property-ID to
    /// value-range map for random entries.
    /// </summary>
    private static void LoadEquipmentMakeEntryComplete(Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (null == textAsset)
            return;
        mEntryDic.Clear();
        List<TinyBinaryXml.TbXmlNode> nodes = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode.GetNodes("equip_produce_randoms/equip_produce_random");
        foreach (TinyBinaryXml.TbXmlNode tbXmlNode in nodes)
        {
            EquipmentEntry equipmentEntry = new EquipmentEntry();
            equipmentEntry.prop_range = new Dictionary<int, PropRange>();
            equipmentEntry.id = tbXmlNode.GetLongValue("ID");
            equipmentEntry.star = tbXmlNode.GetByteValue("EquipStar");
            equipmentEntry.entry_num = tbXmlNode.GetByteValue("RandomEntryNum");
            equipmentEntry.max_entry_num = tbXmlNode.GetByteValue("MaxEntryNum");
            equipmentEntry.success_ratio = tbXmlNode.GetByteValue("BaseSuccessRatio");
            equipmentEntry.add_ratio = tbXmlNode.GetByteValue("BaseAddEntryRatio");
            string stringValue1 = tbXmlNode.GetStringValue("RandomEntryProp");
            char[] chArray1 = new char[1] { ',' };
            // Each item must have three colon parts, "prop:min-max:extra". For example "5:10-20:1"
            // maps prop 5 to the range 10 to 20, and the third part is not read.
            foreach (string entry in stringValue1.Split(chArray1))
            {
                char[] chArray2 = new char[1] { ':' };
                string[] strArray1 = entry.Split(chArray2);
                if (strArray1.Length == 3)
                {
                    int propId = GameTools.IntParse(strArray1[0]);
                    string range = strArray1[1];
                    char[] chArray3 = new char[1] { '-' };
                    string[] strArray2 = range.Split(chArray3);
                    // The range must split on '-' into exactly two parts. A negative bound such as
                    // "-5-10" splits into three, so that item is dropped. A prop ID repeated
                    // within one row makes Dictionary.Add throw.
                    if (strArray2.Length == 2)
                    {
                        PropRange propRange = new PropRange();
                        propRange.min_value = GameTools.FloatParse(strArray2[0]);
                        propRange.max_value = GameTools.FloatParse(strArray2[1]);
                        equipmentEntry.prop_range.Add(propId, propRange);
                    }
                }
            }
            if (mEntryDic.ContainsKey(equipmentEntry.id))
                LogManager.Instance.Log(new object[] { "配置id重了啊大哥:" + (object)equipmentEntry.id });
            else
                mEntryDic.Add(equipmentEntry.id, equipmentEntry);
        }
    }

    /// <summary>
    /// Builds the reroll cost table, grouped by part, then star, then a list of level bands. No
    /// duplicate check is made, and overlapping bands are all kept.
    /// </summary>
    private static void LoadEquipmentBaptizeComplete(Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (null == textAsset)
            return;
        mBaptizeDic.Clear();
        List<TinyBinaryXml.TbXmlNode> nodes = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode.GetNodes("equip_prop_randoms/equip_prop_random");
        foreach (TinyBinaryXml.TbXmlNode tbXmlNode in nodes)
        {
            EquipmentBaptize equipmentBaptize = new EquipmentBaptize();
            equipmentBaptize.part = tbXmlNode.GetByteValue("EquipPart");
            equipmentBaptize.star = tbXmlNode.GetByteValue("EquipStar");
            string stringValue1 = tbXmlNode.GetStringValue("EquipLevel");
            char[] chArray1 = new char[1] { '-' };
            string[] strArray1 = stringValue1.Split(chArray1);
            // EquipLevel is "min-max", for example "1-50". Any other shape sets the band to 0..0,
            // which only matches a level of exactly 0.
            if (strArray1.Length == 2)
            {
                equipmentBaptize.min_level = (short)GameTools.IntParse(strArray1[0]);
                equipmentBaptize.max_level = (short)GameTools.IntParse(strArray1[1]);
            }
            else
            {
                equipmentBaptize.min_level = (short)0;
                equipmentBaptize.max_level = (short)0;
            }
            string stringValue2 = tbXmlNode.GetStringValue("StrengthenMaterialID");
            char[] chArray2 = new char[1] { ':' };
            string[] strArray2 = stringValue2.Split(chArray2);
            // The two costs are parsed on their own, and each is left unset unless it is exactly
            // "id:count". GetEquipmentBaptizeMaterial returns whichever one the caller asks for,
            // so the result can be unset even when a band matches.
            if (strArray2.Length == 2)
            {
                equipmentBaptize.cost = new CostMaterial();
                equipmentBaptize.cost.id = GameTools.LongParse(strArray2[0]);
                equipmentBaptize.cost.count = GameTools.IntParse(strArray2[1]);
            }
            string stringValue3 = tbXmlNode.GetStringValue("EntryMaterialID");
            char[] chArray3 = new char[1] { ':' };
            string[] strArray3 = stringValue3.Split(chArray3);
            if (strArray3.Length == 2)
            {
                equipmentBaptize.cost_entry = new CostMaterial();
                equipmentBaptize.cost_entry.id = GameTools.LongParse(strArray3[0]);
                equipmentBaptize.cost_entry.count = GameTools.IntParse(strArray3[1]);
            }
            Dictionary<int, List<EquipmentBaptize>> dictionary;
            // Creates the part and star buckets the first time they are needed, so every row lands
            // in a list and file order is kept within each part and star pair.
            if (!mBaptizeDic.TryGetValue((int)equipmentBaptize.part, out dictionary))
            {
                dictionary = new Dictionary<int, List<EquipmentBaptize>>();
                mBaptizeDic.Add((int)equipmentBaptize.part, dictionary);
            }
            List<EquipmentBaptize> equipmentBaptizeList;
            if (!dictionary.TryGetValue((int)equipmentBaptize.star, out equipmentBaptizeList))
            {
                equipmentBaptizeList = new List<EquipmentBaptize>();
                dictionary.Add((int)equipmentBaptize.star, equipmentBaptizeList);
            }
            equipmentBaptizeList.Add(equipmentBaptize);
        }
    }

    /// <summary>
    /// Fills mPropDic with the display and random-roll data for each entry ID.
    /// </summary>
    private static void LoadEquipmentPropNameComplete(Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (null == textAsset)
            return;
        mPropDic.Clear();
        List<TinyBinaryXml.TbXmlNode> nodes = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode.GetNodes("equip_random_sorts/equip_random_sort");
        foreach (TinyBinaryXml.TbXmlNode tbXmlNode in nodes)
        {
            EquipmentProp equipmentProp = new EquipmentProp();
            equipmentProp.id = tbXmlNode.GetIntValue("ID");
            equipmentProp.name = tbXmlNode.GetStringValue("RandomEntry");
            // jipin is true for any positive ValueEntry, but is_ratio and sepcial_show are true
            // only for a value of exactly 1.
            equipmentProp.jipin = tbXmlNode.GetIntValue("ValueEntry") > 0;
            equipmentProp.ratio_reduce = tbXmlNode.GetIntValue("RandomRatioReduce");
            equipmentProp.weight = tbXmlNode.GetIntValue("RandomRatio");
            equipmentProp.color = tbXmlNode.GetStringValue("Color");
            int intValue1 = tbXmlNode.GetIntValue("IsRatioEntry");
            equipmentProp.is_ratio = intValue1 == 1 ? true : false;
            int intValue2 = tbXmlNode.GetIntValue("SpecialShow");
            equipmentProp.sepcial_show = intValue2 == 1 ? true : false;
            string stringValue = tbXmlNode.GetStringValue("EquipStarRange");
            char[] chArray = new char[1] { '-' };
            string[] strArray = stringValue.Split(chArray);
            // EquipStarRange is "min-max". Any other shape leaves min_star and max_star unset.
            if (strArray.Length == 2)
            {
                equipmentProp.min_star = GameTools.IntParse(strArray[0]);
                equipmentProp.max_star = GameTools.IntParse(strArray[1]);
            }
            if (mPropDic.ContainsKey(equipmentProp.id))
                LogManager.Instance.Log(new object[] { "配置id重了啊大哥:" + (object)equipmentProp.id });
            else
                mPropDic.Add(equipmentProp.id, equipmentProp);
        }
    }

    /// <summary>
    /// Fills mEnchantStoneDic. Its int ID becomes the long dictionary key, which matches the long
    /// parameter of GetEquipmentEnchantStone.
    /// </summary>
    private static void LoadEquipmentEnchantStoneComplete(Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (null == textAsset)
            return;
        mEnchantStoneDic.Clear();
        List<TinyBinaryXml.TbXmlNode> nodes = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode.GetNodes("equip_enchants/equip_enchant");
        foreach (TinyBinaryXml.TbXmlNode tbXmlNode in nodes)
        {
            EquipmentEnchantStone equipmentEnchantStone = new EquipmentEnchantStone();
            equipmentEnchantStone.id = tbXmlNode.GetIntValue("ID");
            equipmentEnchantStone.use_level = tbXmlNode.GetIntValue("EnchantStoneLevel");
            equipmentEnchantStone.stone_level = tbXmlNode.GetIntValue("Level");
            // The file value is multiplied by 60 before it is stored, so 30 becomes 1800.
            equipmentEnchantStone.contunue_time = tbXmlNode.GetIntValue("EnchantStoneTime") * 60;
            equipmentEnchantStone.prop_pack = tbXmlNode.GetStringValue("EnchantStonePack");
            equipmentEnchantStone.job_effect = new Dictionary<int, string>();
            string stringValue = tbXmlNode.GetStringValue("EnchantEffect");
            char[] chArray = new char[1] { ',' };
            string[] numArray = stringValue.Split(chArray);
            // job_effect uses 1-based keys by position: "a,b,c" gives 1→a, 2→b and 3→c.
            for (int index = 0; index < numArray.Length; ++index)
                equipmentEnchantStone.job_effect.Add(index + 1, numArray[index]);
            if (mEnchantStoneDic.ContainsKey(equipmentEnchantStone.id))
                LogManager.Instance.Log(new object[] { "配置id重了啊大哥:" + (object)equipmentEnchantStone.id });
            else
                mEnchantStoneDic.Add(equipmentEnchantStone.id, equipmentEnchantStone);
        }
    }

    /// <summary>
    /// Rebuilds mStrSuitList in file order. The ID column is stored as the level at which a set
    /// bonus pack starts.
    /// </summary>
    private static void LoadEquipmentStrSuitComplete(Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (null == textAsset)
            return;
        mStrSuitList.Clear();
        List<TinyBinaryXml.TbXmlNode> nodes = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode.GetNodes("equip_strengthen_suits/equip_strengthen_suit");
        foreach (TinyBinaryXml.TbXmlNode tbXmlNode in nodes)
        {
            EquipmentStrSuit equipmentStrSuit = new EquipmentStrSuit();
            equipmentStrSuit.level = tbXmlNode.GetIntValue("ID");
            equipmentStrSuit.pack_id = tbXmlNode.GetStringValue("EquipStrengthenSuitPack");
            mStrSuitList.Add(equipmentStrSuit);
        }
    }

    /// <summary>
    /// Rebuilds mSmeltList in file order, storing a value and a rate for each level and star band.
    /// </summary>
    private static void LoadEquipmentSmeltComplete(Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (null == textAsset)
            return;
        mSmeltList.Clear();
        List<TinyBinaryXml.TbXmlNode> nodes = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode.GetNodes("melting_probabilitys/melting_probability");
        foreach (TinyBinaryXml.TbXmlNode tbXmlNode in nodes)
        {
            EquipmentSmelt equipmentSmelt = new EquipmentSmelt();
            equipmentSmelt.mValue = tbXmlNode.GetIntValue("MeltingSoulNum");
            equipmentSmelt.mRate = tbXmlNode.GetIntValue("ProduceProbability");
            string stringValue1 = tbXmlNode.GetStringValue("EquipLevel");
            char[] chArray1 = new char[1] { ',' };
            string[] strArray1 = stringValue1.Split(chArray1);
            // Unlike the other loaders, these two ranges use a comma, "min,max". A dash-separated
            // value fails the two-part test and leaves the bounds at their defaults.
            if (strArray1.Length == 2)
            {
                equipmentSmelt.mMinLevel = GameTools.IntParse(strArray1[0]);
                equipmentSmelt.mMaxLevel = GameTools.IntParse(strArray1[1]);
            }
            string stringValue2 = tbXmlNode.GetStringValue("EquipStar");
            char[] chArray2 = new char[1] { ',' };
            string[] strArray2 = stringValue2.Split(chArray2);
            if (strArray2.Length == 2)
            {
                equipmentSmelt.mMinStar = GameTools.IntParse(strArray2[0]);
                equipmentSmelt.mMaxStar = GameTools.IntParse(strArray2[1]);
            }
            mSmeltList.Add(equipmentSmelt);
        }
    }

    /// <summary>
    /// Returns the pack string for a job at a given part and strengthen level. Job is 1-based, so
    /// job 2 reads job_pack[1]. It returns string.Empty for an unknown part or level, an unset
    /// job_pack, or a job outside 1 to the array length.
    /// </summary>
    public static string GetStrengthenPack(byte equipType, short strLevel, int job)
    {
        Dictionary<short, EquipmentStrengthen> dictionary;
        if (!mStrengthenDic.TryGetValue(equipType, out dictionary))
            return string.Empty;
        EquipmentStrengthen equipmentStrengthen;
        if (!dictionary.TryGetValue(strLevel, out equipmentStrengthen))
            return string.Empty;
        if (null == equipmentStrengthen.job_pack)
            return string.Empty;
        if (job < 1 || job > equipmentStrengthen.job_pack.Length)
            return string.Empty;
        return equipmentStrengthen.job_pack[job - 1];
    }

    /// <summary>
    /// Returns null for an unknown part or level. Otherwise it returns the shared instance stored
    /// in the table.
    /// </summary>
    public static EquipmentStrengthen GetEquipmentStrengthen(byte equipType, short strLevel)
    {
        Dictionary<short, EquipmentStrengthen> dictionary;
        if (!mStrengthenDic.TryGetValue(equipType, out dictionary))
            return (EquipmentStrengthen)null;
        EquipmentStrengthen equipmentStrengthen;
        if (!dictionary.TryGetValue(strLevel, out equipmentStrengthen))
            return (EquipmentStrengthen)null;
        return equipmentStrengthen;
    }

    /// <summary>
    /// Returns false when the part or level has no row, so unknown levels are never treated as
    /// breakthroughs.
    /// </summary>
    public static bool IsBreakStrengthen(byte equipType, short strLevel)
    {
        Dictionary<short, EquipmentStrengthen> dictionary;
        if (!mStrengthenDic.TryGetValue(equipType, out dictionary))
            return false;
        EquipmentStrengthen equipmentStrengthen;
        if (!dictionary.TryGetValue(strLevel, out equipmentStrengthen))
            return false;
        return equipmentStrengthen.is_break;
    }

    /// <summary>
    /// Lowers the level by one for each breakthrough row at or below it. Each comparison uses the
    /// value already lowered, following the dictionary's enumeration order. For example, with
    /// breakthroughs at 10 and 20, level 25 becomes 23. An unknown part returns 0, not the input
    /// level.
    /// </summary>
    public static int GetClientStrengthenLevel(byte equipType, short strLevel)
    {
        Dictionary<short, EquipmentStrengthen> dictionary;
        if (!mStrengthenDic.TryGetValue(equipType, out dictionary))
            return 0;
        foreach (KeyValuePair<short, EquipmentStrengthen> keyValuePair in dictionary)
        {
            if (keyValuePair.Value.is_break && (int)keyValuePair.Key <= strLevel)
                --strLevel;
        }
        return strLevel;
    }

    /// <summary>
    /// Turns the stored fraction into a whole percentage by multiplying by 100 and truncating, so
    /// 0.755 becomes 75. An unknown level returns 0.
    /// </summary>
    public static int GetStrengthenRate(int level)
    {
        double result = 0.0;
        if (!mStrengthenRateDic.TryGetValue(level, out result))
            return 0;
        return (int)(result * 100.0);
    }

    /// <summary>
    /// Returns the live table itself, so any change a caller makes to it alters the shared data.
    /// </summary>
    public static Dictionary<long, EquipmentSuit> GetAllSuit()
    {
        return mSuitDic;
    }

    /// <summary>
    /// Copies the suits into a Lua table with sequential keys from 1, in dictionary enumeration
    /// order. The suit IDs are not kept as keys, so Lua callers must read them from each suit's id
    /// field.
    /// </summary>
    public static XLua.LuaTable GetAllSuitByLuaTable()
    {
        int index = 1;
        XLua.LuaTable luaTable = LuaManager.Instance.Lua.NewTable();
        foreach (KeyValuePair<long, EquipmentSuit> keyValuePair in mSuitDic)
        {
           luaTable.Set<long, EquipmentSuit>(index, keyValuePair.Value);
            ++index;
        }
        return luaTable;
    }

    public static EquipmentSuit GetEquipmentSuit(long id)
    {
        EquipmentSuit equipmentSuit;
        if (!mSuitDic.TryGetValue(id, out equipmentSuit))
            return null;
        return equipmentSuit;
    }

    /// <summary>
    /// Counts the craftable members of a suit in one type group. Type 1 covers equipment types 1 to
    /// 5, type 2 covers 9 and 10, and type 3 covers 6 to 8. Any other type, or an unknown suit,
    /// gives 0.
    /// </summary>
    public static int GetSuitEquipCount(long id, int type)
    {
        EquipmentSuit equipmentSuit;
        if (!mSuitDic.TryGetValue(id, out equipmentSuit))
            return 0;
        int count = 0;
        for (int index = 0; index < equipmentSuit.equip_id.Length; ++index)
        {
            long equipId = equipmentSuit.equip_id[index];
            // The CanMake filter runs before the type test, so items that cannot be crafted never
            // count in any group.
            EquipDataItem equip = ItemData.GetEquip(equipId);
            if (equip.CanMake)
            {
                if (type == 1)
                {
                    if (equip.EquipType >= (byte)1 && equip.EquipType <= (byte)5)
                        ++count;
                }
                else if (type == 2)
                {
                    if ((int)equip.EquipType == 9 || (int)equip.EquipType == 10)
                        ++count;
                }
                else if (type == 3 && equip.EquipType >= (byte)6 && equip.EquipType <= (byte)8)
                    ++count;
            }
        }
        return count;
    }

    /// <summary>
    /// Returns the member ID at position index among the suit's craftable members of one type
    /// group, using the same grouping as GetSuitEquipCount. For example, with members [A type 9, B
    /// type 6, C type 2], type 1 and index 0 gives C. It returns 0 if nothing matches.
    /// </summary>
    public static long GetSuitEquipId(long id, int index, int type)
    {
        EquipmentSuit equipmentSuit;
        if (!mSuitDic.TryGetValue(id, out equipmentSuit))
            return 0L;
        // This bound is checked against the full member list, not the filtered group. An index
        // that passes here but goes past the group's size runs off the end of the loop and returns
        // 0.
        if (index < 0 || index >= equipmentSuit.equip_id.Length)
            return 0L;
        int num = 0;
        for (int index1 = 0; index1 < equipmentSuit.equip_id.Length; ++index1)
        {
            long index2 = equipmentSuit.equip_id[index1];
            EquipDataItem equip = ItemData.GetEquip(index2);
            if (equip.CanMake)
            {
                switch (type)
                {
                    case 1:
                        if (equip.EquipType >= (byte)1 && equip.EquipType <= (byte)5)
                        {
                            // num counts matches already passed. When it equals the requested
                            // index, the current match is the one to return.
                            if (num != index)
                            {
                                ++num;
                                continue;
                            }
                            else
                                return index2;
                        }
                        else
                            continue;
                    case 2:
                        if ((int)equip.EquipType == 9 || (int)equip.EquipType == 10)
                        {
                            if (num != index)
                            {
                                ++num;
                                continue;
                            }
                            else
                                return index2;
                        }
                        else
                            continue;
                    case 3:
                        if (equip.EquipType >= (byte)6 && equip.EquipType <= (byte)8)
                        {
                            if (num != index)
                            {
                                ++num;
                                continue;
                            }
                            else
                                return index2;
                        }
                        else
                            continue;
                    default:
                        continue;
                }
            }
        }
        return 0L;
    }

    public static EquipmentProduce GetEquipmentProduce(long id)
    {
        EquipmentProduce equipmentProduce;
        if (!mProduceDic.TryGetValue(id, out equipmentProduce))
            return (EquipmentProduce)null;
        return equipmentProduce;
    }

    /// <summary>
    /// Returns null when either the entry row or the property is missing, so a null result alone
    /// does not say which of the two was absent.
    /// </summary>
    public static PropRange GetEquipmentEntryRange(long id, int prop_id)
    {
        EquipmentEntry equipmentEntry;
        if (!mEntryDic.TryGetValue(id, out equipmentEntry))
            return (PropRange)null;
        PropRange propRange;
        if (!equipmentEntry.prop_range.TryGetValue(prop_id, out propRange))
            return (PropRange)null;
        return propRange;
    }

    public static EquipmentEntry GetEquippmentEntry(long id)
    {
        EquipmentEntry equipmentEntry;
        if (!mEntryDic.TryGetValue(id, out equipmentEntry))
            return (EquipmentEntry)null;
        return equipmentEntry;
    }

    /// <summary>
    /// Looks up the part and star buckets, then returns a cost from the first band in file order
    /// whose min and max levels both include level. is_value chooses cost, otherwise cost_entry.
    /// For example, with bands 1-50 and 51-100, level 60 uses the second band. It returns null when
    /// no bucket or band matches.
    /// </summary>
    public static CostMaterial GetEquipmentBaptizeMaterial(int part, int level, int star, bool is_value)
    {
        Dictionary<int, List<EquipmentBaptize>> dictionary;
        if (!mBaptizeDic.TryGetValue(part, out dictionary))
            return (CostMaterial)null;
        List<EquipmentBaptize> equipmentBaptizeList;
        if (!dictionary.TryGetValue(star, out equipmentBaptizeList))
            return (CostMaterial)null;
        foreach (EquipmentBaptize equipmentBaptize in equipmentBaptizeList)
        {
            if ((int)equipmentBaptize.min_level <= level && level <= (int)equipmentBaptize.max_level)
            {
                if (is_value)
                    return equipmentBaptize.cost;
                return equipmentBaptize.cost_entry;
            }
        }
        return (CostMaterial)null;
    }

    public static EquipmentProp GetEquipmentPropInfo(int id)
    {
        EquipmentProp equipmentProp;
        if (!mPropDic.TryGetValue(id, out equipmentProp))
            return (EquipmentProp)null;
        return equipmentProp;
    }

    /// <summary>
    /// Returns the live shared table, not a copy.
    /// </summary>
    public static Dictionary<long, EquipmentEnchantStone> GetAllEquipmentEnchantStone()
    {
        return mEnchantStoneDic;
    }

    public static EquipmentEnchantStone GetEquipmentEnchantStone(long id)
    {
        EquipmentEnchantStone equipmentEnchantStone;
        if (!mEnchantStoneDic.TryGetValue(id, out equipmentEnchantStone))
            return (EquipmentEnchantStone)null;
        return equipmentEnchantStone;
    }

    /// <summary>
    /// Finds the strengthening-set row whose level band contains the given level. Rows are read in
    /// file order, so the table must be sorted by ID ascending. Row i covers its own level up to,
    /// but not including, the next row's level, so a boundary level matches the row it reaches.
    /// The last row covers everything at or above its level. Below the first row, or with an empty
    /// list, the result is null.
    /// </summary>
    public static EquipmentStrSuit GetEquipmentStrSuitPack(int level)
    {
        // With rows at levels 5, 10 and 20: level 15 returns the 10 row, level 25 returns the 20
        // row, and level 3 returns null.
        for (int index = 0; index < mStrSuitList.Count; ++index)
        {
            if (index != mStrSuitList.Count - 1)
            {
                if (mStrSuitList[index].level <= level && level < mStrSuitList[index + 1].level)
                    return mStrSuitList[index];
            }
            else if (mStrSuitList[index].level <= level)
                return mStrSuitList[index];
        }
        return (EquipmentStrSuit)null;
    }

    /// <summary>
    /// Returns the set that follows the one the level falls in. With rows at 5, 10 and 20: level 3
    /// returns the 5 row, 12 returns the 20 row, and 20 or higher returns null because no next set
    /// exists. An empty list returns null.
    /// </summary>
    public static EquipmentStrSuit GetEquipmentNextStrSuitPack(int level)
    {
        for (int index = 0; index < mStrSuitList.Count; ++index)
        {
            if (0 == index && level < mStrSuitList[index].level)
                return mStrSuitList[index];
            if (index != mStrSuitList.Count - 1 && mStrSuitList[index].level <= level && level < mStrSuitList[index + 1].level)
                return mStrSuitList[index + 1];
        }
        return (EquipmentStrSuit)null;
    }

    /// <summary>
    /// Returns the first smelting row in file order whose bounds include both level and star, or
    /// null if none does. Overlapping rows are resolved by file order.
    /// </summary>
    public static EquipmentSmelt GetEquipmentSmeltInfo(int level, int star)
    {
        using (List<EquipmentSmelt>.Enumerator enumerator = mSmeltList.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                EquipmentSmelt current = enumerator.Current;
                if (level >= current.mMinLevel && level <= current.mMaxLevel && star >= current.mMinStar && star <= current.mMaxStar)
                    return current;
            }
        }
        return (EquipmentSmelt)null;
    }

    /// <summary>
    /// Checks only whether the entry row lists the property, ignoring its range. The entry must not
    /// be null, since its prop_range is read directly.
    /// </summary>
    public static bool IsExistProp(EquipmentEntry entry, int prop_id)
    {
        return entry.prop_range.ContainsKey(prop_id);
    }
}
