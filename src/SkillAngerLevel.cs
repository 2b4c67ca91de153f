/*
 * Per-level cost row: required level, item ID and item count lists, and a capital cost.
 */
using System.Collections.Generic;

public class SkillAngerLevel
{
  public int Level;
  public int NeedLevel;
  public List<long> CostItemId;
  public List<int> CostItemCount;
  public int CostCapitalType;
  public int CostCapitalCount;
}
