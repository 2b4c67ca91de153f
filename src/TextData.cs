using System.Collections.Generic;
using System.Text;
using TinyBinaryXml;
using UnityEngine;
using XLua;

/// <summary>
/// The game's text tables, loaded with the base configs at login: UI text, character and NPC
/// names, the texts the C# side shows, system messages and error codes, quest and story text,
/// and the talk bubbles. Each table maps an ID to its Text; an unknown ID is shown as itself.
/// The ByLua lookups are the same lookups, for the Lua side.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class TextData : IConfigData
{
    static Dictionary<string, string> mTextDic = new Dictionary<string, string>();
    static Dictionary<string, string> mCharacterTextDic = new Dictionary<string, string>();
    static Dictionary<string, string> mCharacterColorDic = new Dictionary<string, string>();
    static Dictionary<string, string> mCSharpTextDic = new Dictionary<string, string>();
    static Dictionary<string, string> mSystemTextDic = new Dictionary<string, string>();
    static Dictionary<string, string> mQuestTextDic = new Dictionary<string, string>();
    static Dictionary<long, TalkContentData> mTalkContentDic = new Dictionary<long, TalkContentData>();

    public override void Init()
    {
        LoadTable("text", mTextDic, null);
        LoadTable("character_text", mCharacterTextDic, mCharacterColorDic);
        LoadTable("csharp_text", mCSharpTextDic, null);
        LoadTable("system_text", mSystemTextDic, null);
        LoadTable("quest_text", mQuestTextDic, null);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "talk_content"), LoadTalkContentComplete, null, ".bytes", false);
    }

    /// <summary>
    /// A table "name" holds rows names/name with ID and Text (and, for the character table, an
    /// optional Color such as "FF0000"). A repeated ID keeps the last row.
    /// </summary>
    static void LoadTable(string name, Dictionary<string, string> dic, Dictionary<string, string> colorDic)
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, name), delegate (Object o, object obj)
        {
            TextAsset text = o as TextAsset;
            if (text == null)
                return;
            dic.Clear();
            if (colorDic != null)
                colorDic.Clear();
            TbXmlNode root = TbXml.Load(text.bytes).docNode;
            List<TbXmlNode> nodes = root.GetNodes(GameTools.StringBuilder(name, "s/", name));
            for (int i = 0; i < nodes.Count; i++)
            {
                string id = nodes[i].GetStringValue("ID", string.Empty);
                dic[id] = nodes[i].GetStringValue("Text", string.Empty);
                if (colorDic != null)
                {
                    string color = nodes[i].GetStringValue("Color", string.Empty);
                    if (!string.IsNullOrEmpty(color))
                        colorDic[id] = color;
                }
            }
        }, null, ".bytes", false);
    }

    /// <summary>
    /// Rows talk_contents/talk_content with ID, LastTime, SystemHint and Content, a ';' list of
    /// text IDs that become the entries 1..n one of which a bubble shows at random.
    /// </summary>
    static void LoadTalkContentComplete(Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
            return;
        mTalkContentDic.Clear();
        TbXmlNode root = TbXml.Load(text.bytes).docNode;
        List<TbXmlNode> nodes = root.GetNodes("talk_contents/talk_content");
        for (int i = 0; i < nodes.Count; i++)
        {
            TalkContentData data = new TalkContentData();
            data.ID = nodes[i].GetLongValue("ID", 0);
            data.LastTime = nodes[i].GetFloatValue("LastTime", 0f);
            data.SystemHint = nodes[i].GetStringValue("SystemHint", string.Empty);
            List<string> contents = StringParseUntil.ParseStr2List(nodes[i].GetStringValue("Content", string.Empty), ';');
            for (int j = 0; j < contents.Count; j++)
            {
                TalkContentItemData item = new TalkContentItemData();
                item.ID = j + 1;
                item.Content = contents[j];
                data.TalkContentItemDataList[item.ID] = item;
            }
            mTalkContentDic[data.ID] = data;
        }
    }

    static string Find(Dictionary<string, string> dic, string id)
    {
        string value;
        if (id != null && dic.TryGetValue(id, out value))
            return value;
        return id;
    }

    public static string GetText(string id)
    {
        return Find(mTextDic, id);
    }

    public static string GetCharacterText(string id)
    {
        return Find(mCharacterTextDic, id);
    }

    /// <summary>
    /// The character text wrapped in its colour tag when its row has a Color.
    /// </summary>
    public static string GetCharacterTextUseColor(string id)
    {
        string text = GetCharacterText(id);
        string color;
        if (id != null && mCharacterColorDic.TryGetValue(id, out color))
            return GameTools.StringBuilder("<color=#", color, ">", text, "</color>");
        return text;
    }

    public static string GetCSharpText(string id)
    {
        return Find(mCSharpTextDic, id);
    }

    public static string GetSystemText(string id)
    {
        return Find(mSystemTextDic, id);
    }

    public static string GetQuestText(string id)
    {
        return Find(mQuestTextDic, id);
    }

    public static string GetTextByLua(string id)
    {
        return GetText(id);
    }

    public static string GetSystemByLua(string id)
    {
        return GetSystemText(id);
    }

    public static string GetQuestByLua(string id)
    {
        return GetQuestText(id);
    }

    /// <summary>
    /// Null when the id has no row.
    /// </summary>
    public static TalkContentData GetTalkContentData(long id)
    {
        TalkContentData data;
        if (mTalkContentDic.TryGetValue(id, out data))
            return data;
        return null;
    }

    /// <summary>
    /// Turns the table's printf-style holes ("%s", "%d") into string.Format holes {0}, {1}, ...
    /// in order, so the text can be passed to string.Format.
    /// </summary>
    public static string HandleStringFormat(string str)
    {
        if (string.IsNullOrEmpty(str))
            return str;
        StringBuilder sb = new StringBuilder(str.Length + 8);
        int hole = 0;
        for (int i = 0; i < str.Length; i++)
        {
            if (str[i] == '%' && i + 1 < str.Length && (str[i + 1] == 's' || str[i + 1] == 'd'))
            {
                sb.Append('{').Append(hole++).Append('}');
                i++;
            }
            else
            {
                sb.Append(str[i]);
            }
        }
        return sb.ToString();
    }
}
