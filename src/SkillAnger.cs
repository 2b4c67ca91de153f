/// <summary>
/// Plain data row linking a skill ID to a genre index, job and unlock level.
/// </summary>
public class SkillAnger
{
  public long SkillID;
  public int GenreIndex;
  public int Job;
  public int UnLockLevel;
}
