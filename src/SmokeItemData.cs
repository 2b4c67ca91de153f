/*
 * Item row filled by SmokePreviewData from the draw_item table, with Tab parsed from
 * colon-separated text.
 */
using System.Collections.Generic;
using XLua;

/// <summary>
/// 抽烟预览(背包预览)道具配置
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class SmokeItemData
{
  public long ID;
  public string Name;
  public List<int> Tab;
  public int Itemtype;
  public int Send;
  public int SendLevel;
  public int ItemNum;
}
