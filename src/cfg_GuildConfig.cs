/*
 * Holds guild configuration rows as plain data classes exposed to Lua through the XLua attributes,
 * and most classes only carry fields. GuildBuildBaseData.CeateData chooses a building subclass
 * from a numeric type, and the caller fills in the shared base fields and the subclass-specific
 * extras. GuildHostileDataManager keeps one static list of hostile guild ids for the whole
 * program. It rebuilds that list from a comma-separated server string, resets the HUD afterwards,
 * and answers membership checks against it.
 */
using System.Collections.Generic;
using XLua;
using UnityEngine;

[Hotfix]
[LuaCallCSharp]
public class GuildFlagData
{
    public long ID;
    public string IconPath;
}

[LuaCallCSharp]
[Hotfix]
public class GuildMainData
{
    public long ID;
    public string Name;
    public int Count;
    public string BtnLabel;
    public string Script;
    public string IconPath;
    public string Time;
}

[Hotfix]
[LuaCallCSharp]
public class GuildTaskData
{
    public long ID;
    public int Star;
    public string Name;
    public List<long> TaskIds;
    public int Bonus;
    public int Exp;
    public int Contribution;
    public int GuildMoney;
    /// <summary>
    /// Scans TaskIds in order and stops at the first match. It returns false for an empty list and
    /// throws if TaskIds was never assigned, because no constructor creates the list.
    /// </summary>
    public bool CheckTaskInData(long id)
    {
        for (int i = 0; i < TaskIds.Count; ++i)
        {
            if (TaskIds[i] == id)
            {
                return true;
            }
        }
        return false;
    }
}

[LuaCallCSharp]
[Hotfix]
public class GuildTaskBaseData
{
    public long ID;
    public int Step;
    public int StepNum;
    public int ExtraDrop;
    public string BoxPath;
}

[LuaCallCSharp]
[Hotfix]
public class GuildPositionData
{
    public int Position;
    public int Ratify;
    public int Fire;
    public int CanAdjustPosition;
    public int Promotion;
    public int Demotion;
    public int Announcement;
    public int RedPacke;
    public int Boss;
    public int Build;
    public int Training;
    public int ReName;
    public float ManageWagesRotate;
    public int Amalgamate;
}

[LuaCallCSharp]
[Hotfix]
public class GuildTrainsData
{
    public int Type;
    /// <summary>
    /// Keyed by an int chosen by whoever fills the table. The dictionary is not created here, so it
    /// stays null until assigned.
    /// </summary>
    public Dictionary<int, GuildTrainData> TrainList;
    public Dictionary<int, List<int>> levelDic;
}

[Hotfix]
[LuaCallCSharp]
public class GuildTrainData
{
    public long ID;
    public string Name;
    public string Icon;
    public byte Type;
    public short Level;
    public ushort PropId;
    public short NeedRoleLv;
    public short NeedGuildLv;
    public int CostGuildMoney;
    public int CostExp;
    public int CurrentCanMax;
}

[Hotfix]
[LuaCallCSharp]
public class GuildTrainPropData
{
    public long ID;
    public string PropName;
    public int PropValue;
}

[LuaCallCSharp]
[Hotfix]
public class GuildWelfareData
{
    public long ID;
    public string Name;
    public string Desc;
    public int Type;
    public string BtnLabel;
    public string IconPath;
    public string Script;
}

[LuaCallCSharp] [Hotfix]
public class GuildBuildsData
{
    public int Type;
    /// <summary>
    /// Not created by this class, so it stays null until the loader assigns it.
    /// </summary>
    public Dictionary<int, GuildBuildBaseData> BuildList;
}

[LuaCallCSharp] [Hotfix]
public class GuildBuildBaseData
{
    public long ID;
    public string Name;
    public string Desc;
    public int Type;
    public int Level;
    public string IconPath;
    public int NeedLevel;
    public int NeedType;
    public int NeedMoney;
    public int NeedTime;

    /// <summary>
    /// Maps the building type to a subclass: 1 to GuildBuildType0Data, 2 to GuildBuildType1Data, 3,
    /// 4 or 5 to GuildBuildType2Data, and 6 to GuildBuildType3Data. Type 7 and any other value get
    /// the plain base class. The subclass suffix is not the type number, so type 4 yields
    /// GuildBuildType2Data, which carries Discount.
    /// </summary>
    public static GuildBuildBaseData CeateData(int type)
    {
        GuildBuildBaseData data = null;
        if (type == 1)
        {
            data = new GuildBuildType0Data();
        }
        else if(type==7)
        {
            data = new GuildBuildBaseData();
        }
        else if(type==2)
        {
            data = new GuildBuildType1Data();
        }
        else if(type==3||type==4||type==5)
        {
            data = new GuildBuildType2Data();
        }
        else if(type == 6)
        {
            data = new GuildBuildType3Data();
        }
        else
        {
            data = new GuildBuildBaseData();
        }
        // Stores the requested type on whichever class was built, so even an unknown value such as
        // 99 is kept on the base object. Callers can then branch on Type and cast to the matching
        // subclass.
        data.Type = type;
        return data;
    }
}

/// <summary>
/// 帮派大厅
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class GuildBuildType0Data : GuildBuildBaseData
{
    /// <summary>
    /// Only present when CeateData receives type 1.
    /// </summary>
    public int Maintenance;
}

/// <summary>
/// 帮派人口
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class GuildBuildType1Data : GuildBuildBaseData
{
    /// <summary>
    /// The four member-count fields exist only on objects built for type 2.
    /// </summary>
    public int MaxMember;
    public int DeputyLeader;
    public int Elder;
    public int EliteMember;
}

/// <summary>
/// 帮派功能
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class GuildBuildType2Data : GuildBuildBaseData
{
    /// <summary>
    /// Shared by the three types 3, 4 and 5, so this one field serves all three buildings.
    /// </summary>
    public int Discount;
}

/// <summary>
/// 帮派资金
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class GuildBuildType3Data : GuildBuildBaseData
{
    public int MaxMoney;
}

[LuaCallCSharp]
[Hotfix]
public class GuildSettingData
{
    public long ID;
    public int Level;
    public int CostType;
    public int CostNum;
    public int JoinGuildCd;
    public int MissionMaxStep;
    public int RedPackShowTime;
    public int RedPackActiveTime;
    public int RedPackCountLimit;
    public int ManageWagesBase;
    public int PartyInviteCost;
    public int PartyInviteExp;
    public int PartyInviteExpMax;
    public int PartyInviteCoin;
    public int PartyInvateCount;
    public int GuildPartyQuestionStartTime;
    public int GuildPartyDrinkTime;
    public int GuildPartyAllTime;
}

[LuaCallCSharp]
[Hotfix]
public class GuildActiveRedpackData
{
    public long ID;
    public long ConfigId;
    public int Active;
    public int TimeMin;
    public int TimeMax;
}

[LuaCallCSharp]
[Hotfix]
public class GuildRedpackData
{
    public long ID;
    public string Name;
    public int Type;
    public int Money;
    public int Amount;
}

[LuaCallCSharp]
[Hotfix]
public class GuildFastAnswerData
{
    public long ID;
    public string TextId;
}

[LuaCallCSharp]
[Hotfix]
public class GuildBigWageData
{
    public long ID;
    public string NameId;
    public Dictionary<long, GuildBigWageItemData> GuildBigWageItemDataList;

    /// <summary>
    /// Creates the dictionary up front so loaders can add items keyed by id without checking for
    /// null.
    /// </summary>
    public GuildBigWageData()
    {
        GuildBigWageItemDataList = new Dictionary<long, GuildBigWageItemData>();
    }
}

[LuaCallCSharp]
[Hotfix]
public class GuildBigWageItemData
{
    public long ID;
    public string NameId;
    public int Type;
    public int StarNum;
    public string HintTextId;
    public int Money;
    public int MaxCount;
}

[LuaCallCSharp]
[Hotfix]
public class GuildWageData
{
    public long ID;
    public string NameId;
    public int Money;
    public int MaxCount;
    public string DescId;
    public int Type;
    public int Wages_id;
    public string IconPath;
}

[LuaCallCSharp]
[Hotfix]
public class GuildGatherData
{
    public long ID;
    public float NpcId;
    public Dictionary<long, GuildItemData> GuildItemDataList;

    /// <summary>
    /// Same reason as the wage table: the dictionary always exists, so entries can be added
    /// directly.
    /// </summary>
    public GuildGatherData()
    {
        GuildItemDataList = new Dictionary<long, GuildItemData>();
    }
}

[LuaCallCSharp]
[Hotfix]
public class GuildItemData
{
    public long ID;
    public long ItemId;
    public Vector3 Pos;
    public Vector3 Rotate;
}

[LuaCallCSharp]
[Hotfix]
public class GuildWelcomeItemData
{
    public long ID;
    public int Type;
    public string Text;
}

[LuaCallCSharp]
[Hotfix]
public class GuildDonateData
{
    public int ID;
    public int NumTime;
    public int DonateCapitalType;
    public int DonateCapitalValue;
    public int GuildCapital;
    public int RewardCapitalType;
    public int RewardCapitalNum;
}

[LuaCallCSharp]
[Hotfix]
public class GuildHostileDataManager
{
    /// <summary>
    /// Static and shared by every caller. It only changes through ClearData or UpdateHostileData,
    /// which both empty it first.
    /// </summary>
    public static List<long> mHostileData = new List<long>();

    public static void ClearData()
    {
        mHostileData.Clear();
    }

    // 服务器格式 HostileData Buffer1，Buffer2，Buffer3 
    public static void UpdateHostileData(string dataStr)
    {
        // Clearing first makes each update replace the whole set instead of adding to it.
        mHostileData.Clear();
        // "12,34" becomes two entries. A trailing comma or an empty string produces an empty piece
        // that is still passed to GameTools.LongParse. A null string throws here before the HUD
        // reset runs.
        string[] guidList = dataStr.Split(',');
        int leg = guidList.Length;
        for (int i = 0; i < leg; ++i)
        {
            mHostileData.Add(GameTools.LongParse(guidList[i]));
        }

        // Runs only after the list has been fully rebuilt, so the HUD reset happens once per
        // update and not per id.
        HUDManager.Instance.ResetAllHudInfomation();
    }

    /// <summary>
    /// Linear lookup through the list. Duplicate ids from the server string do no harm, and an
    /// empty list returns false for every guid.
    /// </summary>
    public static bool CheckHostileStateByGuid(long guildGuid)
    {
        if (mHostileData.Contains(guildGuid))
        {
            return true;
        }

        return false;
    }
}
