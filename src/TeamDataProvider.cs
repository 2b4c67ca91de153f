/*
 * Reads the local role's team_rec and BeRequestRecord tables into TeamDataInfo and RequestDataInfo
 * objects, and builds one-shot team request messages. Each request puts an integer opcode first in
 * a VarList and sends it through GameCommand.SendCustom, mostly as CMD_REQUEST_TEAMINFO. The
 * readers all start from UnitObjectManager.Instance.mRoleObject. When the role, its DataObject or
 * the record is absent, they return early with an empty result or zero. The static
 * LastFollowStatus and Convying hold follow state shared by callers, and Clear resets them to the
 * FollowStatusInfo constructor defaults, while FollowStatusInfo and JoinGroupMessagePanelInfo are
 * plain data holders.
 */
using System.Collections.Generic;
using UnityEngine;
using SysUtils;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class TeamDataProvider
{
    /// <summary>
    /// What a team position sync message (column 2) does; numbered from 1 like the team operations.
    /// </summary>
    public enum SyncPositionType { Init = 1, Cancel, CancelAll }

    #region 队伍成员数据

    /// <summary>
    /// 获得队伍数据
    /// </summary>
    /// <param name="noalloc">是否需要非分配接口</param>
    public static void GetTeamDataList(ref List<TeamDataInfo> list, bool noalloc)
    {
        // Without a local role object there is no record to read, so the list is left exactly as
        // it was passed in.
        IUnitObject data = UnitObjectManager.Instance.mRoleObject;
        if (data == null) return;
        if (data.DataObject == null) return;

        if (!data.DataObject.FindRecord("team_rec"))
        {
            return;
        }

        // A missing record or a zero or negative row count also returns without touching the list,
        // so a caller reusing a list from an earlier call keeps the old entries.
        int cnt = data.DataObject.GetRecordRows("team_rec");
        if (cnt <= 0)
        {
            return;
        }

        for (int i = 0; i < cnt; ++i)
        {
            // Columns 0 to 13 of team_rec map one-to-one onto the fields below, so a new column
            // needs its index read here.
            TeamDataInfo info = Allocator.CreateVar<TeamDataInfo>();
            info.rguid = data.DataObject.QueryRecordInt64("team_rec", i, 0);
            info.memName = data.DataObject.QueryRecordString("team_rec", i, 1);
            info.sex = data.DataObject.QueryRecordInt("team_rec", i, 2);
            info.level = data.DataObject.QueryRecordInt("team_rec", i, 3);
            info.fightVal = data.DataObject.QueryRecordInt("team_rec", i, 4);
            info.lineState = data.DataObject.QueryRecordInt("team_rec", i, 5);
            info.sceneId = data.DataObject.QueryRecordInt("team_rec", i, 6);
            info.job = data.DataObject.QueryRecordInt("team_rec", i, 7);
            info.vipLv = data.DataObject.QueryRecordInt("team_rec", i, 8);
            info.mainScene = data.DataObject.QueryRecordInt("team_rec", i, 9);
            info.offlineTime = data.DataObject.QueryRecordInt64("team_rec", i, 10);
            info.followTarget = data.DataObject.QueryRecordInt64("team_rec", i, 11);
            info.skillGenre = data.DataObject.QueryRecordInt("team_rec", i, 12);
            info.fashion = data.DataObject.QueryRecordString("team_rec", i, 13);

            // 以后如果加变量的话在此初始化 
            info.ready = 0;
            // isLeader and noPlayer have no team_rec column, so each row starts with them false
            // and hasTeam true, and callers must set them afterwards.
            info.isLeader = false;
            info.noPlayer = false;
            // index is 1-based, so row 0 becomes member 1.
            info.index = i + 1;
            info.hasTeam = true;

            // With noalloc true, each row is appended after whatever the list already holds. With
            // false, row i overwrites slot i if it exists and is appended otherwise. Example: a
            // 5-entry list and 3 rows with noalloc false replaces slots 0 to 2 and leaves slots 3
            // and 4 as they were.
            if (noalloc)
                list.Add(info);
            else if (list.Count > i)
                list[i] = info;
            else
                list.Add(info);
            
        }
    }

    #endregion

    #region 队伍申请数据

    /// <summary>
    /// 队伍列表
    /// </summary>
    public static List<RequestDataInfo> GetArrayRequest()
    {
        // Keeps only BeRequestRecord rows whose type column (6) equals 34, while GetRequestNum
        // counts rows of type 32 instead.
        return GetRequestByType(34);
    }

    /// <summary>
    /// 队伍申请列表 根据类型type获取type对应的申请者
    /// </summary>
    /// <param name="type"></param>
    public static List<RequestDataInfo> GetRequestByType(int type)
    {
        // This list is returned on every path and stays empty when the role, its data or the
        // record is missing.
        List<RequestDataInfo> list = Allocator.CreateList<RequestDataInfo>(0);

        IUnitObject mMainPlayer = UnitObjectManager.Instance.mRoleObject;
        if (mMainPlayer == null || mMainPlayer.DataObject == null)
            return list;

        if (!mMainPlayer.DataObject.FindRecord("BeRequestRecord"))
        {
            return list;
        }

        int row = mMainPlayer.DataObject.GetRecordRows("BeRequestRecord");

        if (row <= 0)
            return list;

        for (int i = 0; i < row; i++)
        {
            // Column 6 holds the request type, and rows of any other type are skipped, so the
            // result keeps record order among matching rows only.
            int reqType = mMainPlayer.DataObject.QueryRecordInt("BeRequestRecord", i, 6); // type

            if (type != reqType)
                continue;

            // Columns 0 to 5 and 7 to 8 fill the entry. guild has no column and is set empty, and
            // showDel and apply are true for every entry built here.
            RequestDataInfo requestDataInfo = Allocator.CreateVar<RequestDataInfo>();
            requestDataInfo.uid = mMainPlayer.DataObject.QueryRecordInt64("BeRequestRecord", i, 0);//uid
            requestDataInfo.fname = mMainPlayer.DataObject.QueryRecordString("BeRequestRecord", i, 1);//name
            requestDataInfo.job   = mMainPlayer.DataObject.QueryRecordInt("BeRequestRecord", i, 2); //job
            requestDataInfo.level = mMainPlayer.DataObject.QueryRecordInt("BeRequestRecord", i, 3);//lv
            requestDataInfo.sex   = mMainPlayer.DataObject.QueryRecordInt("BeRequestRecord", i, 4); //sex
            requestDataInfo.sword = mMainPlayer.DataObject.QueryRecordInt("BeRequestRecord", i, 5);//sword
            requestDataInfo.type  = reqType; 
            requestDataInfo.guild = string.Empty;
            requestDataInfo.time = mMainPlayer.DataObject.QueryRecordInt64("BeRequestRecord", i, 7);
            requestDataInfo.showDel = true;
            requestDataInfo.apply = true;
            requestDataInfo.target = mMainPlayer.DataObject.QueryRecordString("BeRequestRecord", i, 8);//target;

            list.Add(requestDataInfo);
        }
        return list;
    }

    #endregion

    #region 队伍协议

    /// <summary>
    /// 请求队伍附魔开关
    /// </summary>
    public static void QuestTeamAddExMSG()
    {
        // Sends a single int 0 under command 556 rather than CMD_REQUEST_TEAMINFO.
        SysUtils.VarList llist = new SysUtils.VarList();
        llist.AddInt(0);
        GameCommand.SendCustom(556, new object[] { llist });
    }

    /// <summary>
    /// 询问队长是否可以跟随（需要队长确认）
    /// </summary>
    /// <param name="initiative">是否主动跟随</param>
    public static void CheckLeaderCanBeFollow(int initiative)
    {
        VarList list = new VarList();
        // Opcode 32 is followed by the initiative value exactly as passed.
        list.AddInt(32);
        list.AddInt(initiative);
        GameCommand.SendCustom(CommandType.CMD_REQUEST_TEAMINFO, new object[] { list });
    }

    /// <summary>
    /// 队员需要获取队伍人数
    /// </summary>
    public static int GetTeamNum()
    {
        int num = 0;
        IUnitObject mMainPlayer = UnitObjectManager.Instance.mRoleObject;
        if (mMainPlayer == null || mMainPlayer.DataObject == null)
            return 0;

        if (!mMainPlayer.DataObject.FindRecord("team_rec"))
        {
            return 0;
        }

        // Returns the row count as reported, and unlike GetTeamDataList there is no check for a
        // non-positive count.
        num = mMainPlayer.DataObject.GetRecordRows("team_rec");

        return num;
    }

    /// <summary>
    /// Static follow state read and written by callers across the client and reset by Clear.
    /// </summary>
    public static FollowStatusInfo LastFollowStatus = new FollowStatusInfo();
    public static bool Convying = false;

    /// <summary>
    /// 清除队伍信息 切换地图时清除队伍组队信息
    /// </summary>
    public static void Clear()
    {
        // Restores the same values the FollowStatusInfo constructor sets and clears Convying,
        // without sending anything to the server.
        LastFollowStatus.IsFollow = false;
        LastFollowStatus.Manul = true;
        Convying = false;
    }

    /// <summary>
    /// (队员)退出队伍
    /// </summary>
    public static void ExitGroup()
    {
        VarList list = new VarList();
        // Every team request in this class is a VarList whose first int selects the operation;
        // this one is opcode 3 with no arguments.
        list.AddInt(3);
        GameCommand.SendCustom(CommandType.CMD_REQUEST_TEAMINFO, new object[] { list });
    }

    /// <summary>
    /// (队长)解散队伍
    /// </summary>
    public static void ArrayTeam()
    {
        //解散队伍组包
        VarList list = new VarList();
        // Opcode 23 with no arguments.
        list.AddInt(23);
        GameCommand.SendCustom(CommandType.CMD_REQUEST_TEAMINFO, new object[] { list });
    }

    /// <summary>
    /// （队员）取消跟随
    /// </summary>
    public static void CancelFollow()
    {
        VarList list = new VarList();
        list.AddInt(25);
        GameCommand.SendCustom(CommandType.CMD_REQUEST_TEAMINFO, new object[] { list });
    }

    /// <summary>
    /// （队员）取消手动跟随
    /// </summary>
    public static void FollowCaptain()
    {
        VarList list = new VarList();
        // Opcode 24, which differs from the 25 that CancelFollow sends.
        list.AddInt(24);
        GameCommand.SendCustom(CommandType.CMD_REQUEST_TEAMINFO, new object[] { list });
    }

    /// <summary>
    /// (队长)组建队伍
    /// </summary>
    /// <param name="targetId"></param>
    public static void CreateGroup(int targetId = 0)
    {
        //组队协议
        VarList list = new VarList();
        // Opcode 1 is followed by targetId, which is 0 when the caller omits it.
        list.AddInt(1);
        list.AddInt(targetId);
        GameCommand.SendCustom(CommandType.CMD_REQUEST_TEAMINFO, new object[] { list });
    }

    /// <summary>
    /// 取消运送
    /// </summary>
    public static void CancelConvey()
    {
        VarList list = new VarList();
        // Opcode 26 with no arguments.
        list.AddInt(26);
        GameCommand.SendCustom(CommandType.CMD_REQUEST_TEAMINFO, new object[] { list });
    }

    /// <summary>
    ///  同意或拒绝邀请情况
    /// </summary>
    /// <param name="captain"></param>
    /// <param name="val"></param>
    public static void AgreeOrRefuseArray(string captain, int val)
    {
        VarList list = new VarList();
        // Opcode 34 goes under command 501, followed by the captain string and then the answer
        // value, which is passed through unchecked.
        list.AddInt(34);
        list.AddString(captain);           //guid
        list.AddInt(val);            //0不同意，1同意
        GameCommand.SendCustom(501, new object[] { list });
    }

    /// <summary>
    /// 获得所有组队和邀请的记录
    /// </summary>
    /// <returns></returns>
    public static int GetRequestNum()
    {
        string teamRecord = "BeRequestRecord";
        int num = 0;
        IUnitObject mMainPlayer = UnitObjectManager.Instance.mRoleObject;
        if (mMainPlayer != null)
        {
            if (mMainPlayer.DataObject == null)
                return 0;
            if (mMainPlayer.DataObject.FindRecord(teamRecord))
            {
                int row = mMainPlayer.DataObject.GetRecordRows(teamRecord);
                if (row > 0)
                {
                    for (int i = 0; i < row; i++)
                    {
                        // Counts only rows whose column 6 equals 32, and returns 0 when the role,
                        // its data or the record is absent.
                        int type = mMainPlayer.DataObject.QueryRecordInt(teamRecord, i, 6); // type
                        if (type == 32)
                            num++;
                    }
                }
            }
        }
        return num;
    }

    /// <summary>
    /// 同步HP/MP
    /// </summary>
    public static void sendSyncTeamHPMP()
    {
        VarList list = new VarList();
        // Opcode 30 with no arguments.
        list.AddInt(30);
        GameCommand.SendCustom(CommandType.CMD_REQUEST_TEAMINFO, new object[] { list });
    }

    /// <summary>
    /// 该场景类型是否允许跟随传送
    /// </summary>
    /// <returns></returns>
    public static bool CheckAllowConvey(int sceneType)
    {
        List<int> allowSceneList = new List<int>();
        // The config value is re-read and parsed on every call. Empty tokens are skipped, so
        // "3,,7" yields [3, 7] and a sceneType of 7 returns true. An empty or missing value leaves
        // the list empty and makes every scene return false.
        string data = GameData.GetGameData("TeamFollowAllowTransferScene");
        if (!string.IsNullOrEmpty(data))
        {
            string[] dataSplit = data.Split(',');
            for (int i = 0; i < dataSplit.Length; i++)
            {
                if (!string.IsNullOrEmpty(dataSplit[i]))
                    allowSceneList.Add(GameTools.IntParse(dataSplit[i]));
            }
        }

        for (int i = 0; i < allowSceneList.Count; i++)
        {
            if (sceneType == allowSceneList[i])
            {
                return true;
            }
        }

        return false;
    }

    #endregion

    /// <summary>
    /// 队员自动确认是否可以跟随队长
    /// </summary>
    public static void AgainFollowCaptain()
    {
        VarList list = new VarList();
        // Opcode 28 with no arguments.
        list.AddInt(28);
        GameCommand.SendCustom(CommandType.CMD_REQUEST_TEAMINFO, new object[] { list });
    }
}

/// <summary>
/// Follow flags held in TeamDataProvider.LastFollowStatus, whose constructor defaults are the same
/// values that Clear restores.
/// </summary>
[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class FollowStatusInfo
{
    public bool IsFollow;
    public bool Manul;

    //构造初始化
    public FollowStatusInfo()
    {
        IsFollow = false;   //不跟随
        Manul = true;       //手动切换
    }
}

/// <summary>
/// 入队消息框信息类
/// </summary>
[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class JoinGroupMessagePanelInfo
{
    public int msg_type;
    public string msg_info;
    public object msg_arg;
    public string msg_okevent;
    public string msg_cancelevent;
    public long msg_time;
    public string msg_title;
    public bool defOper;
    public bool useCEvent;

    /// <summary>
    /// 入队消息框构造函数
    /// </summary>
    public JoinGroupMessagePanelInfo(int msg_type, string msg_info, object msg_arg, string msg_okevent,
        string msg_cancelevent, long msg_time, string msg_title, bool defOper, bool cEvent)
    {
        // Copies every argument unchanged, and the cEvent parameter is stored in useCEvent.
        this.msg_type = msg_type;
        this.msg_info = msg_info;
        this.msg_arg = msg_arg;
        this.msg_okevent = msg_okevent;
        this.msg_cancelevent = msg_cancelevent;
        this.msg_time = msg_time;
        this.msg_title = msg_title;
        this.defOper = defOper;
        this.useCEvent = cEvent;
    }
}
