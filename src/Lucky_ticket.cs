/*
 * Holds one row: long ID, Name, and Price integers split from colon-separated text.
 */
using System.Collections.Generic;
using XLua;

/// <summary>
/// 转运符配置表
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class Lucky_ticket
{
  public long ID;
  public string Name;
  public List<int> Price;
}
