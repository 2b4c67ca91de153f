/*
 * Fetches a server list over HTTP, maps the JSON into ServerList and passes it to the caller's
 * callback. Both Pull methods build a URL and start the LoadInfo coroutine. LoadInfo calls back
 * with the parsed list, or with null on a network, HTTP, status or parse failure. ServerList.Parse
 * then adds synthetic districts and server copies for recommended servers and for servers where
 * the player holds a higher role level.
 */
using System.Collections;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;
using XLua;
using System.Collections.Generic;
using System.Text;

[LuaCallCSharp]
[Hotfix]
public class ServerStatusManager : MonoBehaviour
{
	private static ServerStatusManager _Instance = null;

	public static ServerStatusManager Instance
	{
		get
		{
			return _Instance;
		}
	}

	void Awake()
	{
		// Each Awake overwrites the static, so the most recently awoken instance is the one
		// returned.
		_Instance = this;
	}

	/// <summary>
	/// args is handed back unchanged so callers can match a result to its request; result is null
	/// on failure.
	/// </summary>
	public delegate void complete(object args, ServerList result);

	public void PullServerStatus(string url, int gameid, string seckey, complete cb, object args = null)
	{
		// The parts are joined as url + gameid + "/" + seckey with no separator before gameid, so
		// url must supply its own trailing slash.
		string urltmp = GameTools.StringBuilder(url, gameid, "/" , seckey);

		StartCoroutine(LoadInfo(urltmp, cb, args));
	}

	public void PullServerStatusWithAccount(string url, int gameid, string seckey,string account, complete cb, object args = null)
	{
		// Adds account, GlobalData.StateServerGroup and a p query value from
		// GameTools.GetTimestamp(300) after the base path.
		string urltmp = GameTools.StringBuilder(url, gameid, "/", seckey,"/",account,"/",GlobalData.StateServerGroup,"?p=", GameTools.GetTimestamp(300));
		StartCoroutine(LoadInfo(urltmp, cb, args));
	}

	IEnumerator LoadInfo(string url, complete cb, object args)
	{
		UnityWebRequest uwr = UnityWebRequest.Get(url);
		// Timeout is in seconds; a request still running after 3 seconds fails as a network error
		// and gets a null callback.
		uwr.timeout = 3;
		yield return uwr.SendWebRequest();

		if (uwr.isNetworkError || uwr.isHttpError)
		{
			cb(args, null);
			LogManager.Instance.Log("server status error:", url);
		}
		else
		{
			if (uwr.responseCode == 200)
			{
				try
				{
					byte[] results = uwr.downloadHandler.data;
					string serverlist = System.Text.Encoding.UTF8.GetString(results);

					ServerList SerStats = JsonMapper.ToObject<ServerList>(serverlist);
					SerStats.Parse();

					// If cb itself throws here, the catch logs the error and calls cb a second
					// time, with null.
					cb(args, SerStats);
				}
				catch(System.Exception e)
				{
					LogManager.Instance.LogError(e.Message);
					cb(args, null);
				}
			}
			else
			{
				cb(args, null);
				LogManager.Instance.Log("server status errorcode:", uwr.responseCode);
			}
		}

		// No branch returns early, so the request is disposed on every path.
		uwr.Dispose();
	}

	[Hotfix, LuaCallCSharp, System.Serializable]
	public class District
	{
		public int DistrictId;
		public string DistrictName;
	}
	[Hotfix, LuaCallCSharp, System.Serializable]
	public class Server
	{
		public int DistrictId;
		public int ServerId;
		public string ServerName;
		public int ServerStatus;
		public int RecommendStatus;
		public int ServerPlayers;
		public int ServerMaxPlayers;
		public string ServerIp;
		public int ServerPort;
		public int RoleLevel;
	}
	[Hotfix, LuaCallCSharp, System.Serializable]
	public class UserServerInfo
	{
		public int GameId;
		public int DistrictId;
		public int ServerId;
		public string RoleName;
		public int RoleLevel;
	}
	[Hotfix, LuaCallCSharp]
	public class ServerList
	{
		public bool Ok;
		public string Err;
		public District [] Districts;
		public Server [] Servers;
		public UserServerInfo [] MyServers;

		public void Parse()
		{
			// Without districts or servers the list stays unchanged, and the my-servers step is
			// skipped too.
			if(Districts == null || Districts.Length == 0 || Servers == null || Servers.Length == 0)
			{
				return;
			}

			var RecommServerids = new HashSet<Server>();
			for(int i = 0; i < Servers.Length; ++i)
			{
				if(Servers[i].RecommendStatus != 0)
				{
					RecommServerids.Add(Servers[i]);
				}
			}

			// Insert recommended servers
			if(RecommServerids.Count > 0)
			{
				// A district with id 1 is put first and existing districts shift right. Copies of
				// each recommended server with DistrictId 1 are appended after the originals. With
				// 3 districts, 10 servers and 2 recommended, the result is 4 districts and 12
				// servers.
				District [] newdists = new District [ Districts.Length + 1];
				District dist = new District();
				dist.DistrictId = 1;
				dist.DistrictName = "推荐服务器";
				newdists[0] = dist;
				Districts.CopyTo(newdists, 1);
				Districts = newdists;

				Server [] newservers = new Server [Servers.Length + RecommServerids.Count];
				Servers.CopyTo(newservers, 0);
				int startIndex = Servers.Length;
				// HashSet enumeration order is not guaranteed, so the appended copies need not
				// follow their order in Servers.
				foreach (var recomserval in RecommServerids)
				{
					Server server = new Server();
					server.DistrictId = 1; // 1 represents recommended servers
					server.ServerId = recomserval.ServerId;
					server.ServerName = recomserval.ServerName;
					server.ServerStatus = recomserval.ServerStatus;
					server.RecommendStatus = recomserval.RecommendStatus;
					server.ServerPlayers = recomserval.ServerPlayers;
					server.ServerMaxPlayers = recomserval.ServerMaxPlayers;
					server.ServerIp = recomserval.ServerIp;
					server.ServerPort = recomserval.ServerPort;
					server.RoleLevel = recomserval.RoleLevel;
					newservers[startIndex++] = server;
				}
				Servers = newservers;
			}

			if(MyServers == null || MyServers.Length == 0)
			{
				return;
			}

			// Insert my servers
			var myservids = new HashSet<Server>();
			for(int i = 0; i < MyServers.Length; ++i)
			{
				for(int j = 0; j < Servers.Length; ++j)
				{
					// For each owned entry, the first server with the same district and id and a
					// lower RoleLevel gets the higher level and is collected. An entry whose level
					// is equal or lower matches nothing and adds no copy.
					if(MyServers[i].DistrictId == Servers[j].DistrictId &&
					   MyServers[i].ServerId == Servers[j].ServerId &&
					   MyServers[i].RoleLevel > Servers[j].RoleLevel)
					{
						Servers[j].RoleLevel = MyServers[i].RoleLevel;
						if(!myservids.Contains(Servers[j]))
						{
							myservids.Add(Servers[j]);
						}
						break;
					}
				}
			}
			
			if(myservids.Count > 0)
			{
				// The district with id 0 is put in front of the recommended one, so it ends up
				// first. Its copies carry the raised RoleLevel.
				District [] newdists = new District [ Districts.Length + 1];
				District dist = new District();
				dist.DistrictId = 0; // 0 represents my servers
				dist.DistrictName = "我的服务器";
				newdists[0] = dist;
				Districts.CopyTo(newdists, 1);
				Districts = newdists;

				Server [] newservers = new Server [Servers.Length + myservids.Count];
				Servers.CopyTo(newservers, 0);
				int startIndex = Servers.Length;
				foreach (var myserval in myservids)
				{
					Server server = new Server();
					server.DistrictId = 0; // 0 represents my servers
					server.ServerId = myserval.ServerId;
					server.ServerName = myserval.ServerName;
					server.ServerStatus = myserval.ServerStatus;
					server.RecommendStatus = myserval.RecommendStatus;
					server.ServerPlayers = myserval.ServerPlayers;
					server.ServerMaxPlayers = myserval.ServerMaxPlayers;
					server.ServerIp = myserval.ServerIp;
					server.ServerPort = myserval.ServerPort;
					server.RoleLevel = myserval.RoleLevel;
					newservers[startIndex++] = server;
				}
				Servers = newservers;
			}
		}
	}
}
