/*
 * Plain data record for one chapter row, filled by MainChapterData from the mainchapter config and
 * looked up by Id.
 */
using XLua;

[Hotfix]
[LuaCallCSharp]
public class ChapterItem
{
    public long Id;

    public string Name;

    public string NextLevel;

    public int SoundId;

    public int TotalStar;

    public int Star1;

    public int Star2;

    public int Star3;

    public string DropItems;

    public string DropItem1;

    public string DropItem2;

    public string DropItem3;
}
