/*
 * Loads the partner configuration tables from binary XML assets and keeps them in static
 * collections that C# and Lua code query. Init asks IResManager for each asset and passes a
 * completion callback. Each callback casts the loaded object to a TextAsset, parses it with
 * TinyBinaryXml, splits the comma-, colon- and semicolon-packed columns, and fills one or more
 * static dictionaries or lists. The static getters read those same collections and return null, 0,
 * -1 or an empty string when a key is absent; several build XLua tables for Lua callers.
 * LoadPartnerItemComplete clears six collections that other callbacks fill, so their data survives
 * only if the partner table finishes loading first.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// Hotfix lets xLua replace these methods with Lua code at run time. LuaCallCSharp has xLua
/// generate bindings so Lua scripts can call the static getters below directly.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class PartnerData : IConfigData
{
    /// <summary>
    /// Issues one load request per configuration file. Each file is named by joining
    /// ResourcesDefine.mConfigPath with the table name and the .bytes extension. Every request
    /// passes null as the extra argument, so no callback uses its second parameter.
    /// LoadPartnerItemComplete empties the jiban, add-prop, upgrade-exp, unlock, aptitude and
    /// item-exp collections. Their contents therefore survive only if their callbacks run after it.
    /// </summary>
    public override void Init()
    {
        //伙伴
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "partner"), LoadPartnerItemComplete, null, ".bytes");
        //伙伴羁绊
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "partner_fetter"), LoadPartnerJibanComplete, null, ".bytes");
        //伙伴加成
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "partner_add_prop"), LoadPartnerAddPropComplete, null, ".bytes");
        //伙伴升级经验
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "partner_upgrade_exp"), LoadUpgradeExpComplete, null, ".bytes");
        //伙伴解锁指挥官等级
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "cheerlevel"), LoadUnLockHelpLevel, null, ".bytes");
        //伙伴潜力
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "partner_qualification"), LoadAptitudeComplete, null, ".bytes");
        //伙伴潜力道具经验
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "partner_item_exp"), LoadLevelCostComplete, null, ".bytes");
        //伙伴布阵
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "deployment"), LoadStampComplete, null, ".bytes");
        //伙伴布阵技能
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "deployment_upgrade"), LoadStampItemComplete, null, ".bytes");
        // Fills mRecommendDic, the recommended partner lists keyed by job and then by type, which
        // GetRecommendStamp reads.
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "deployment_recommend"), LoadStampRecommendComplete, null, ".bytes");
        // Fills mPartnerStampSkillDic, keyed by deployment type, which GetPartnerStampSkillInfo
        // and GetStampSkillPosition read.
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "deployment_skill"), LoadStampSkillComplete, null, ".bytes");
        //载入伙伴人生
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "partner_life"), LoadPartner_lifeComplete, null, ".bytes");
    }

    /// <summary>
    /// Builds one PartnerLife per partner_life row, holding up to ten title and text pairs, and
    /// stores it by partner ID.
    /// </summary>
    static void LoadPartner_lifeComplete(UnityEngine.Object o, object obj)
    {
        // A failed or wrong-typed load leaves the cast null and the method returns early. The
        // previous table stays untouched because clearing happens only after this check.
        var textAsset = o as TextAsset;
        if (textAsset == null)
            return;
        //清除旧数据 
        mPartnerLifeDic.Clear();

        var docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("partner_lifes/partner_life");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            PartnerLife item = new PartnerLife();
            item.partnerId = node.GetLongValue("ID");
            item.Name = node.GetStringValue("Name");
            // Each titleN/lifeN column pair is kept only when its title is non-empty, and the
            // title becomes the key. A later column with the same title therefore overwrites the
            // earlier text: title1 "A" and title3 "A" leave one entry holding life3.
            item.titleDic = new Dictionary<string, string>();
            //title
            string title1 = node.GetStringValue("title1");
            string life1 = node.GetStringValue("life1");
            if (!title1.Equals(string.Empty))
            {
                item.titleDic[title1] = life1;
            }
            string title2 = node.GetStringValue("title2");
            string life2 = node.GetStringValue("life2");
            if (!title2.Equals(string.Empty))
            {
                item.titleDic[title2] = life2;
            }
            string title3 = node.GetStringValue("title3");
            string life3 = node.GetStringValue("life3");
            if (!title3.Equals(string.Empty))
            {
                item.titleDic[title3] = life3;
            }
            string title4 = node.GetStringValue("title4");
            string life4 = node.GetStringValue("life4");
            if (!title4.Equals(string.Empty))
            {
                item.titleDic[title4] = life4;
            }
            string title5 = node.GetStringValue("title5");
            string life5 = node.GetStringValue("life5");
            if (!title5.Equals(string.Empty))
            {
                item.titleDic[title5] = life5;
            }
            string title6 = node.GetStringValue("title6");
            string life6 = node.GetStringValue("life6");
            if (!title6.Equals(string.Empty))
            {
                item.titleDic[title6] = life6;
            }
            string title7 = node.GetStringValue("title7");
            string life7 = node.GetStringValue("life7");
            if (!title7.Equals(string.Empty))
            {
                item.titleDic[title7] = life7;
            }
            string title8 = node.GetStringValue("title8");
            string life8 = node.GetStringValue("life8");
            if (!title8.Equals(string.Empty))
            {
                item.titleDic[title8] = life8;
            }
            string title9 = node.GetStringValue("title9");
            string life9 = node.GetStringValue("life9");
            if (!title9.Equals(string.Empty))
            {
                item.titleDic[title9] = life9;
            }
            string title10 = node.GetStringValue("title10");
            string life10 = node.GetStringValue("life10");
            if (!title10.Equals(string.Empty))
            {
                item.titleDic[title10] = life10;
            }
            // This assigns through the indexer rather than Add with a duplicate check. A repeated
            // partner ID therefore silently replaces the earlier row instead of being logged,
            // unlike most tables in this class.
            mPartnerLifeDic[item.partnerId] = item;
        }
    }

    /// <summary>
    /// Parses partner rows into PartnerItem objects and indexes each by partner ID and by chip ID.
    /// It unpacks the packed columns for actions, fetters, skills, training costs and per-star
    /// battles.
    /// </summary>
    static void LoadPartnerItemComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as TextAsset;
        if (textAsset == null)
            return;
        // Clearing runs only after a successful cast. Besides the two partner indexes, it also
        // empties six tables owned by other callbacks, so any of those already loaded is lost
        // until its file is loaded again.
        mPartnerDic.Clear();
        mPartnerJibanDic.Clear();
        mPartnerAddProp.Clear();
        mPartnerUpExpDic.Clear();
        mUnLockHelpDic.Clear();
        mAptitudeDic.Clear();
        mItemExpDic.Clear();
        mByChipIdKeyGetPartnerDic.Clear();

        var docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("partners/partner");
        // sortIndex counts down, so rows get descending sort values ending at 0. With three rows,
        // the first gets 2, the second 1 and the last 0.
        int sortIndex = nodes.Count;
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            sortIndex--;
            PartnerItem item = new PartnerItem();
            item.id = node.GetLongValue("ID");
            item.chip_id = node.GetLongValue("ChipId");
            item.need_count = node.GetShortValue("ChipCount", 999);
            item.ResolveCount = node.GetShortValue("ResolveCount");
            item.level = node.GetByteValue("Level");
            item.star = node.GetByteValue("Star");
            item.maxLevel = node.GetShortValue("MaxLevel");
            // MaxStar is stored transformed rather than as read: one is subtracted and the result
            // multiplied by 11. MaxStar 5 gives 44, and MaxStar 1 gives 0.
            item.maxStar = (node.GetIntValue("MaxStar") - 1) * 11;
            item.quality = node.GetByteValue("Quality");
            item.bias = node.GetByteValue("bias");
            item.type = node.GetByteValue("Type");
            item.icon = node.GetStringValue("headPic");
            item.NamePic = node.GetStringValue("NamePic");
            item.PartnerPic = node.GetStringValue("PartnerPic");
            item.call = node.GetStringValue("call");
            item.level_pack = node.GetStringValue("LevelPack");
            item.star_pack = node.GetStringValue("StarPack");
            item.partner_mode = node.GetStringValue("PartnerMode");
            // Str, Vit, Dex and Int are read as unsigned shorts into the init_ base attribute
            // fields.
            item.init_str = node.GetUShortValue("Str");
            item.init_vit = node.GetUShortValue("Vit");
            item.init_dex = node.GetUShortValue("Dex");
            item.init_int = node.GetUShortValue("Int");
            item.model = node.GetStringValue("model");
            item.PHBmodel = node.GetStringValue("PHBmodel");
            item.CV = node.GetStringValue("CV");
            item.CVpath = node.GetStringValue("CVpath");
            item.sort = sortIndex;

            //行为模式
            string actionStr = node.GetStringValue("Action");
            // actions stays null when the Action column is empty; GetRandomAction checks for that
            // before picking one.
            if (actionStr != string.Empty)
                item.actions = actionStr.Split(',');

            //羁绊
            var strJiban = node.GetStringValue("FetterList");
            // Split keeps empty pieces, so an empty FetterList still yields a one-element array
            // and a trailing comma adds one more element. Every piece, empty or not, goes through
            // GameTools.LongParse.
            var strJibanArray = strJiban.Split(',');
            item.jiban_id = new long[strJibanArray.Length];
            for (int i = 0; i < strJibanArray.Length; i++)
            {
                item.jiban_id[i] = GameTools.LongParse(strJibanArray[i]);
            }

            //升阶需要碎片数量
            item.upstar_chip = new int[5];
            // Always five slots, one per StarUpCountN column, so index 0 holds StarUpCount1 and
            // index 4 holds StarUpCount5.
            item.upstar_chip[0] = node.GetIntValue("StarUpCount1");
            item.upstar_chip[1] = node.GetIntValue("StarUpCount2");
            item.upstar_chip[2] = node.GetIntValue("StarUpCount3");
            item.upstar_chip[3] = node.GetIntValue("StarUpCount4");
            item.upstar_chip[4] = node.GetIntValue("StarUpCount5");

            //伙伴技能
            var strSkillId = node.GetStringValue("skillList");
            // Skill IDs follow the same pattern as the fetter list: one array slot per comma
            // piece, in column order, empty pieces included.
            var strSkillArray = strSkillId.Split(',');
            item.skill_id = new long[strSkillArray.Length];
            for (int i = 0; i < strSkillArray.Length; i++)
            {
                item.skill_id[i] = GameTools.LongParse(strSkillArray[i]);
            }

            //提升潜力消耗
            string strTrainCost = node.GetStringValue("QualificationCost");
            // QualificationCost is a comma list of itemId:count pairs. Any piece that does not
            // split into exactly two parts by colon, including an empty column, is skipped.
            // Example: "1001:5,1002:3" gives two ItemCost entries, 1001 with count 5 and 1002 with
            // count 3.
            var trainCostArray = strTrainCost.Split(',');
            item.train_cost = new List<ItemCost>();
            for (int i = 0; i < trainCostArray.Length; i++)
            {
                var costStr = trainCostArray[i];
                var costArray = costStr.Split(':');
                if (costArray.Length == 2)
                {
                    ItemCost cost = new ItemCost();
                    cost.ID = GameTools.LongParse(costArray[0]);
                    cost.Count = GameTools.IntParse(costArray[1]);
                    item.train_cost.Add(cost);
                }
            }

            // battle_dic is keyed by star 1 to 4 and filled from Battle1 to Battle4. Each column
            // must hold exactly four comma fields: battle ID, open flag, team flag and join group;
            // any other shape leaves that star out. Any nonzero flag reads as true, so "500,1,0,2"
            // gives battle 500, open, not team, group 2.
            item.battle_dic = new Dictionary<int, PartnerBattle>();
            //星级战斗
            string strBattle1 = node.GetStringValue("Battle1");
            var strArrayBattle1 = strBattle1.Split(',');
            if (strArrayBattle1.Length == 4)
            {
                PartnerBattle battle1 = new PartnerBattle();
                battle1.star = 1;
                battle1.battle_id = GameTools.LongParse(strArrayBattle1[0]);
                battle1.is_open = GameTools.IntParse(strArrayBattle1[1]) == 0 ? false : true;
                battle1.is_team = GameTools.IntParse(strArrayBattle1[2]) == 0 ? false : true;
                battle1.join_group = GameTools.IntParse(strArrayBattle1[3]);
                item.battle_dic.Add(1, battle1);
            }

            string strBattle2 = node.GetStringValue("Battle2");
            var strArrayBattle2 = strBattle2.Split(',');
            if (strArrayBattle2.Length == 4)
            {
                PartnerBattle battle2 = new PartnerBattle();
                battle2.star = 2;
                battle2.battle_id = GameTools.LongParse(strArrayBattle2[0]);
                // The open flag for stars 2 to 4 is parsed with LongParse instead of IntParse; in
                // both cases only a zero value gives false.
                battle2.is_open = GameTools.LongParse(strArrayBattle2[1]) == 0 ? false : true;
                battle2.is_team = GameTools.IntParse(strArrayBattle2[2]) == 0 ? false : true;
                battle2.join_group = GameTools.IntParse(strArrayBattle2[3]);
                item.battle_dic.Add(2, battle2);
            }

            string strBattle3 = node.GetStringValue("Battle3");
            var strArrayBattle3 = strBattle3.Split(',');
            if (strArrayBattle3.Length == 4)
            {
                PartnerBattle battle3 = new PartnerBattle();
                battle3.star = 3;
                battle3.battle_id = GameTools.LongParse(strArrayBattle3[0]);
                battle3.is_open = GameTools.LongParse(strArrayBattle3[1]) == 0 ? false : true;
                battle3.is_team = GameTools.IntParse(strArrayBattle3[2]) == 0 ? false : true;
                battle3.join_group = GameTools.IntParse(strArrayBattle3[3]);
                item.battle_dic.Add(3, battle3);
            }

            string strBattle4 = node.GetStringValue("Battle4");
            var strArrayBattle4 = strBattle4.Split(',');
            if (strArrayBattle4.Length == 4)
            {
                PartnerBattle battle4 = new PartnerBattle();
                battle4.star = 4;
                battle4.battle_id = GameTools.LongParse(strArrayBattle4[0]);
                battle4.is_open = GameTools.LongParse(strArrayBattle4[1]) == 0 ? false : true;
                battle4.is_team = GameTools.IntParse(strArrayBattle4[2]) == 0 ? false : true;
                battle4.join_group = GameTools.IntParse(strArrayBattle4[3]);
                item.battle_dic.Add(4, battle4);
            }

            // A repeated partner ID is only logged, and the first row is kept. The chip index is
            // filled only for new partners. Dictionary.Add throws if two partners share a chip ID,
            // which ends the loop and leaves the remaining rows unloaded.
            if (mPartnerDic.ContainsKey(item.id))
            {
                LogManager.Instance.Log("配置id重了啊大哥:" + item.id);
            }
            else
            {
                mPartnerDic.Add(item.id, item);
                mByChipIdKeyGetPartnerDic.Add(item.chip_id, item);
            }
        }
    }

    /// <summary>
    /// Builds PartnerJiban rows keyed by fetter ID. This callback does not clear its own table;
    /// only LoadPartnerItemComplete clears it.
    /// </summary>
    static void LoadPartnerJibanComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        var docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("partner_fetters/partner_fetter");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            PartnerJiban item = new PartnerJiban();
            item.id = node.GetLongValue("ID");
            
            //处理配置字符串中的空项
            var strPartner = node.GetStringValue("FetterPartnerId");
            var strPartnerArray = strPartner.Split(',');
            // Counts the non-empty pieces, then parses the first findCount pieces by position, so
            // empty pieces may only come at the end. "11,12," yields [11, 12], while ",11,12"
            // would parse "" and "11" and drop 12.
            int findCount = 0;
            for (int i = 0; i < strPartnerArray.Length; i++)
            {
                if (strPartnerArray[i] == string.Empty)
                {
                    continue;
                }
                findCount++;
            }
            item.partners_id = new long[findCount];
            for (int i = 0; i < findCount; i++)
            {
                item.partners_id[i] = GameTools.LongParse(strPartnerArray[i]);
            }
            item.pack_id = node.GetStringValue("FetterPack");
            item.fight_power = node.GetIntValue("FightPower");
            item.jiban_name = node.GetStringValue("Name");
            item.jiban_des = node.GetStringValue("BuffIdDes");
            item.next_des = node.GetStringValue("NextBuffIdDes");
            item.desc = node.GetStringValue("Desc");
            item.type = node.GetIntValue("Type");

            item.Des = node.GetStringValue("Des");
            item.Photo = node.GetStringValue("Photo");
            item.PhotoDes = node.GetStringValue("PhotoDes");

            // Duplicates are logged and the first row is kept, the same rule the other ID-keyed
            // tables use.
            if (mPartnerJibanDic.ContainsKey(item.id))
            {
                LogManager.Instance.Log("配置id重了啊大哥:" + item.id);
            }
            else
            {
                mPartnerJibanDic.Add(item.id, item);
            }
        }
    }

    /// <summary>
    /// Collects the Name of every partneraddprop row in file order; a name's list position is the
    /// index GetPartnerAddPropIndex returns. There is no duplicate check, so a repeated name
    /// appears twice and lookups find the first occurrence.
    /// </summary>
    static void LoadPartnerAddPropComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        var docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("partneraddprops/partneraddprop");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            string name = node.GetStringValue("Name");
            mPartnerAddProp.Add(name);
        }
    }

    /// <summary>
    /// Maps a partner level to the PartnerUpExp holding the experience for that level. A repeated
    /// level is logged and ignored.
    /// </summary>
    static void LoadUpgradeExpComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        var docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("partner_upgrade_exps/partner_upgrade_exp");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            PartnerUpExp item = new PartnerUpExp();
            item.level = node.GetIntValue("Level");
            item.up_exp = node.GetIntValue("UpgradeExp");
            if (mPartnerUpExpDic.ContainsKey(item.level))
            {
                LogManager.Instance.Log("配置id重了啊大哥:" + item.level);
            }
            else
            {
                mPartnerUpExpDic.Add(item.level, item);
            }
        }
    }

    /// <summary>
    /// Maps each cheerlevel ID, used as a position, to its required level.
    /// GetPartnerUnLockHelpLevel reads this map and falls back to 0.
    /// </summary>
    static void LoadUnLockHelpLevel(UnityEngine.Object o, object obj)
    {
        var textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        var docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("cheerlevels/cheerlevel");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            int pos = node.GetIntValue("ID");
            int level = node.GetIntValue("Level");
            if (mUnLockHelpDic.ContainsKey(pos))
            {
                LogManager.Instance.Log("配置id重了啊大哥:" + pos);
            }
            else
            {
                mUnLockHelpDic.Add(pos, level);
            }
        }
    }

    /// <summary>
    /// Builds PartnerAptitude rows holding a min and max quality per attribute plus one growth list
    /// per attribute.
    /// </summary>
    static void LoadAptitudeComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as TextAsset;
        if (textAsset == null)
            return;
        
        var docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("partner_qualifications/partner_qualification");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            PartnerAptitude item = new PartnerAptitude();
            item.id = node.GetLongValue("ID");
            item.extra_quality = node.GetIntValue("OtherQuality");
            item.min_str_quality = node.GetIntValue("StrQuality");
            item.max_str_quality = node.GetIntValue("MaxStrQuality");
            item.min_vit_quality = node.GetIntValue("VitQuality");
            item.max_vit_quality = node.GetIntValue("MaxVitQuality");
            item.min_dex_quality = node.GetIntValue("DexQuality");
            item.max_dex_quality = node.GetIntValue("MaxDexQuality");
            item.min_int_quality = node.GetIntValue("IntQuality");
            item.max_int_quality = node.GetIntValue("MaxIntQuality");
            // This code never creates the four growth lists, so they must already exist on a new
            // PartnerAptitude. Each list receives exactly five values in star order: index 0 holds
            // the star 1 growth and index 4 the star 5 growth.
            item.str_grow_list.Add(node.GetFloatValue("StarStrGrowth1"));
            item.str_grow_list.Add(node.GetFloatValue("StarStrGrowth2"));
            item.str_grow_list.Add(node.GetFloatValue("StarStrGrowth3"));
            item.str_grow_list.Add(node.GetFloatValue("StarStrGrowth4"));
            item.str_grow_list.Add(node.GetFloatValue("StarStrGrowth5"));
            item.vit_grow_list.Add(node.GetFloatValue("StarVitGrowth1"));
            item.vit_grow_list.Add(node.GetFloatValue("StarVitGrowth2"));
            item.vit_grow_list.Add(node.GetFloatValue("StarVitGrowth3"));
            item.vit_grow_list.Add(node.GetFloatValue("StarVitGrowth4"));
            item.vit_grow_list.Add(node.GetFloatValue("StarVitGrowth5"));
            item.dex_grow_list.Add(node.GetFloatValue("StarDexGrowth1"));
            item.dex_grow_list.Add(node.GetFloatValue("StarDexGrowth2"));
            item.dex_grow_list.Add(node.GetFloatValue("StarDexGrowth3"));
            item.dex_grow_list.Add(node.GetFloatValue("StarDexGrowth4"));
            item.dex_grow_list.Add(node.GetFloatValue("StarDexGrowth5"));
            item.int_grow_list.Add(node.GetFloatValue("StarIntGrowth1"));
            item.int_grow_list.Add(node.GetFloatValue("StarIntGrowth2"));
            item.int_grow_list.Add(node.GetFloatValue("StarIntGrowth3"));
            item.int_grow_list.Add(node.GetFloatValue("StarIntGrowth4"));
            item.int_grow_list.Add(node.GetFloatValue("StarIntGrowth5"));
            if (mAptitudeDic.ContainsKey(item.id))
            {
                LogManager.Instance.Log("配置id重了啊大哥:" + item.id);
            }
            else
            {
                mAptitudeDic.Add(item.id, item);
            }
        }
    }

    /// <summary>
    /// Maps an item ID to the experience it grants; GetAllPartnerItemExp hands out this table
    /// whole.
    /// </summary>
    public static void LoadLevelCostComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        var docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("partner_item_exps/partner_item_exp");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            long itemId = node.GetLongValue("ID");
            int exp = node.GetIntValue("Exp");
            if (mItemExpDic.ContainsKey(itemId))
            {
                LogManager.Instance.Log("配置id重了啊大哥:" + itemId);
            }
            else
            {
                mItemExpDic.Add(itemId, exp);
            }
        }
    }

    /// <summary>
    /// Builds PartnerStamp formations keyed by ID, with KidUnLockLevel parsed into one int per
    /// comma piece in order. The table is not cleared first, so loading the file again logs every
    /// ID as a duplicate and keeps the earlier entries.
    /// </summary>
    public static void LoadStampComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        var docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("deployments/deployment");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            PartnerStamp item = new PartnerStamp();
            item.form_id = node.GetIntValue("ID");
            item.unlock_level = node.GetIntValue("UnLockLevel");
            item.partner_count = node.GetIntValue("UnLockCount");
            var strStamp = node.GetStringValue("KidUnLockLevel");
            var strStampArray = strStamp.Split(',');
            item.stamp_unlock = new List<int>();
            for (int i = 0; i < strStampArray.Length; i++)
            {
                item.stamp_unlock.Add(GameTools.IntParse(strStampArray[i]));
            }
            if (mPartnerStampDic.ContainsKey(item.form_id))
            {
                LogManager.Instance.Log("配置id重了啊大哥:" + item.form_id);
            }
            else
            {
                mPartnerStampDic.Add(item.form_id, item);
            }
        }
    }

    /// <summary>
    /// Builds PartnerStampItem entries keyed by item_id, unpacking upgrade costs, probabilities and
    /// aptitude relations.
    /// </summary>
    public static void LoadStampItemComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        var docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("deployment_upgrades/deployment_upgrade");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            PartnerStampItem item = new PartnerStampItem();
            item.item_id = node.GetIntValue("ID");
            item.target_id = node.GetLongValue("Target");
            item.pack = node.GetStringValue("Pack");
            item.type = node.GetIntValue("Type");
            item.cost = new List<StampCost>();
            var strCost = node.GetStringValue("Upgradecost");
            // Upgradecost uses the same id:count comma format as the partner training cost; pieces
            // without exactly one colon split are skipped.
            var strCostArray = strCost.Split(',');
            for (int i = 0; i < strCostArray.Length; i++)
            {
                var costStr = strCostArray[i];
                var costArray = costStr.Split(':');
                if (costArray.Length == 2)
                {
                    StampCost cost = new StampCost();
                    cost.item_id = GameTools.LongParse(costArray[0]);
                    cost.item_count = GameTools.IntParse(costArray[1]);
                    item.cost.Add(cost);
                }
            }
            var strRate = node.GetStringValue("Probability");
            var rateArray = strRate.Split(',');
            item.rate = new List<int>();
            for (int i = 0; i < rateArray.Length; i++)
            {
                // Probabilities are fractions scaled to whole percents, and the int cast truncates
                // toward zero. "0.5,0.657" becomes 50 and 65.
                float percent = GameTools.FloatParse(rateArray[i]) * 100f;
                item.rate.Add((int)percent);
            }
            item.aptitudeType = new List<int>();
            var strAptitude = node.GetStringValue("AptitudeRelation");
            var strAptitudeArray = strAptitude.Split(',');
            // AptitudeRelation gives one int per comma piece. Unlike the cost list, every piece is
            // kept, empty ones included.
            for (int i = 0; i < strAptitudeArray.Length; i++)
            {
                int type = GameTools.IntParse(strAptitudeArray[i]);
                item.aptitudeType.Add(type);
            }

            if (mPartnerStampItemDic.ContainsKey(item.item_id))
            {
                LogManager.Instance.Log("配置id重了啊大哥:" + item.item_id);
            }
            else
            {
                mPartnerStampItemDic.Add(item.item_id, item);
            }
        }
    }

    /// <summary>
    /// Groups recommended partner ID lists first by JobID and then by Type. A later row with the
    /// same job and type replaces the earlier list, whereas most other tables log a duplicate and
    /// keep the first.
    /// </summary>
    public static void LoadStampRecommendComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        var docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("deployment_recommends/deployment_recommend");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            int type = node.GetIntValue("Type");
            int job = node.GetIntValue("JobID");
            var strPartners = node.GetStringValue("RecommendID");
            var strPartnerArray = strPartners.Split(',');
            List<long> partners = new List<long>();
            // Every comma piece is parsed and kept in order, so the list order is the order
            // GetRecommendStamp exposes to Lua.
            for (int i = 0; i < strPartnerArray.Length; i++)
            {
                long id = GameTools.LongParse(strPartnerArray[i]);
                partners.Add(id);
            }
            if (mRecommendDic.ContainsKey(job))
            {
                if (mRecommendDic[job].ContainsKey(type))
                {
                    mRecommendDic[job][type] = partners;
                }
                else
                {
                    mRecommendDic[job].Add(type, partners);
                }
            }
            else
            {
                Dictionary<int, List<long>> typeDic = new Dictionary<int, List<long>>();
                typeDic.Add(type, partners);
                mRecommendDic.Add(job, typeDic);
            }
        }
    }

    /// <summary>
    /// Builds one PartnerStampSkill per deployment type, with its reset cost and skill list.
    /// </summary>
    public static void LoadStampSkillComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        var docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("deployment_skills/deployment_skill");
        foreach (TinyBinaryXml.TbXmlNode node in nodes)
        {
            PartnerStampSkill item = new PartnerStampSkill();
            item.type = node.GetIntValue("Type");
            item.unlock = node.GetIntValue("UnLockCondition");
            var strCost = node.GetStringValue("ResetCost");
            var strCostArray = strCost.Split(':');
            // ResetCost must be exactly costType:count. Any other shape skips the whole row, so
            // that type gets no entry and its lookups return null or 0.
            if (strCostArray.Length != 2)
            {
                continue;
            }
            item.cost_type = GameTools.IntParse(strCostArray[0]);
            item.cost_count = GameTools.IntParse(strCostArray[1]);
            item.skill_list = new List<long>();
            var strSkills = node.GetStringValue("SkillID");
            // SkillID holds semicolon-separated groups of two comma fields each. Only the first
            // field of a well-formed group is kept, and groups with any other field count are
            // dropped. Example: "301,1;302,1" yields [301, 302].
            var strSkillArray = strSkills.Split(';');
            foreach (var skill in strSkillArray)
            {
                var skillArray = skill.Split(',');
                if (skillArray.Length == 2)
                {
                    //暂时只用一份
                    item.skill_list.Add(GameTools.LongParse(skillArray[0]));
                }
            }
            if (mPartnerStampSkillDic.ContainsKey(item.type))
            {
                LogManager.Instance.Log("配置id重了啊大哥:" + item.type);
            }
            else
            {
                mPartnerStampSkillDic.Add(item.type, item);
            }
        }
    }

    /// <summary>
    /// Returns null for an unknown ID; GetPartnerAllBattle and GetPartnerBattle build on this
    /// lookup.
    /// </summary>
    public static PartnerItem GetPartner(long id)
    {
        if (mPartnerDic.TryGetValue(id, out PartnerItem item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Hash lookup through the chip index filled alongside mPartnerDic.
    /// </summary>
    public static PartnerItem ByChipIdGetPartner(long ChipId)
    {
        if (mByChipIdKeyGetPartnerDic.TryGetValue(ChipId, out PartnerItem item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Returns the live table itself. Callers therefore see later reloads, and any change they make
    /// alters the shared data.
    /// </summary>
    public static Dictionary<long, PartnerItem> GetPartnerDic()
    {
        return mPartnerDic;
    }

    public static PartnerJiban GetPartnerJiban(long id)
    {
        if (mPartnerJibanDic.TryGetValue(id, out PartnerJiban item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Also the live list, in file order.
    /// </summary>
    public static List<string> GetPartnerAddProp()
    {
        return mPartnerAddProp;
    }

    /// <summary>
    /// Linear search using ordinal string equality. Returns the first matching position, or -1 when
    /// the name is absent.
    /// </summary>
    public static int GetPartnerAddPropIndex(string name)
    {
        for (int i = 0; i < mPartnerAddProp.Count; i++)
        {
            if (mPartnerAddProp[i] == name)
            {
                return i;
            }
        }
        return -1;
    }

    public static PartnerUpExp GetPartnerUpExp(int level)
    {
        if (mPartnerUpExpDic.TryGetValue(level, out PartnerUpExp item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// 0 also serves as the answer for unknown positions.
    /// </summary>
    public static int GetPartnerUnLockHelpLevel(int pos)
    {
        if (mUnLockHelpDic.TryGetValue(pos, out int level))
        {
            return level;
        }
        return 0;
    }

    public static PartnerAptitude GetPartnerAptitude(long id)
    {
        if (mAptitudeDic.TryGetValue(id, out PartnerAptitude item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Returns the live table, not a copy.
    /// </summary>
    public static Dictionary<long, int> GetAllPartnerItemExp()
    {
        return mItemExpDic;
    }

    /// <summary>
    /// Linear scan over mPartnerDic comparing chip_id, returning the partner ID, or 0 when nothing
    /// matches. ByChipIdGetPartner answers the same question through an index and returns the item
    /// instead of the ID.
    /// </summary>
    public static long GetPartnerIdByItemId(long itemId)
    {
        foreach (var item in mPartnerDic)
        {
            if (item.Value.chip_id == itemId)
            {
                return item.Key;
            }
        }
        return 0;
    }

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so the pick lies in 0 to Length-1.
    /// An unknown partner, or one with no actions, gives an empty string.
    /// </summary>
    public static string GetRandomAction(long id)
    {
        if (mPartnerDic.TryGetValue(id, out PartnerItem item))
        {
            if (item.actions == null || item.actions.Length < 1)
            {
                return string.Empty;
            }
            var random = Random.Range(0, item.actions.Length);
            return item.actions[random];
        }
        return string.Empty;
    }

    /// <summary>
    /// Keyed by formation ID; returns null when the ID is absent.
    /// </summary>
    public static PartnerStamp GetPartnerStamp(int form_id)
    {
        if (mPartnerStampDic.TryGetValue(form_id, out PartnerStamp item))
        {
            return item;
        }
        return null;
    }

    public static PartnerStampItem GetPartnerStampItem(long item_id)
    {
        if (mPartnerStampItemDic.TryGetValue(item_id, out PartnerStampItem item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Builds a Lua table keyed by each stamp item_id, with the value 0 for every key, so Lua code
    /// can check which IDs exist by key lookup.
    /// </summary>
    public static XLua.LuaTable GetAllStampItem()
    {
        int index = 1;
        XLua.LuaTable target = LuaManager.Instance.Lua.NewTable();
        foreach (var item in mPartnerStampItemDic)
        {
            target.Set(item.Value.item_id, 0);
            index++;
        }
        return target;
    }

    /// <summary>
    /// Returns null when the job or the type is missing. Otherwise it copies the list into a Lua
    /// array indexed from 1, as Lua expects, keeping config order.
    /// </summary>
    public static XLua.LuaTable GetRecommendStamp(int job, int type)
    {
        if (!mRecommendDic.TryGetValue(job, out Dictionary<int, List<long>> typeDic))
        {
            return null;
        }
        if (!typeDic.TryGetValue(type, out List<long> partnerList))
        {
            return null;
        }
        int index = 1;
        XLua.LuaTable target = LuaManager.Instance.Lua.NewTable();
        foreach (var item in partnerList)
        {
            target.Set(index, item);
            index++;
        }
        return target;
    }

    public static PartnerStampSkill GetPartnerStampSkillInfo(int type)
    {
        if (mPartnerStampSkillDic.TryGetValue(type, out PartnerStampSkill item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Returns the 1-based position of skillId in the type's skill list, so the first skill gives
    /// 1. A result of 0 means the type is unknown or the skill was not found.
    /// </summary>
    public static int GetStampSkillPosition(int type, long skillId)
    {
        if (!mPartnerStampSkillDic.TryGetValue(type, out PartnerStampSkill info))
            return 0;
        for (int i = 0; i < info.skill_list.Count; i++)
        {
            if (info.skill_list[i] == skillId)
            {
                return i + 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Lookup into the life table; returns null when the partner has no row.
    /// </summary>
    public static PartnerLife GetPartnerLife(long id)
    {
        if (mPartnerLifeDic.TryGetValue(id, out PartnerLife item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Always returns a table, empty for unknown partners, keyed by star 1 to 4 for the battle
    /// columns that parsed.
    /// </summary>
    public static XLua.LuaTable GetPartnerAllBattle(long partnerId)
    {
        var targetTable = LuaManager.Instance.Lua.NewTable();
        var partner = GetPartner(partnerId);
        if (partner == null)
        {
            return targetTable;
        }
        foreach (var item in partner.battle_dic)
        {
            targetTable.Set(item.Key, item.Value);
        }
        return targetTable;
    }

    /// <summary>
    /// Null means either an unknown partner or no valid BattleN column for that star.
    /// </summary>
    public static PartnerBattle GetPartnerBattle(long partnerId, int star)
    {
        var partner = GetPartner(partnerId);
        if (partner == null)
        {
            return null;
        }
        if (!partner.battle_dic.TryGetValue(star, out PartnerBattle battle))
        {
            return null;
        }
        return battle;
    }

    //伙伴配置
    private static Dictionary<long, PartnerItem> mPartnerDic = new Dictionary<long, PartnerItem>();
    //伙伴羁绊配置
    private static Dictionary<long, PartnerJiban> mPartnerJibanDic = new Dictionary<long, PartnerJiban>();
    //伙伴加点属性配置
    private static List<string> mPartnerAddProp = Allocator.CreateList<string>(0);
    //伙伴提升经验
    private static Dictionary<int, PartnerUpExp> mPartnerUpExpDic = new Dictionary<int, PartnerUpExp>();
    //伙伴解锁信息配置
    private static Dictionary<int, int> mUnLockHelpDic = new Dictionary<int, int>();
    //伙伴潜力配置
    private static Dictionary<long, PartnerAptitude> mAptitudeDic = new Dictionary<long, PartnerAptitude>();
    //伙伴潜力道具经验
    private static Dictionary<long, int> mItemExpDic = new Dictionary<long, int>();
    //伙伴布阵
    static Dictionary<int, PartnerStamp> mPartnerStampDic = new Dictionary<int, PartnerStamp>();
    //伙伴布阵技能
    static Dictionary<long, PartnerStampItem> mPartnerStampItemDic = new Dictionary<long, PartnerStampItem>();
    //阵容推荐
    static Dictionary<int, Dictionary<int, List<long>>> mRecommendDic = new Dictionary<int, Dictionary<int, List<long>>>();
    //伙伴布阵自动阵容
    static Dictionary<int, PartnerStampSkill> mPartnerStampSkillDic = new Dictionary<int, PartnerStampSkill>();
    //伙伴人生配置
    static Dictionary<long, PartnerLife> mPartnerLifeDic = new Dictionary<long, PartnerLife>();
    //2023年9月20日 新增一个字典以碎片配置ID作为KEY
    static Dictionary<long, PartnerItem> mByChipIdKeyGetPartnerDic = new Dictionary<long, PartnerItem>();
}
