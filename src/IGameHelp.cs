/*
 * Keeps four shared static flags (game pause, enemy pause, battle end, skip loading) behind plain
 * getters and setters, marked for Lua through XLua.
 */
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class IGameHelp
{
    /// <summary>
    /// All four flags start false and, being static, last across every scene until reset.
    /// </summary>
    static bool mGamePause= false;
    static bool mEnemyPause;
    static bool mBattleEnd;
	static bool mSkipLoading;
	public static bool BattleEnd
	{
		set { mBattleEnd = value; }
		get { return mBattleEnd; }
	}
	public static bool Skip
	{
		set { mSkipLoading = value; }
		get { return mSkipLoading; }
	}

	public static bool GetGamePause()
    {
        return mGamePause;
    }
    public static void SetGamePause(bool b)
    {
        mGamePause = b;
    }

    public static bool GetEnemyPause()
    {
        return mEnemyPause;
    }
    public static void SetEnemyPause(bool b)
    {
        mEnemyPause = b;
    }

}
