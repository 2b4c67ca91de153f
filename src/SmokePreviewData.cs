/*
 * Loads five .bytes config tables into static collections shared by every caller and serves them
 * through static getters. Init only starts the loads. Each completion callback ignores a non-text
 * asset, clears its own collections, and rebuilds them row by row through a matching Add method,
 * so readers see empty collections until that callback has run. Three tables are kept both as an
 * ID map and as a list in file order: a repeated ID overwrites its map entry, while the list keeps
 * every row. ID lookups return null for unknown IDs.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

/// <summary>
/// 抽烟预览(背包预览)数据表
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class SmokePreviewData : IConfigData
{
  /// <summary>
  /// Filled together with mSmokeItemList by AddsmokePreviewData; the list keeps rows the map
  /// overwrites.
  /// </summary>
  public static Dictionary<long, SmokeItemData> mSmokeItemDic = new Dictionary<long, SmokeItemData>();
  public static List<SmokeItemData> mSmokeItemList = new List<SmokeItemData>();
  public static Dictionary<int, draw_prize_probability> mdraw_prize_probabilityDic = new Dictionary<int, draw_prize_probability>();
  /// <summary>
  /// Keeps file order, which GetRamenCheckNum scans front to back.
  /// </summary>
  public static List<draw_prize_probability> mdraw_prize_probabilityList = new List<draw_prize_probability>();
  public static Dictionary<long, Lucky_ticket> mlucky_ticketDic = new Dictionary<long, Lucky_ticket>();
  public static List<Lucky_ticket> mlucky_ticketList = new List<Lucky_ticket>();
  /// <summary>
  /// This table and the one below have no list, so each row only lands in its map.
  /// </summary>
  public static Dictionary<int, Draw_prize_string> mDraw_prize_stringDic = new Dictionary<int, Draw_prize_string>();
  public static Dictionary<int, Draw_prize_free> mDraw_prize_freeDic = new Dictionary<int, Draw_prize_free>();

  public override void Init()
  {
    // Each table has its own callback, and no callback reads another table, so the order in which
    // loads complete does not matter to this class.
    IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "draw_item"), new LoadComplete(this.LoadSmokePreviewComplete), (object) null, ".bytes", false);
    IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "draw_prize_probability_gain"), new LoadComplete(this.Loaddraw_prize_probabilityComplete), (object) null, ".bytes", false);
    IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "lucky_ticket"), new LoadComplete(this.LoadLucky_ticketComplete), (object) null, ".bytes", false);
    IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "draw_prize_string"), new LoadComplete(this.LoadDraw_prize_stringComplete), (object) null, ".bytes", false);
    IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "draw_prize_free"), new LoadComplete(this.LoadDraw_prize_freeComplete), (object) null, ".bytes", false);
  }

  private void LoadDraw_prize_freeComplete(UnityEngine.Object o, object obj)
  {
    TextAsset textAsset = o as TextAsset;
    // A failed or non-text load returns before Clear, so earlier data survives.
    if ((UnityEngine.Object) textAsset == (UnityEngine.Object) null)
      return;
    SmokePreviewData.mDraw_prize_freeDic.Clear();
    foreach (TbXmlNode node in TbXml.Load(textAsset.bytes).docNode.GetNodes("draw_prize_frees/draw_prize_free"))
      this.AddDraw_prize_freeData(node);
  }

  private void AddDraw_prize_freeData(TbXmlNode node)
  {
    Draw_prize_free draw_prize_free = new Draw_prize_free();
    draw_prize_free.ID = node.GetIntValue("ID", 0);
    draw_prize_free.FreeTime = node.GetIntValue("FreeTime", 0);
    draw_prize_free.Time = node.GetIntValue("Time", 0);
    // Indexer assignment replaces an earlier row with the same ID instead of throwing, unlike the
    // Add calls in SkillPointData.
    SmokePreviewData.mDraw_prize_freeDic[draw_prize_free.ID] = draw_prize_free;
  }

  private void LoadDraw_prize_stringComplete(UnityEngine.Object o, object obj)
  {
    TextAsset textAsset = o as TextAsset;
    if ((UnityEngine.Object) textAsset == (UnityEngine.Object) null)
      return;
    SmokePreviewData.mDraw_prize_stringDic.Clear();
    foreach (TbXmlNode node in TbXml.Load(textAsset.bytes).docNode.GetNodes("draw_prize_strings/draw_prize_string"))
      this.AddDraw_prize_stringData(node);
  }

  private void AddDraw_prize_stringData(TbXmlNode node)
  {
    Draw_prize_string draw_prize_string = new Draw_prize_string();
    draw_prize_string.ID = node.GetIntValue("ID", 0);
    draw_prize_string.Describe = node.GetStringValue("Describe", string.Empty);
    draw_prize_string.Time = node.GetIntValue("Time", 0);
    SmokePreviewData.mDraw_prize_stringDic[draw_prize_string.ID] = draw_prize_string;
  }

  private void LoadSmokePreviewComplete(UnityEngine.Object o, object obj)
  {
    TextAsset textAsset = o as TextAsset;
    if ((UnityEngine.Object) textAsset == (UnityEngine.Object) null)
      return;
    SmokePreviewData.mSmokeItemDic.Clear();
    // Both collections are cleared together so the map and list are rebuilt from the same rows.
    SmokePreviewData.mSmokeItemList.Clear();
    foreach (TbXmlNode node in TbXml.Load(textAsset.bytes).docNode.GetNodes("draw_items/draw_item"))
      this.AddsmokePreviewData(node);
  }

  private void AddsmokePreviewData(TbXmlNode node)
  {
    SmokeItemData smokeItemData1 = new SmokeItemData();
    smokeItemData1.ID = node.GetLongValue("ID", 0L);
    smokeItemData1.Name = node.GetStringValue("Name", string.Empty);
    smokeItemData1.Tab = new List<int>();
    // Tab text is colon-separated: for example "1:3" becomes [1, 3], and every piece, even an
    // empty one, goes through GameTools.IntParse.
    string[] strArray = node.GetStringValue("Tab", string.Empty).Split(':');
    for (int index = 0; index < strArray.Length; ++index)
      smokeItemData1.Tab.Add(GameTools.IntParse(strArray[index]));
    smokeItemData1.Itemtype = node.GetIntValue("ItemType", 0);
    smokeItemData1.Send = node.GetIntValue("Send", 0);
    smokeItemData1.SendLevel = node.GetIntValue("SendLevel", 0);
    smokeItemData1.ItemNum = node.GetIntValue("ItemNum", 0);
    // A repeated ID overwrites the map entry, but the list below still gets every row, so the list
    // can hold more entries than the map.
    SmokePreviewData.mSmokeItemDic[smokeItemData1.ID] = smokeItemData1;
    SmokePreviewData.mSmokeItemList.Add(smokeItemData1);
  }

  private void Loaddraw_prize_probabilityComplete(UnityEngine.Object o, object obj)
  {
    TextAsset textAsset = o as TextAsset;
    if ((UnityEngine.Object) textAsset == (UnityEngine.Object) null)
      return;
    SmokePreviewData.mdraw_prize_probabilityDic.Clear();
    SmokePreviewData.mdraw_prize_probabilityList.Clear();
    foreach (TbXmlNode node in TbXml.Load(textAsset.bytes).docNode.GetNodes("draw_prize_probability_gains/draw_prize_probability_gain"))
      this.Adddraw_prize_probabilityData(node);
  }

  private void Adddraw_prize_probabilityData(TbXmlNode node)
  {
    draw_prize_probability prizeProbability = new draw_prize_probability();
    prizeProbability.ID = node.GetIntValue("ID", 0);
    prizeProbability.CumulativeNumberOfDrawPrize = node.GetIntValue("CumulativeNumberOfDrawPrize", 0);
    prizeProbability.Name = node.GetStringValue("Name", string.Empty);
    SmokePreviewData.mdraw_prize_probabilityDic[prizeProbability.ID] = prizeProbability;
    SmokePreviewData.mdraw_prize_probabilityList.Add(prizeProbability);
  }

  private void LoadLucky_ticketComplete(UnityEngine.Object o, object obj)
  {
    TextAsset textAsset = o as TextAsset;
    if ((UnityEngine.Object) textAsset == (UnityEngine.Object) null)
      return;
    SmokePreviewData.mlucky_ticketDic.Clear();
    SmokePreviewData.mlucky_ticketList.Clear();
    foreach (TbXmlNode node in TbXml.Load(textAsset.bytes).docNode.GetNodes("lucky_tickets/lucky_ticket"))
      this.AddLucky_tickeData(node);
  }

  private void AddLucky_tickeData(TbXmlNode node)
  {
    Lucky_ticket lucky_ticket = new Lucky_ticket();
    lucky_ticket.ID = node.GetLongValue("ID", 0L);
    lucky_ticket.Name = node.GetStringValue("Name", string.Empty);
    lucky_ticket.Price = new List<int>();
    // Same colon split as Tab: "10:20" gives Price [10, 20].
    string[] strArray = node.GetStringValue("Price", string.Empty).Split(':');
    for (int index = 0; index < strArray.Length; ++index)
      lucky_ticket.Price.Add(GameTools.IntParse(strArray[index]));
    SmokePreviewData.mlucky_ticketDic[lucky_ticket.ID] = lucky_ticket;
    SmokePreviewData.mlucky_ticketList.Add(lucky_ticket);
  }

  /// <summary>
  /// The getters hand out the live static collections, so a caller's edits are seen by every reader
  /// until the next load replaces the contents.
  /// </summary>
  public static Dictionary<long, SmokeItemData> GetSmokeItemDic()
  {
    return SmokePreviewData.mSmokeItemDic;
  }

  public static List<SmokeItemData> GetSmokeItemList()
  {
    return SmokePreviewData.mSmokeItemList;
  }

  public static Dictionary<int, draw_prize_probability> GetDraw_prize_probabilityDic()
  {
    return SmokePreviewData.mdraw_prize_probabilityDic;
  }

  public static List<draw_prize_probability> GetDraw_prize_probabilityList()
  {
    return SmokePreviewData.mdraw_prize_probabilityList;
  }

  /// <summary>
  /// Returns the CumulativeNumberOfDrawPrize of the last row in list order whose value is at most
  /// arg, capped at 50, or 0 if no row qualifies. Example: with rows 10, 30, 60, arg 35 gives 30,
  /// and arg 100 gives 60, which is capped to 50. List order matters: with rows 30, 10 and arg 35,
  /// the result is 10, not the larger 30.
  /// </summary>
  public static int GetRamenCheckNum(int arg)
  {
    int val1 = 0;
    for (int index = 0; index < SmokePreviewData.mdraw_prize_probabilityList.Count; ++index)
    {
      if (SmokePreviewData.mdraw_prize_probabilityList[index].CumulativeNumberOfDrawPrize <= arg)
        val1 = SmokePreviewData.mdraw_prize_probabilityList[index].CumulativeNumberOfDrawPrize;
    }
    if (val1 > 50)
      val1 = 50;
    return val1;
  }

  /// <summary>
  /// Id查询道具
  /// </summary>
  public static SmokeItemData GetSmokePreviewItem(long Id)
  {
    // Returns the stored row itself, not a copy, or null when Id is unknown.
    if (SmokePreviewData.mSmokeItemDic.TryGetValue(Id, out SmokeItemData _))
      return SmokePreviewData.mSmokeItemDic[Id];
    return (SmokeItemData) null;
  }

  public static List<int> GetLuck_ticket(long Id)
  {
    // Returns the ticket's own Price list, so a caller's edits change the table; returns null if
    // Id is unknown.
    if (SmokePreviewData.mlucky_ticketDic.TryGetValue(Id, out Lucky_ticket _))
      return SmokePreviewData.mlucky_ticketDic[Id].Price;
    return (List<int>) null;
  }

  public static List<Lucky_ticket> GetLucky_ticketList()
  {
    return SmokePreviewData.mlucky_ticketList;
  }

  public static Draw_prize_string GetDraw_stringItem(int Id)
  {
    if (SmokePreviewData.mDraw_prize_stringDic.TryGetValue(Id, out Draw_prize_string _))
      return SmokePreviewData.mDraw_prize_stringDic[Id];
    return (Draw_prize_string) null;
  }

  public static Dictionary<int, Draw_prize_string> GetDraw_prize_stringDic()
  {
    return SmokePreviewData.mDraw_prize_stringDic;
  }

  public static Draw_prize_free GetDraw_prize_freeItem(int Id)
  {
    if (SmokePreviewData.mDraw_prize_freeDic.TryGetValue(Id, out Draw_prize_free _))
      return SmokePreviewData.mDraw_prize_freeDic[Id];
    return (Draw_prize_free) null;
  }

  /// <summary>
  /// A null text throws NullReferenceException; Length counts UTF-16 code units, not displayed
  /// characters.
  /// </summary>
  public static int GetStringLeng(string text)
  {
    return text.Length;
  }
}
