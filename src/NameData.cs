/*
 * Builds random player names from per-sex first-name and second-name parts and checks names
 * against a list of banned strings. Init requests two assets. LoadRandomNameComplete fills the
 * name-part lists, and LoadFliterRandomNameComplete fills mFliterNameData. GetRandomName joins one
 * random part from each list and picks again when the result exactly equals a banned entry.
 * CanGetName rejects any name that contains a banned entry anywhere.
 */
using System.Collections.Generic;
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class NameData : IConfigData
{
    /// <summary>
    /// Keyed by the Sex attribute; each row adds one key to this dictionary and the same key to
    /// mSecondNameData.
    /// </summary>
    public static Dictionary<int, List<string>> mFirstNameData = new Dictionary<int, List<string>>();
    public static Dictionary<int, List<string>> mSecondNameData = new Dictionary<int, List<string>>();
    public static List<string> mFliterNameData = new List<string>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "randomname"), LoadRandomNameComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "noname"), LoadFliterRandomNameComplete, null, ".bytes", false);
    }

    void LoadRandomNameComplete(Object o, object obj)
    {
        TextAsset txt = o as TextAsset;
        if (txt == null)
            return;

        mFirstNameData.Clear();
        mSecondNameData.Clear();

        TinyBinaryXml.TbXmlNode xmlNodeRoot = TinyBinaryXml.TbXml.Load(txt.bytes).docNode;
        var xmlNodeData = xmlNodeRoot.GetNodes("randomnames/randomname");
        foreach (var xmlNode in xmlNodeData)
        {
            int sex = xmlNode.GetIntValue("Sex", 0);
            List<string> firstNameList = new List<string>();
            List<string> secondNameList = new List<string>();
            string firstName = xmlNode.GetStringValue("FirstName", string.Empty);
            // Split on commas keeps empty parts, so "a,,b" yields three entries, one of them
            // empty.
            var firstNameArray = firstName.Split(',');
            for (int i = 0; i < firstNameArray.Length; i++)
            {
                firstNameList.Add(firstNameArray[i]);
            }
            string secondName = xmlNode.GetStringValue("SecondName", string.Empty);
            var secondNameArray = secondName.Split(',');
            for (int i = 0; i < secondNameArray.Length; i++)
            {
                secondNameList.Add(secondNameArray[i]);
            }

            // Dictionary.Add throws if a Sex value repeats, so each sex must appear in only one
            // row; the Clear calls above let a reload start from empty dictionaries.
            mFirstNameData.Add(sex, firstNameList);
            mSecondNameData.Add(sex, secondNameList);
        }
    }

    static void LoadFliterRandomNameComplete(Object o, object obj)
    {
        TextAsset txt = o as TextAsset;
        if (txt == null)
            return;

        mFliterNameData.Clear();

        TinyBinaryXml.TbXmlNode xmlNodeRoot = TinyBinaryXml.TbXml.Load(txt.bytes).docNode;
        var xmlNodeData = xmlNodeRoot.GetNodes("nonames/noname");
        foreach (var xmlNode in xmlNodeData)
        {
            mFliterNameData.Add(xmlNode.GetStringValue("NoName", string.Empty));
        }
    }

    public static string GetRandomName(int sex)
    {
        string randomName = string.Empty;
        // An empty string is returned when the sex is unknown or either part list has no entries.
        if (!mFirstNameData.ContainsKey(sex) || !mSecondNameData.ContainsKey(sex))
            return randomName;

        List<string> firstNameList = mFirstNameData[sex];
        List<string> secondNameList = mSecondNameData[sex];
        if (firstNameList.Count < 1 || secondNameList.Count < 1)
            return randomName;

        // Random.Range with int arguments excludes the upper bound, so each index falls in 0 to
        // Count-1.
        int firstNameIndex = UnityEngine.Random.Range(0, firstNameList.Count);
        int secondNameIndex = UnityEngine.Random.Range(0, secondNameList.Count);
        randomName = GameTools.StringBuilder(firstNameList[firstNameIndex], secondNameList[secondNameIndex]);
        // If the joined name equals a banned entry, the method recurses to pick a fresh pair; a
        // partial match does not trigger a reroll here.
        foreach (string fliterName in mFliterNameData)
        {
            if (fliterName == randomName)
                return GetRandomName(sex);
        }

        return randomName;
    }

    /// <summary>
    /// Uses substring matching, e.g. a banned entry "ab" rejects "xaby", which GetRandomName would
    /// not reroll.
    /// </summary>
    public static bool CanGetName(string name)
    {
        foreach (string fliterName in mFliterNameData)
        {
            if (name.Contains(fliterName))
                return false;
        }

        return true;
    }
}
