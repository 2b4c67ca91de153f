/*
 * Large data row for one skill, holding its IDs, job, department and type, level limits,
 * PreSkillId and NextSkillId links, cost fields, and many strings for icons, video and info. Only
 * the four list fields get values from the constructor; every other field keeps its default of 0
 * or null until assigned.
 */
using System;
using System.Collections.Generic;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class SkillInfoDataItem
{
  public long Id;
  public int Job;
  public int Department;
  public int Type;
  public List<int> LevelUpNRL;
  public long PreSkillId;
  public long NextSkillId;
  public List<int> PreSkillLevel;
  public List<int> ConsumeSkillPoint;
  public string ConsumeSkillItem;
  public int OriLevel;
  public int MaxLevel;
  public int UnlockLevel;
  public string IconPath;
  public int Ultimate;
  public string SkillVideoPathId;
  public string SkillVideoPhotoPath;
  public List<string> SkillInfoGuide;
  public string SkillInfoId;
  public string RankUpSkillInfo;
  public int Open;
  public int Index;
  public string Name;
  public int UnlockLevel2;
  public string SkillCostId;
  public string UnLockPSInfoId;
  public int RankUpLevel;
  public string RankUpSkillid;
  public string PSEffectId;
  public int skillRangeType;

  /// <summary>
  /// Creates the four lists up front so callers can add to them without a null check.
  /// </summary>
  public SkillInfoDataItem()
  {
    this.LevelUpNRL = new List<int>();
    this.PreSkillLevel = new List<int>();
    this.ConsumeSkillPoint = new List<int>();
    this.SkillInfoGuide = new List<string>();
  }
}
