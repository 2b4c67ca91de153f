/*
 * Loads the player info table from a binary XML config asset into a static dictionary keyed by
 * each row's ID string, and serves lookups from it. Init starts the load, and the callback clears
 * the dictionary and refills it, so lookups made before that find nothing.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;
[Hotfix]
[LuaCallCSharp]
public class PlayerInfoData : IConfigData
{
    /// <summary>
    /// Public and static, so any code can read or modify the loaded rows directly.
    /// </summary>
    public static Dictionary<string, PlayerInfoItem> mDataDic = new Dictionary<string, PlayerInfoItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath,"playerinfo"), LoadDataComplete, null, ".bytes", false);
    }


    static void LoadDataComplete(Object o, object obj)
    {
        var asset = o as TextAsset;
        if (asset == null)
        {
            return;
        }

        mDataDic.Clear();

        TbXmlNode rootNode = TbXml.Load(asset.bytes).docNode;
        List<TbXmlNode> _listInfoNode = rootNode.GetNodes("playerinfos/playerinfo");
        for (int i = 0; i < _listInfoNode.Count; i++)
        {
            var _infoNode = _listInfoNode[i];
            var id = _infoNode.GetStringValue("ID", string.Empty);

            PlayerInfoItem info = new PlayerInfoItem();
            info.JobId = id;
            info.Name = _infoNode.GetStringValue("Name", string.Empty);
            info.Resources = _infoNode.GetStringValue("Resources", string.Empty);
            info.PhotoPath = _infoNode.GetStringValue("Photo", string.Empty);

            // Assignment by indexer means a repeated ID keeps the last row instead of throwing. A
            // row without an ID is stored under an empty string.
            mDataDic[id] = info;
        }
    }

    /// <summary>
    /// Returns null when the ID isn't in the loaded table.
    /// </summary>
    public static PlayerInfoItem GetPlayInfoItem(string id)
    {
        PlayerInfoItem ret = null;
        if (mDataDic.TryGetValue(id, out ret))
        {
            return ret;
        }

        return null;
    }
}

[Hotfix]
[LuaCallCSharp]
public class PlayerInfoItem
{
    public string JobId;
    public string Name;
    public string Resources;
    public string PhotoPath;
} 
