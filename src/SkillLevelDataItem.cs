/*
 * Per-skill record holding SkillDescParameter entries and formula strings for one SkillId.
 */
using System.Collections.Generic;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class SkillLevelDataItem
{
  public long SkillId;
  public List<SkillDescParameter> Params;
  public List<string> Formulas;

  /// <summary>
  /// Starts both lists empty rather than null.
  /// </summary>
  public SkillLevelDataItem()
  {
    this.Params = new List<SkillDescParameter>();
    this.Formulas = new List<string>();
  }
}
