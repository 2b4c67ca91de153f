/*
 * Loads the store's configuration tables into static dictionaries that every caller shares. Init
 * requests the fixed money table; its callback fills mStoreMoneyDic and only then requests the
 * gift and pay-type tables, so those two are never requested if the first asset fails to load. XML
 * strings passed in at runtime feed LoaderStoreTab4Data, which fills a second money dictionary,
 * and AddStorePayTypeData, which records the store version and builds a three-level menu tree:
 * Type, then SubType, then MinType lists. GetSubList and GetRdList flatten that tree for callers,
 * and the Get...Dic methods hand out the live dictionaries themselves.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using System.Xml;
using UnityEngine;
/// <summary>
/// 商店数据表
/// </summary>
[XLua.CSharpCallLua]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class StoreMoneyData : IConfigData
{
  /// <summary>
  /// Filled only from the local fixation_store_money asset and keyed by its ID attribute; a
  /// duplicate ID overwrites the earlier entry.
  /// </summary>
  public static Dictionary<int, StoreMoney> mStoreMoneyDic = new Dictionary<int, StoreMoney>();
  /// <summary>
  /// Filled by LoaderStoreTab4Data; keys are the incoming ID plus 1000, or 0 when a node has no
  /// usable ID.
  /// </summary>
  public static Dictionary<int, StoreMoney> mSeverStoreMoneyDic = new Dictionary<int, StoreMoney>();
  public static Dictionary<int, StoreGift> mStoreGiftDic = new Dictionary<int, StoreGift>();
  /// <summary>
  /// Holds "-1" until AddStorePayTypeData reads the version attribute of the pay_types root.
  /// </summary>
  private static string mStoreVersion = "-1";
  /// <summary>
  /// Rebuilt from scratch on each AddStorePayTypeData call and keyed by the Type attribute; each
  /// root owns its own SubType dictionary.
  /// </summary>
  public static Dictionary<int, StoreMenuRoot> mAllPayTypeDic = new Dictionary<int, StoreMenuRoot>();
  public static Dictionary<int, PaySubType> mMenuPayTypeDic = new Dictionary<int, PaySubType>();
    public static Dictionary<int, Dictionary<int, PaySubType>> mPayTypeDic = new Dictionary<int, Dictionary<int, PaySubType>>();
    public static Dictionary<int, PaySubType> mPaySubTypeDic = new Dictionary<int, PaySubType>();
  public static string GetStoreVersion()
  {
    return mStoreVersion;
  }

    public static void SetStoreVersion(string version)
    {
        mStoreVersion = version;
    }
  public override void Init()
  {
    IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "fixation_store_money", LoadStoreMoneyComplete, null, ".bytes", false);
  }
  /// <summary>
  /// 加载固定商店配置文件后的回调
  /// </summary>
  void LoadStoreMoneyComplete(Object o, object obj)
  {
    TextAsset text = o as TextAsset;
    // Returning here also skips the store_gift and pay_type requests further down, so both of
    // those tables stay empty.
    if (text == null)
      return;
    // Cleared before parsing so a reload replaces the table rather than merging into it.
    mStoreMoneyDic.Clear();
    TbXmlDoc doc = TbXml.Load(text.bytes);

    TbXmlNode root = doc.docNode;
    List<TbXmlNode> itemList = root.GetNodes("fixation_store_moneys/fixation_store_money");
    foreach (TbXmlNode charNode in itemList)
    {
      AddStoreMoneyData(charNode);
    }

    // Both requests start only after the money table has been parsed; their callbacks may complete
    // in either order.
    IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "store_gift", LoadStoreGiftComplete, null, ".bytes", false);
    IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "pay_type", LoadStorePay_typeComplete, null, ".bytes", false);
  }
  /// <summary>
  /// 加载支付类型的回调
  /// </summary>
  /// <param name="o"></param>
  /// <param name="obj"></param>
  private static void LoadStorePay_typeComplete(Object o, object obj)
  {
    TextAsset text = o as TextAsset;
    if (text == null)
      return;
    mAllPayTypeDic.Clear();
    TbXmlDoc doc = TbXml.Load(text.bytes);
    TbXmlNode root = doc.docNode;
    List<TbXmlNode> PayTypeList = root.GetNodes("pay_types/pay_type");
    foreach (TbXmlNode pay_type in PayTypeList)
    {
    }
  }
    public static void LoaderStoreTab4Data(string str)
    {
      // The dictionary is cleared before parsing, so malformed XML or a bad number leaves it empty
      // or only partly filled.
      mSeverStoreMoneyDic.Clear();
      XmlDocument xmlDocument = new XmlDocument();
      // With no resolver set, the document cannot fetch external DTDs or entities while loading.
      xmlDocument.XmlResolver = null;
      xmlDocument.LoadXml(str);
      XmlNodeList nodeLsit = xmlDocument.SelectNodes("store_moneys/store_money");
      foreach (XmlNode node in nodeLsit) {
        StoreMoney sdata = new StoreMoney ();
        // Every attribute is optional, and the literal text "null" counts as absent, so the field
        // keeps its default. Numeric fields use int.Parse and throw on non-numeric text. For
        // example, ID "5" is stored as 1005.
        if(node.Attributes["ID"] != null && node.Attributes["ID"].Value != "null")
          sdata.ID = int.Parse(node.Attributes["ID"].Value) + 1000;
        if (node.Attributes ["sub_type"] != null && node.Attributes ["sub_type"].Value != "null")
          sdata.sub_type = int.Parse (node.Attributes ["sub_type"].Value);
        if (node.Attributes ["capital_num"] != null && node.Attributes ["capital_num"].Value != "null")
          sdata.capital_num = int.Parse (node.Attributes ["capital_num"].Value);
        if (node.Attributes ["capital_type"] != null && node.Attributes ["capital_type"].Value != "null")
          sdata.capital_type = int.Parse (node.Attributes ["capital_type"].Value);
        if (node.Attributes ["capital_bigpic"] != null && node.Attributes ["capital_bigpic"].Value != "null")
          sdata.capital_bigpic = node.Attributes ["capital_bigpic"].Value;
        if (node.Attributes ["send_num"] != null && node.Attributes ["send_num"].Value != "null")
          sdata.send_num = int.Parse (node.Attributes ["send_num"].Value);
        if (node.Attributes ["send_type"] != null && node.Attributes ["send_type"].Value != "null")
          sdata.send_type = int.Parse (node.Attributes ["send_type"].Value);
        if (node.Attributes ["money_num"] != null && node.Attributes ["money_num"].Value != "null")
          sdata.money_num = int.Parse (node.Attributes ["money_num"].Value);
        if (node.Attributes ["item"] != null && node.Attributes ["item"].Value != "null")
          sdata.item = node.Attributes ["item"].Value;

        if (node.Attributes ["Deadline"] != null && node.Attributes ["Deadline"].Value != "null")
          sdata.Deadline = GameTools.LongParse (node.Attributes ["Deadline"].Value);
        if (node.Attributes ["BeginTime"] != null && node.Attributes ["BeginTime"].Value != "null")
          sdata.BeginTime = GameTools.LongParse (node.Attributes ["BeginTime"].Value);
        if (node.Attributes ["LimitType"] != null && node.Attributes ["LimitType"].Value != "null")
          sdata.LimitType = GameTools.IntParse (node.Attributes ["LimitType"].Value);
        if (node.Attributes ["LimitNum"] != null && node.Attributes ["LimitNum"].Value != "null")
          sdata.LimitNum =  GameTools.IntParse(node.Attributes["LimitNum"].Value);
        if (node.Attributes ["GiftName"] != null && node.Attributes ["GiftName"].Value != "null")
          sdata.GiftName = node.Attributes ["GiftName"].Value;
          // Indexer assignment lets a later node with the same ID replace an earlier one instead
          // of throwing.
          mSeverStoreMoneyDic[sdata.ID] = sdata;
      }
    }
  
  /// <summary>
  /// 添加支付数据
  /// </summary>
  /// <param name="str">Str.</param>
  public static void AddStorePayTypeData(string str)
  {
    // Cleared first, so an exception at the version lookup or in a later node leaves the tree
    // empty or half-built.
    mAllPayTypeDic.Clear();
    XmlDocument xmlDocument = new XmlDocument();
    xmlDocument.XmlResolver = null;
    xmlDocument.LoadXml(str);
    XmlNode xmlNode = xmlDocument.SelectSingleNode("pay_types");
    // Requires a pay_types root that has a version attribute, otherwise this line throws. The
    // version is stored before any node is parsed, so it is updated even if a node later fails.
    SetStoreVersion(xmlNode.Attributes["version"].Value);
    XmlNodeList noderLsit = xmlDocument.SelectNodes("pay_types/pay_type");
    foreach (XmlNode node in noderLsit) {
      int type = int.Parse (node.Attributes["Type"].Value);
      // The first node with a given Type creates the root and fixes its ID and TypeDes; later
      // nodes with the same Type reuse that root and their own ID and TypeDes are ignored.
      if (!mAllPayTypeDic.ContainsKey (type)) {
        mAllPayTypeDic[type] = new StoreMenuRoot ();
        mAllPayTypeDic[type].ID = int.Parse (node.Attributes["ID"].Value);
        mAllPayTypeDic[type].Type = type;
        mAllPayTypeDic[type].TypeDes = node.Attributes["TypeDes"].Value;
        mAllPayTypeDic [type].PaySubTypeList = new Dictionary<int, SubMenu> ();
      }
      StoreMenuRoot mRoot = mAllPayTypeDic[type];
      int subType = int.Parse (node.Attributes["SubType"].Value);
      // Likewise, the first node for a SubType under this Type fixes its SubTypeDes.
      if (!mRoot.PaySubTypeList.ContainsKey (subType)) {
        mRoot.PaySubTypeList [subType] = new SubMenu ();
        mRoot.PaySubTypeList [subType].SubType = subType;
        mRoot.PaySubTypeList [subType].SubTypeDes = node.Attributes["SubTypeDes"].Value;
        mRoot.PaySubTypeList [subType].PayRdTypeList = new Dictionary<int, List<PayType>> ();
      }
      SubMenu subData = mRoot.PaySubTypeList [subType];
      PayType data = new PayType ();
      // A leaf takes its ID, Type and TypeDes from the root, so its ID is the one from the first
      // node of its Type, not from its own node.
      data.ID = mRoot.ID;
      data.Type = mRoot.Type;
      data.TypeDes = mRoot.TypeDes;
      data.SubType = int.Parse (node.Attributes["SubType"].Value);
      data.SubTypeDes = node.Attributes["SubTypeDes"].Value;
      if (node.Attributes["MinType"] != null) {
        data.MinType = int.Parse (node.Attributes["MinType"].Value);
      }
      if (node.Attributes["MinTypeDes"] != null) {
        data.MinTypeDes = node.Attributes["MinTypeDes"].Value;
      }
      // Only a MinType above 0 produces a leaf. A node without MinType keeps 0, so it only makes
      // sure its SubMenu exists. For example, a lone node with Type 1 and SubType 2 gives a
      // SubMenu whose PayRdTypeList is empty.
      if (data.MinType > 0) {
        if (!subData.PayRdTypeList.ContainsKey (data.MinType)) {
          subData.PayRdTypeList [data.MinType] = new List<PayType> ();
        }
        // Nodes that share a MinType are appended to one list in document order.
        mRoot.PaySubTypeList [subType].PayRdTypeList [data.MinType].Add (data);
      }
    }
  }



  static void LoadStoreGiftComplete(Object o, object obj)
  {
    TextAsset text = o as TextAsset;
    if (text == null)
      return;
    // Cleared so a reload replaces the gift table; a duplicate ID keeps the last node.
    mStoreGiftDic.Clear();
    TbXmlDoc doc = TbXml.Load(text.bytes);

    TbXmlNode root = doc.docNode;
    List<TbXmlNode> itemList = root.GetNodes("store_gifts/store_gift");
    foreach (TbXmlNode charNode in itemList)
    {
      AddStoreGiftData(charNode);
    }
  }
  /// <summary>
  /// 加载 STORE GIFT表
  /// </summary>
  /// <param name="node"></param>
  static void AddStoreGiftData(TbXmlNode node)
  {
    StoreGift item = new StoreGift();
    item.ID = node.GetIntValue("ID", 0);
    item.need_num = node.GetIntValue("need_num", 0);
    item.need_type = node.GetIntValue("need_type", 0);
    // The reward id comes from the attribute named "items".
    item.rewardId = node.GetIntValue("items", 0);

    mStoreGiftDic[item.ID] = item;
  }
  /// <summary>
  /// 加载 STORE MONEY表
  /// </summary>
  /// <param name="node"></param>
  static void AddStoreMoneyData(TbXmlNode node)
  {
    // Missing attributes default to 0 or an empty string. Fields this table does not read, such as
    // item, Deadline and the limit fields, keep their defaults.
    StoreMoney item = new StoreMoney();
    item.ID = node.GetIntValue("ID", 0);
    item.sub_type = node.GetIntValue("sub_type", 0);
    item.capital_num = node.GetIntValue("capital_num", 0);
    item.capital_type = node.GetIntValue("capital_type", 0);
    item.capital_bigpic = node.GetStringValue("capital_bigpic", string.Empty);
    item.send_num = node.GetIntValue("send_num", 0);
    item.send_type = node.GetIntValue("send_type", 0);
    item.money_num = node.GetIntValue("money_num", 0);

    mStoreMoneyDic[item.ID] = item;
  }

  /// <summary>
  /// Returns null for an unknown type, but an empty list for a known type that has no sub-menus;
  /// the order follows the dictionary's enumeration.
  /// </summary>
  public static List<SubMenu> GetSubList(int type){
    List<SubMenu> mlist = new List<SubMenu> ();

    if (mAllPayTypeDic.ContainsKey(type)) {
      StoreMenuRoot mRoot = mAllPayTypeDic [type];
      Dictionary<int, SubMenu> mSubMenu = mRoot.PaySubTypeList;
      foreach (KeyValuePair<int, SubMenu> mData in mSubMenu) {
        mlist.Add (mData.Value);
      }
      return mlist;
    } else {
      return null;
    }
  }

  /// <summary>
  /// The subType argument must match subData.SubType. The leaves under every MinType are merged
  /// into one list, and null is returned on a mismatch or when no leaves exist. subData itself must
  /// not be null.
  /// </summary>
  public static List<PayType> GetRdList(SubMenu subData, int subType) {
    List<PayType> mlist = new List<PayType> ();

    if (subData.SubType == subType) {
      foreach (KeyValuePair<int, List<PayType>> payTypeList in subData.PayRdTypeList) {
        for (int i = 0; i < payTypeList.Value.Count; i++) {
          mlist.Add (payTypeList.Value [i]);
        }
      }
      if (mlist.Count != 0) {
        return mlist;
      }
    }

    return null;
  }
  /// <summary>
  /// 获取STORE GIFT表 
  /// </summary>
  /// <returns>The store gift dic.</returns>
  public static Dictionary<int, StoreGift> GetStoreGiftDic()
  {
    return mStoreGiftDic;
  }
  /// <summary>
  /// 根据ID返回STORE GIFT表中静态属性 
  /// </summary>
  /// <returns>The store gift item.</returns>
  /// <param name="Id">Identifier.</param>
  public static StoreGift GetStoreGiftItem(int Id)
  {
    StoreGift item = null;
    if (mStoreGiftDic.TryGetValue(Id, out item))
    {
      return item;
    }

    return null;
  }
  /// <summary>
  /// 获取STORE MONEY表
  /// </summary>
  /// <returns>The store money dic.</returns>
  public static Dictionary<int, StoreMoney> GetStoreMoneyDic()
  {
    return mStoreMoneyDic;
  }
  /// <summary>
  /// 根据ID返回STORE MONEY表中静态属性
  /// </summary>
  /// <returns>The store money item.</returns>
  /// <param name="Id">Identifier.</param>
  public static StoreMoney GetStoreMoneyItem(int Id)
  {
    StoreMoney item = null;
    if (mStoreMoneyDic.TryGetValue(Id, out item))
    {
      return item;
    }

    return null;
  }
}


/// <summary>
/// STORE MONEY表数据   钻石商店
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class StoreMoney
{
  /// <summary>
  /// For entries built by LoaderStoreTab4Data, this already includes the +1000 offset.
  /// </summary>
  public int ID;//ID
  public int sub_type;//二级分类
  public int capital_num;//购买数量
  public int capital_type;//货币类型
  public string capital_bigpic;//商品UI


  public int send_num;//赠送数量
  public int send_type;//赠送类型
  public int money_num;//充值所得钻石数

  public string item; //商品id

  public long Deadline;//结束时间
  public long BeginTime;//开始时间

  public long LimitType;//限购类型 0 无限购;1 每日限购;2 每周限购;3 每月限购;4 每年限购;5 永久有效期;6 每个礼包限购
  public long LimitNum;//限购次数

  public string GiftName; //在线礼包对应名字
}
/// <summary>
/// 礼包数据   STORE— Gift
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class StoreGift
{
  public int ID;
  public int need_num;
  public int need_type;
  public int rewardId;
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class StoreMenuRoot
{
  public int ID;
  public int Type;
  public string TypeDes;
  /// <summary>
  /// Keyed by SubType.
  /// </summary>
  public Dictionary<int, SubMenu> PaySubTypeList;
}
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class SubMenu
{
  public int SubType;
  public string SubTypeDes;
  /// <summary>
  /// Keyed by MinType, and only values above 0 appear.
  /// </summary>
  public Dictionary<int, List<PayType>> PayRdTypeList;
}
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class PayType
{
  /// <summary>
  /// Copied from the owning StoreMenuRoot rather than from the leaf's own node.
  /// </summary>
  public int ID;
  public int Type;
  public string TypeDes;
  public int SubType;
  public string SubTypeDes;
  public int MinType;
  public string MinTypeDes;
}
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class PaySubType
{
  public int Type;
  public int SubType;
  public string SubTypeDes;
  public PayMinType PayMinType;
}
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class PayMinType
{
  public int MinType;
  public string MinTypeDes;
}
