/*
 * Setup record whose fields default to 1, empty strings and an empty Skills list, while PrtnerInfo
 * starts null.
 */
using System.Collections.Generic;

public class SkillTrickInfo
{
  public int Job = 1;
  public int GenreIndex = 1;
  public int Trick = 1;
  public List<long> Skills = new List<long>();
  public string Name = string.Empty;
  public string Desc = string.Empty;
  public int IsCustom = 0;
  public string[] PrtnerInfo;
  public int Level = 1;
}
