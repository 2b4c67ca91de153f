/*
 * Keeps a per-guid table of team members' last synced positions, fed from VarList messages.
 * SyncPosition inserts or updates an entry, CancelSyncPosition removes one, and
 * CancelAllSysncPosition empties the table. Each of the three ignores messages whose int at index
 * 3 is not TEAM_SYNC_TYPE.TEAM. GetMemberPosition hands out the stored MemberPos itself, so later
 * syncs change objects a caller already holds.
 */
using System.Collections.Generic;
[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class MemberPos
{
    public long guid;
    public string name;
    public float x;
    public float y;
    public float z;
    public int type;
}

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class TeamPosSyncProvider
{
    /// <summary>
    /// Keyed by member guid, and emptied by both Clear and CancelAllSysncPosition.
    /// </summary>
    private Dictionary<long, MemberPos> mMembersDic;


    public TeamPosSyncProvider()
    {
        this.mMembersDic = new Dictionary<long, MemberPos>();
    }

    public void Clear()
    {
        this.mMembersDic.Clear();
    }

    /// <summary>
    /// 队员同步坐标
    /// </summary>
    public void SyncPosition(SysUtils.VarList varlist)
    {
        int type = varlist.GetInt(3); //1:team, 2:guid, 3:class, 4:race
        if (type != TEAM_SYNC_TYPE.TEAM)
            return;

        // Indices 4 to 8 carry the guid, the name and the x, y, z coordinates.
        long guid = varlist.GetInt64(4);
        string name = varlist.GetString(5);
        float x = varlist.GetFloat(6);
        float y = varlist.GetFloat(7);
        float z = varlist.GetFloat(8);

        // An existing entry is updated in place and keeps its guid and type. Only a new entry gets
        // them set, and by then type is always TEAM because of the check above.
        if (this.mMembersDic.ContainsKey(guid))
        {
            MemberPos memberPos = this.mMembersDic[guid];
            memberPos.name = name;
            memberPos.x = x;
            memberPos.y = y;
            memberPos.z = z;
        }
        else
        {
           MemberPos memberPos = new MemberPos();
            memberPos.name = name;
            memberPos.x = x;
            memberPos.y = y;
            memberPos.z = z;
            memberPos.guid = guid;
            memberPos.type = type;
            this.mMembersDic[guid] = memberPos;
        }
    }

    /// <summary>
    /// 队员止步同步坐标
    /// </summary>
    public void CancelSyncPosition(SysUtils.VarList varlist)
    {
        int type = varlist.GetInt(3); //1:team, 2:guid, 3:class, 4:race
        if (type != TEAM_SYNC_TYPE.TEAM)
            return;

        long guid = varlist.GetInt64(4);

        // A guid that is not tracked is ignored.
        if (this.mMembersDic.ContainsKey(guid))
        {
            this.mMembersDic.Remove(guid);
        }
    }

    /// <summary>
    /// 队长取消同步队员位置
    /// </summary>
    public void CancelAllSysncPosition(SysUtils.VarList varlist)
    {
        int type = varlist.GetInt(3); //1:team, 2:guid, 3:class, 4:race
        if (type != TEAM_SYNC_TYPE.TEAM)
            return;

        this.mMembersDic.Clear();
    }

    /// <summary>
    /// 队员获取同步坐标
    /// </summary>
    /// <param name="guid">guid</param>
    public MemberPos GetMemberPosition(long guid)
    {
        // Returns null for an untracked guid, including one whose entry was removed by a cancel
        // message.
        if (this.mMembersDic.ContainsKey(guid))
        {
            return this.mMembersDic[guid];
        }
        return null;
    }

}
