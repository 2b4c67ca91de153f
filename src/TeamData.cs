/*
 * Loads team-target config rows into three static lookups: by main type, by row id, and a
 * first-seen list of main types. LoadConfigComplete clears and fills all three together.
 * LoadFollowComplete separately fills a per-scene list of spheres in which following is refused,
 * and CanTeamFollow tests a position against them. The query methods read these static collections
 * directly, so they find nothing until the matching load has completed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;


[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class TeamData : IConfigData
{
    /// <summary>
    /// Keyed by maintype; each list keeps its rows in file order.
    /// </summary>
    public static Dictionary<int, List<TeamItem>> mConfigDic = new Dictionary<int, List<TeamItem>>();
    /// <summary>
    /// Holds each maintype once, in the order it first appears in the file.
    /// </summary>
    public static List<int> mTypes = new List<int>();
    /// <summary>
    /// Keyed by row id. A repeated id keeps only the last row here, while both rows stay in
    /// mConfigDic.
    /// </summary>
    public static Dictionary<long, TeamItem> mAllConfigDic = new Dictionary<long, TeamItem>();
    public static Dictionary<int, List<TeamFollow>> mFollowDic = new Dictionary<int, List<TeamFollow>>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "team", LoadConfigComplete, obj: null, extension: ".bytes", is_meta: false);
    }

    static void LoadConfigComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        if (textAsset == null)
            return;

        // mFollowDic is not cleared here, because it is filled by its own callback.
        mConfigDic.Clear();
        mTypes.Clear();
        mAllConfigDic.Clear();

        var doc = TbXml.Load(textAsset.bytes);

        var docNode = doc.docNode;

        var teamItemNodes = docNode.GetNodes("teams/team");

        foreach (var teamItemNode in teamItemNodes)
        {
            var key = teamItemNode.GetLongValue("id", 0);

            TeamItem item = new TeamItem();

            item.id = key;
            item.maintype = teamItemNode.GetIntValue("maintype", 0);
            item.maindesc = teamItemNode.GetStringValue("maindesc", string.Empty);
            item.type = teamItemNode.GetIntValue("type", 0);
            item.desc = teamItemNode.GetStringValue("desc", string.Empty);
            item.minmember = teamItemNode.GetIntValue("minmember", 0);
            item.maxmember = teamItemNode.GetIntValue("maxmember", 0);
            item.minlevel = teamItemNode.GetIntValue("minlevel", 0);
            item.maxlevel = teamItemNode.GetIntValue("maxlevel", 0);
            item.targetid = (long)teamItemNode.GetLongValue("targetid", 0);
            item.ActID = teamItemNode.GetIntValue("ActID", 0);
            item.NpcId =(long) teamItemNode.GetLongValue("NpcId", 0);
            item.Pos = StringParseUntil.ParseStr2Vec3(teamItemNode.GetStringValue("Pos", string.Empty));    
            item.SceneId = teamItemNode.GetIntValue("SceneId", 0);
            item.partnerid = teamItemNode.GetLongValue("PartnerChallenge", 0);
            // The first row of a maintype creates its list and records the type, which keeps
            // mTypes free of duplicates.
            if (!mConfigDic.ContainsKey(item.maintype))
            {
                mConfigDic[item.maintype] = new List<TeamItem>();
                mTypes.Add(item.maintype);
            }

            mAllConfigDic[key] = item;

            mConfigDic[item.maintype].Add(item);
        }

    }

    /// <summary>
    /// Each node gives a scene id, an "x,y,z" position and a radius; the resulting areas are
    /// grouped by scene.
    /// </summary>
    static void LoadFollowComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        if (textAsset == null)
            return;

        mFollowDic.Clear();
        var doc = TbXml.Load(textAsset.bytes);
        var docNode = doc.docNode;
        var followAreaNodes = docNode.GetNodes("un_follow_areas/un_follow_area");

        TeamFollow tf;

        foreach (var followAreaNode in followAreaNodes)
        {
            tf = new TeamFollow();
            tf.sceneId = (int)followAreaNode.GetIntValue("scene", 0);
            var posStr = followAreaNode.GetStringValue("position", string.Empty);
            var posStrs = posStr.Split(',');
            // A position without exactly three comma-separated parts returns from the method. That
            // node and all later ones are left out, while areas added earlier stay.
            if (posStrs.Length != 3)
                return;
            tf.posX = GameTools.FloatParse(posStrs[0]);
            tf.posY = GameTools.FloatParse(posStrs[1]);
            tf.posZ = GameTools.FloatParse(posStrs[2]);
            tf.radius = (float)followAreaNode.GetFloatValue("radius", 0);
            if (mFollowDic.ContainsKey(tf.sceneId))
            {
                mFollowDic[tf.sceneId].Add(tf);
            }
            else
            {
                var list = new List<TeamFollow>();
                list.Add(tf);
                mFollowDic.Add(tf.sceneId, list);
            }

        }
    }

    public static List<TeamItem> GetItem(int id)
    {
        if (mConfigDic.ContainsKey(id))
        {
            return mConfigDic[id];
        }
        return null;
    }
    public static TeamItem GetItemById(long id)
    {
        if (mAllConfigDic.ContainsKey(id))
        {
            return mAllConfigDic[id];
        }
        return null;
    }

    /// <summary>
    /// Scans every row and returns the first one, in dictionary enumeration order, whose targetid
    /// matches; returns null if none does.
    /// </summary>
    public static TeamItem GetItemByTargetId(long id)
    {
        foreach (KeyValuePair<long, TeamItem> kv in mAllConfigDic)
        {
            if (kv.Value.targetid == id)
                return kv.Value;
        }
        return null;
    }

    /// <summary>
    /// Returns the live list, so a caller that changes it changes the stored types.
    /// </summary>
    public static List<int> GetTypes()
    {
        return mTypes;
    }

    /// <summary>
    /// A scene with no areas always allows following; otherwise following is refused when the point
    /// lies strictly inside any sphere. For example, an area at (0,0,0) with radius 5 and the point
    /// (3,4,0) give distance 5. Since 5 is not less than 5, following is allowed.
    /// </summary>
    public static bool CanTeamFollow(int scene_id, float pos_x, float pos_y, float pos_z)
    {
        if (!mFollowDic.ContainsKey(scene_id))
        {
            return true;
        }
        for (int i = 0; i < mFollowDic[scene_id].Count; i++)
        {
            var item = mFollowDic[scene_id][i];
            float dis_x = pos_x - item.posX;
            float dis_y = pos_y - item.posY;
            float dis_z = pos_z - item.posZ;
            float distance = Mathf.Sqrt(dis_x * dis_x + dis_y * dis_y + dis_z * dis_z);
            if (distance < item.radius)
            {
                return false;
            }
        }
        return true;
    }
}

[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class TeamItem
{
    public long id;
    public int maintype;
    public string maindesc;
    public int type;
    public string desc;
    public int minmember;
    public int maxmember;
    public int minlevel;
    public int maxlevel;

    public long targetid;

    /// <summary>
    /// Not set by the loader, so it starts false.
    /// </summary>
    public bool select;
    public int ActID;//行为编号
    public string ext;
    public long NpcId;
    public UnityEngine.Vector3 Pos;
    public int SceneId;
    public long partnerid;
    public TeamItem()
    {
        ext = string.Empty;
    }

    /// <summary>
    /// Builds a new item from only the fields listed below; every other field keeps the constructor
    /// default, with ext set to empty.
    /// </summary>
    public static TeamItem Clone(TeamItem src)
    {
        var ti = new TeamItem()
        {
            id = src.id,
            desc = src.desc,
            maindesc = src.maindesc,
            maintype = src.maintype,
            maxlevel = src.maxlevel,
            maxmember = src.maxmember,
            targetid = src.targetid,
            NpcId = src.NpcId,
            Pos = src.Pos,
            SceneId = src.SceneId
        };

        return ti;
    }
}
