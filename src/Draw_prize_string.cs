/*
 * Plain row with an integer ID, a Describe text and a Time value.
 */
using XLua;

/// <summary>
/// 道具奖励文字描述表
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class Draw_prize_string
{
  public int ID;
  public string Describe;
  public int Time;
}
