/*
 * Row type; SmokePreviewData fills only ID, CumulativeNumberOfDrawPrize and Name.
 */
using XLua;

/// <summary>
/// 道具掉落概率表格
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class draw_prize_probability
{
  public int ID;
  public int CumulativeNumberOfDrawPrize;
  public string Name;
  public int EnhanceID;
  public int reduceID;
  public int ChangeValue;
}
