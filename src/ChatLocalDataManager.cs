/*
 * Keeps each player's chat history in memory, capped per player, and stores it as JSON text files
 * in a folder named after the current role under the persistent data path. LoadChatDatabyPlayer
 * reads a player's file once and marks it in readFlagDic, and after that the in-memory list is
 * served. AddChatDataByPlayer appends and trims, and SaveChatDataByPlayer rewrites the file. The
 * folder path is cached on first use and dropped by Clear, so it follows whichever role is active
 * when it is next needed.
 */
using System.IO;
using System.Collections.Generic;
using LitJson;
using System.Text;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
	public class ChatLocalDataManager
{
		private static ChatLocalDataManager sInstance;

		private Dictionary<string , List<ChatItemContent>> playerChatData;

		private Dictionary<string , bool> readFlagDic;

    /// <summary>
    /// Cap on stored messages per player; AddChatDataByPlayer trims the oldest entries so a list
    /// holds at most this many after an add.
    /// </summary>
    public int mPlayerMsgCount = 50;

		private string mSaveChatDataPath ;

		public ChatLocalDataManager ()
		{
				playerChatData = new Dictionary<string, List<ChatItemContent>> ();
				readFlagDic = new Dictionary<string, bool> ();
		}

		public static ChatLocalDataManager Instance
		{
				get
				{
						if (sInstance == null)
						{
								sInstance = new ChatLocalDataManager ();
						}
						return sInstance;
				}
		}

		/// <summary>
		/// 清理所有数据
		/// </summary>
		public void Clear(){
				playerChatData.Clear ();
				readFlagDic.Clear ();
				mSaveChatDataPath = null;
		}

		public void AddChatDataByPlayer(string playerName , ChatItemContent content){
				if (!playerChatData.ContainsKey (playerName)) {
						playerChatData [playerName] = new List<ChatItemContent>();
				}
        // With the default 50, a list of 52 drops its 3 oldest entries so it holds 49 before the
        // add, leaving 50 after it.
        int num = playerChatData[playerName].Count - mPlayerMsgCount;
        if (num >= 0)
        {
            for (int i = 0; i <= num; i++)
            {
                playerChatData[playerName].RemoveAt(0);
            }
        }
				playerChatData[playerName].Add(content);
		}

		public void ClearChatDataByPlayer(string playerName){
				if (playerChatData.ContainsKey (playerName)) {
						playerChatData[playerName].Clear();
				}
		}

		/// <summary>
		/// 每次进入游戏时保存游戏一次
		/// 防止游戏异常退出 导致数据未能保存
		/// </summary>
		/// <param name="playerName">Player name.</param>
		public void SaveChatDataByPlayer(string playerName){
				// Nothing is written for an unknown player or an empty list, so any existing file
				// is left as it is in that case.
				if (playerChatData.ContainsKey (playerName) && playerChatData [playerName].Count > 0) {
						string jsonStr = ObjectToJson (playerChatData [playerName]);
						// The path is <save folder>/<playerName>.txt, the same one that
						// LoadChatDatabyPlayer and DeleteChatMessage use.
						string path = GameTools.StringBuilder (GetSavePath (), "/", playerName, ".txt");
						if (File.Exists (path)) {
								File.Delete (path);
						}
						StreamWriter writer = File.CreateText (path);
						writer.Write (jsonStr.ToCharArray ());
						writer.Close ();
				}
		}
		/// <summary>
		/// 删除指定玩家的聊天信息
		/// </summary>
		/// <param name="playerName">Player name.</param>
		public void DeleteChatMessage(string playerName){
				if (playerChatData.ContainsKey (playerName)) {
						string path = GameTools.StringBuilder (GetSavePath (), "/", playerName, ".txt");
						if (File.Exists (path)) {
								File.Delete (path);
						}
						readFlagDic.Remove (playerName);
						playerChatData.Remove (playerName);
				}
		}

		/// <summary>
		/// Deletes the chat message.
		/// 删除聊天消息
		/// </summary>
		public void DeleteAllChatMessage(string playerName){
				// Uses the folder named by the playerName argument rather than the cached role
				// folder, and deletes files only for players currently held in memory; files that
				// were never loaded stay on disk.
				foreach (KeyValuePair<string, List<ChatItemContent>> kv in playerChatData) {
						string path = GameTools.StringBuilder (GetSavePath(playerName), "/", kv.Key, ".txt");
						if (File.Exists (path)) {
								File.Delete (path);
						}
				}
				readFlagDic.Clear ();
				playerChatData.Clear ();
		}

		/// <summary>
		/// 指定玩家的历史数据是否已经从本地读取
		/// </summary>
		public bool LoadedByPlayer(string playerName){
				if (readFlagDic.ContainsKey (playerName)) {
					return readFlagDic[playerName];
				} else {
					return false;				
				}
		}

		/// <summary>
		/// 承载所有聊天消息
		/// </summary>
		/// <returns>The chat data.</returns>
		public List<ChatItemContent> LoadChatDatabyPlayer( string playerName){
				// Once a player's file has been read, the in-memory list is returned directly,
				// including any messages added since.
				if (readFlagDic.ContainsKey (playerName) && readFlagDic [playerName]) {
						return playerChatData [playerName];
				}
				var path = GameTools.StringBuilder (GetSavePath (), "/", playerName, ".txt");
				if (File.Exists (path)) {
						StreamReader readFile = File.OpenText(path);
						try {
								// Loading replaces any list already in memory for this player, so
								// messages added before the first load give way to the file's
								// contents.
								playerChatData [playerName] = JsonToObject (readFile.ReadToEnd ());
						} finally {
								readFile.Close ();
						}
						// The flag is set only when a file existed; without one, later calls check
						// the disk again.
						readFlagDic [playerName] = true;
				}
				if (playerChatData.ContainsKey(playerName))
				{
						return playerChatData [playerName];
				}
		// Null when there is neither a file nor any message added in memory.
		return null;
		}


		private string ObjectToJson(List<ChatItemContent> content){
				string json;
				json = LitJson.JsonMapper.ToJson (content);
				return json;
		}

		private string GetSavePath(){
				if (string.IsNullOrEmpty (mSaveChatDataPath)) {
						// Built from the current role's name, so the role object must exist by the
						// first call after construction or Clear.
						mSaveChatDataPath = GameTools.StringBuilder (UnityEngine.Application.persistentDataPath, "/", UnitObjectManager.Instance.mRoleObject.Name);
						if (!File.Exists (mSaveChatDataPath)) {
								Directory.CreateDirectory (mSaveChatDataPath);
						}
						return mSaveChatDataPath;
				} else {
						return mSaveChatDataPath;
				}
		}
		
		private string GetSavePath(string playerName){
				return GameTools.StringBuilder (UnityEngine.Application.persistentDataPath, "/", playerName);
		}

		private List<ChatItemContent> JsonToObject(string str){
				List<ChatItemContent> list;
				list = LitJson.JsonMapper.ToObject<List<ChatItemContent>> (str);
				return list;
		}

}
