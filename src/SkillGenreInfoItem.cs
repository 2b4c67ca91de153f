/*
 * Describes one genre for a job: index, name, description, unlock level and two icon strings.
 */
using XLua;

[Hotfix]
[LuaCallCSharp]
public class SkillGenreInfoItem
{
  public int Job;
  public int GenreIndex;
  public string GenreName;
  public string GenreDesc;
  public int UnlockLevel;
  public string GenreIcon;
  public string GenreNameIcon;
}
