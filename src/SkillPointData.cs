/*
 * Loads two .bytes config tables into static maps, one from Level to Point and one from Point to
 * Consum. Init only starts both loads; each callback clears its own map and refills it, so the
 * maps stay empty until their callback runs. The static queries read those maps: one sums Consum
 * values across a level range, the other finds the key that follows a given level.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

/// <summary>
/// 技能点数据数
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class SkillPointData : IConfigData
{
  /// <summary>
  /// Keyed by Level with Point as value; Dictionary.Add throws if the table repeats a Level.
  /// </summary>
  private static Dictionary<int, int> SkillPointInfoDic = new Dictionary<int, int>();
  /// <summary>
  /// Keyed by the Point column with Consum as value, read per level by GetConsumeBySkillLevel.
  /// </summary>
  private static Dictionary<int, int> SkillPointConsumDic = new Dictionary<int, int>();

  public override void Init()
  {
    IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_point"), new LoadComplete(this.LoadSkillPointDataComplete), (object) null, ".bytes", false);
    IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "skill_point_consumption"), (LoadComplete) new LoadComplete(SkillPointData.LoadSkillPointConsumComplete), (object) null, ".bytes", false);
  }

  private void LoadSkillPointDataComplete(UnityEngine.Object o, object obj)
  {
    TextAsset textAsset = o as TextAsset;
    // A missing or non-text asset returns before Clear, keeping any earlier data.
    if ((UnityEngine.Object) textAsset == (UnityEngine.Object) null)
      return;
    SkillPointData.SkillPointInfoDic.Clear();
    foreach (TbXmlNode node in TbXml.Load(textAsset.bytes).docNode.GetNodes("skill_points/skill_point"))
    {
      int key = GameTools.IntParse(node.GetStringValue("Level", string.Empty));
      int num = GameTools.IntParse(node.GetStringValue("Point", string.Empty));
      SkillPointData.SkillPointInfoDic.Add(key, num);
    }
  }

  /// <summary>
  /// 加载技能点消耗表格
  /// </summary>
  private static void LoadSkillPointConsumComplete(UnityEngine.Object o, object obj)
  {
    TextAsset textAsset = o as TextAsset;
    if ((UnityEngine.Object) textAsset == (UnityEngine.Object) null)
      return;
    SkillPointData.SkillPointConsumDic.Clear();
    foreach (TbXmlNode node in TbXml.Load(textAsset.bytes).docNode.GetNodes("skill_point_consumptions/skill_point_consumption"))
    {
      int key = GameTools.IntParse(node.GetStringValue("Point", string.Empty));
      int num = GameTools.IntParse(node.GetStringValue("Consum", string.Empty));
      SkillPointData.SkillPointConsumDic.Add(key, num);
    }
  }

  /// <summary>
  /// 获取技能当前等级到新等级消耗的技能点
  /// </summary>
  public static int GetConsumeBySkillLevel(int oldLevel, int newLevel)
  {
    int skillLevelLimit = 0;
    // Sums entries for oldLevel+1 through newLevel, and levels absent from the map add nothing.
    // Example: old 2 and new 4 add the entries for 3 and 4. If newLevel is not above oldLevel, the
    // loop never runs and the result is 0.
    for (int level = oldLevel + 1; level <= newLevel; ++level)
    {
      if (SkillPointData.SkillPointConsumDic.ContainsKey(level))
        skillLevelLimit += SkillPointData.SkillPointConsumDic[level];
    }
    return skillLevelLimit;
  }

  /// <summary>
  /// 获取下一个最大技能点的等级
  /// </summary>
  public static int GetNextAddMaxPointLevel(int level)
  {
    // Returns the key that comes right after the one equal to level, or 0 if level is absent or is
    // the last key. "After" follows the map's enumeration order, not numeric order.
    bool flag = false;
    using (Dictionary<int, int>.Enumerator enumerator = SkillPointData.SkillPointInfoDic.GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        KeyValuePair<int, int> current = enumerator.Current;
        if (flag)
          return current.Key;
        if (current.Key == level)
          flag = true;
      }
    }
    return 0;
  }
}
