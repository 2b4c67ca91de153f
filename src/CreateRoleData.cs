/*
 * Holds the character-creation table in a static dictionary keyed by the create_role value. Init
 * asks the resource manager for the create_role asset. The load callback sets the loaded flag,
 * then fills mConfigDic from each create_role node. GetItemByID and GetPlayerHeadIcon read that
 * dictionary and return null or an empty string when a key is absent.
 */
using System.Collections.Generic;
using XLua;
using TinyBinaryXml;

[Hotfix]
[LuaCallCSharp]
public class CreateRoleData
{
    private static bool createRoleDataLoaded = false;
	public static void Init()
	{
		// Once a TextAsset has arrived, this flag blocks any further request; before that, each
		// call issues a new request.
		if (createRoleDataLoaded)
			return;
		
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "create_role"), LoadConfigComplete, null, ".bytes");
	}

	public static bool DataLoaded()
	{
		return createRoleDataLoaded;
	}

	private static void LoadConfigComplete(UnityEngine.Object o,object obj)
	{
		UnityEngine.TextAsset mTextAsset = o as UnityEngine.TextAsset;
		if (mTextAsset == null)
			return;

        // The flag is set only when a TextAsset arrives, so a failed load leaves Init free to
        // retry. It is set before parsing, not after.
        createRoleDataLoaded = true;
        mConfigDic.Clear();
		var xmlDoc = TbXml.Load(mTextAsset.bytes);
		var docNode = xmlDoc.docNode;			
		var nodes = docNode.GetNodes("create_roles/create_role");
		foreach (var node in nodes)
		{
			int key = node.GetIntValue ("create_role", 0);
			CreateRoleItem cfg = new CreateRoleItem();
            cfg.create_role = key;
			cfg.Resource = node.GetStringValue ("Resource", "");
			cfg.Name = node.GetStringValue ("Name", "");
			cfg.Model = node.GetStringValue ("Model", "");
			cfg.HeadIcon = node.GetStringValue ("HeadIcon", "");
			cfg.CreateLabel = node.GetStringValue ("CreateLabel", "");
			cfg.Photo = node.GetStringValue ("Photo", "");
			cfg.Text1 = node.GetStringValue ("Text1", "");
			cfg.Text2 = node.GetStringValue ("Text2", "");
			cfg.Video1 = node.GetStringValue ("Video1", "");
			cfg.Video2 = node.GetStringValue ("Video2", "");
			cfg.Difficulty1 = GameTools.IntParse(node.GetStringValue ("Difficulty1", ""));
			cfg.Difficulty2 = GameTools.IntParse(node.GetStringValue ("Difficulty2", ""));
			cfg.Bias1 = node.GetStringValue ("Bias1", "");
			cfg.Bias2 = node.GetStringValue ("Bias2", "");
			// Indexer assignment means a repeated create_role keeps the last row rather than
			// throwing.
			mConfigDic [key] = cfg;
		}
	}
    public static Dictionary<int, CreateRoleItem> mConfigDic = new Dictionary<int, CreateRoleItem>();

    public static CreateRoleItem GetItemByID(int ID)
	{
		if (mConfigDic.ContainsKey (ID))
			return mConfigDic [ID];
        return null;
	}

	public static string GetPlayerHeadIcon(int job,int sex)
	{
		// The template key is built from job and sex through GameTools and parsed to an int. It is
		// then looked up like any other create_role key, and an absent key yields "".
		int templateID = GameTools.IntParse(GameTools.StringBuilder (job, sex));
		CreateRoleItem cfg = GetItemByID (templateID);
		if (cfg != null)
			return cfg.HeadIcon;
		return "";
	}
}

[Hotfix]
[LuaCallCSharp]
public class CreateRoleItem
{
    public int create_role;
	public string Resource;		//出生场景加载资源文件
	public string Name;			//阵营名称
	public string Model;		//阵营模型
	public string HeadIcon;		//头像
	public string CreateLabel;	//创角页面显示标签
	public string Photo;		//创角页面图像
	public string Text1;		//描述1
	public string Text2;		//描述2
	public string Video1;		//视频1
	public string Video2;		//视频2
	public int Difficulty1;		//操作难度1
	public int Difficulty2;		//操作难度2
	public string Bias1;		//偏向1
	public string Bias2;		//偏向2
}
