/*
 * Loads the team scene configuration asset and parses each team_scene node into a TeamSceneInfo.
 * The results go into a static dictionary keyed by ID, which the static lookups read. Init only
 * requests the asset. The dictionary fills when the load callback runs, so lookups made before
 * then find nothing. Each successful load rebuilds every entry from scratch.
 */
using UnityEngine;
using System.Collections.Generic;
using TinyBinaryXml;
using XLua;

[Hotfix, LuaCallCSharp]
public class TeamSceneData : IConfigData
{
    public static Dictionary<int, TeamSceneInfo> mTeamSceneDic = new Dictionary<int, TeamSceneInfo>();
    public override void Init()
    {
        
        // Parsing happens in LoadTeamSceneDataComplete when the loader invokes it, not in this
        // method.
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "team_scene", LoadTeamSceneDataComplete, null, ".bytes", false);
    }
    /// <summary>
    /// If the loaded object is not a TextAsset, the previous dictionary contents stay as they are;
    /// otherwise the dictionary is cleared and refilled from the asset's bytes.
    /// </summary>
    void LoadTeamSceneDataComplete(Object o, object obj)
    {
        var data = o as TextAsset;
        if (data == null)
            return;
        mTeamSceneDic.Clear();

        var xml = TbXml.Load(data.bytes).docNode;
        var tbList = xml.GetNodes("team_scenes/team_scene");
        foreach (var node in tbList)
        {
            TeamSceneInfo teamSceneInfo = new TeamSceneInfo();
            teamSceneInfo.ID = node.GetIntValue("ID", 0);
            teamSceneInfo.MissionName = node.GetStringValue("MissionName", string.Empty);
            teamSceneInfo.MissionPicture = node.GetStringValue("MissionPicture", string.Empty);
            teamSceneInfo.SceneID = node.GetIntValue("SceneID", 0);
            teamSceneInfo.Time = node.GetIntValue("Time", 0);
            teamSceneInfo.LeaveTime = node.GetIntValue("LeaveTime", 0);
            teamSceneInfo.DoingTaskLimit = node.GetIntValue("DoingTaskLimit", 0);
            teamSceneInfo.scene = node.GetIntValue("scene", 0);

            // The location string holds two numbers that become the ground-plane X and Z with
            // height 0, so a parsed (3, 5) is stored as (3, 0, 5).
            Vector2 pos = StringParseUntil.ParseStr2Vec2(node.GetStringValue("location", string.Empty));
            teamSceneInfo.location = new Vector3(pos.x, 0, pos.y);
            teamSceneInfo.FuncNpcID = node.GetLongValue("FuncNpcID", 0);
            teamSceneInfo.TeamSceneType = node.GetIntValue("TeamSceneType", 0);
            List<Vector3> vc = new List<Vector3>();
            string path=node.GetStringValue("AutoPath", string.Empty);
            // Split keeps empty segments, so an empty AutoPath still yields one element and a
            // trailing semicolon adds an empty last element; each element is passed to the parser,
            // and "a;b" gives two points.
            string[] paths=path.Split(';');
            for (int i = 0; i < paths.Length; i++)
            {
                vc.Add(StringParseUntil.ParseStr2Vec3(paths[i]));
            }
            teamSceneInfo.Path =vc;
            // Dictionary.Add throws on a repeated ID, which stops the remaining nodes from being
            // added.
            mTeamSceneDic.Add(teamSceneInfo.ID, teamSceneInfo);
        }
    }

    /// <summary>
    /// Returns null when no entry with this ID has been loaded.
    /// </summary>
    public static TeamSceneInfo GetInfoByID(int ID)
    {
        TeamSceneInfo teamSceneInfo = null;
        mTeamSceneDic.TryGetValue(ID, out teamSceneInfo);
        return teamSceneInfo;
    }

	/// <summary>
	/// NPCID
	/// </summary>
	public static TeamSceneInfo GetInfoByNpcID(long NPCID)
	{
		// The scan never stops early, so when several entries share a FuncNpcID the last one in
		// enumeration order is returned, or null if none match; the task and scene lookups below
		// behave the same way.
		var it = mTeamSceneDic.GetEnumerator();
		TeamSceneInfo info = null;
		while (it.MoveNext())
		{
			if (it.Current.Value.FuncNpcID == NPCID)
			{
				info = it.Current.Value;
			}
		}

		return info;
	}

	public static TeamSceneInfo GetInfoByTaskID(int TaskID)
	{
		var it = mTeamSceneDic.GetEnumerator();
		TeamSceneInfo info = null;
		while (it.MoveNext())
		{
			if (it.Current.Value.DoingTaskLimit == TaskID)
			{
				info = it.Current.Value;
			}
		}

		return info;
	}

	public static TeamSceneInfo GetInfoBySceneID(int SceneID)
	{
		var it = mTeamSceneDic.GetEnumerator();
		TeamSceneInfo info = null;
		while (it.MoveNext())
		{
			if (it.Current.Value.SceneID == SceneID)
			{
				info = it.Current.Value;
			}
		}

		return info;
	}
}

#region Data
/// <summary>
/// One row of the team scene table, with location on the ground plane and Path holding one point
/// per AutoPath segment.
/// </summary>
[Hotfix, LuaCallCSharp]
public class TeamSceneInfo
{
    public int ID;//ID
    public string MissionName;//	活动名称
    public string MissionPicture;//		活动展示图
    public int SceneID;//			活动场景
    public int Time;//				活动时间
    public int LeaveTime;//		离开时间
    public int DoingTaskLimit;//   正在做任务限制
    public long scene;
    public Vector3 location;
    public long FuncNpcID;
    public int TeamSceneType;
    public List<Vector3> Path;
}
#endregion
