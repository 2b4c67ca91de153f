/*
 * Loads per-job text rows from a binary XML config asset into a static dictionary keyed by each
 * row's ID string. The numbered columns Text1 to Text9 are mapped onto named fields of
 * PlayerTextItem. Init starts the load, the callback clears and refills the dictionary, and
 * GetPlayTextItem reads from it.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;
[Hotfix]
[LuaCallCSharp]
public class PlayerTextData : IConfigData
{
    /// <summary>
    /// Public and static, so other code can read or change entries without going through
    /// GetPlayTextItem.
    /// </summary>
    public static Dictionary<string, PlayerTextItem> mDataDic = new Dictionary<string, PlayerTextItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath,"playertext"), LoadDataComplete, null, ".bytes", false);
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
        List<TbXmlNode> _listInfoNode = rootNode.GetNodes("playertexts/playertext");
        for (int i = 0; i < _listInfoNode.Count; i++)
        {
            var _infoNode = _listInfoNode[i];
            var id = _infoNode.GetStringValue("ID", string.Empty);

            PlayerTextItem info = new PlayerTextItem();
            info.JobId = id;
            // Columns map by position, from Text1 for JobName through Text9 for JobPropPath. Text5
            // fills JobCha and Text6 fills JobStyle, the reverse of their declaration order in
            // PlayerTextItem.
            info.JobName = _infoNode.GetStringValue("Text1", string.Empty);
            info.JobNameE = _infoNode.GetStringValue("Text2", string.Empty);
            info.JobWeapon = _infoNode.GetStringValue("Text3", string.Empty);
            info.JobAdvance = _infoNode.GetStringValue("Text4", string.Empty);
            info.JobCha = _infoNode.GetStringValue("Text5", string.Empty);
            info.JobStyle = _infoNode.GetStringValue("Text6", string.Empty);
            info.JobInfo = _infoNode.GetStringValue("Text7", string.Empty);
            // int.TryParse is used here, so an empty or
            // non-numeric Text8 leaves JobHard at 0 and the load continues.
            int.TryParse(_infoNode.GetStringValue("Text8",string.Empty), out info.JobHard);
            info.JobPropPath = _infoNode.GetStringValue("Text9", string.Empty);

            // A repeated ID overwrites the earlier row, so the last one in the table wins.
            mDataDic[id] = info;
        }
    }

    /// <summary>
    /// Returns null for an ID that isn't loaded.
    /// </summary>
    public static PlayerTextItem GetPlayTextItem(string id)
    {
        PlayerTextItem ret = null;
        if (mDataDic.TryGetValue(id, out ret))
        {
            return ret;
        }

        return null;
    }
}

[Hotfix]
[LuaCallCSharp]
public class PlayerTextItem
{
    public string JobId;
    public string JobName;
    public string JobNameE;
    public string JobWeapon;
    public string JobAdvance;
    public string JobStyle;
    public string JobCha;
    public string JobInfo;
    /// <summary>
    /// The only numeric field of the item, filled with int.TryParse from Text8.
    /// </summary>
    public int JobHard;
    public string JobPropPath;
}
