/*
 * Holds what one grid cell shows: a name that defaults to ItemGrid, an icon path that defaults to
 * empty, and an arbitrary AppendData object that CustomGridItem's press handlers check before
 * tracking a press.
 */
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class CustomGridData
{
    private object mAppendData;
    private string mName;
    private string mIcon;

    public CustomGridData()
    {
        mName = "ItemGrid";
        mIcon = string.Empty;        
    }

    public object AppendData
    {
        get
        {
            return mAppendData;
        }
        set
        {
            mAppendData = value;
        }
    }

    public string Name
    {
        get
        {
            return mName;
        }
        set
        {
            mName = value;
        }
    }

    public string Icon
    {
        get
        {
            return mIcon;
        }
        set
        {
            mIcon = value;
        }
    }
}
