/*
 * Loads three config tables from binary XML assets into static lookups shared by all callers:
 * unlock entries and upcoming-unlock entries keyed by their ID, and function switches keyed by a
 * ushort ID. Init only requests the assets, and each table is filled when its callback runs, so
 * the query methods may see empty data until then. Loading the switch table also registers every
 * listed panel name in mUIPanelLockDic with state 1, meaning open. SetFuncSwitch later writes a
 * new state into a switch and its panels, GetFunctionSwitch reads a panel's state, and
 * CheckCloseWindow destroys a switch's panels when one of them is on screen.
 */
using System.Collections.Generic;
using XLua;
using UnityEngine;
using TinyBinaryXml;
[Hotfix]
[LuaCallCSharp]
public class UnLockData : IConfigData
{
    /// <summary>
    /// Filled by LoadUnLockDataComplete; the level, guide and task lookups scan its values
    /// linearly.
    /// </summary>
    public static Dictionary<int, UnLockItemData> mUnLockDataDic = new Dictionary<int, UnLockItemData>();//不抛弃LockID索引
    public static Dictionary<int, SoonLockItemData> mSoonLockDataDic = new Dictionary<int, SoonLockItemData>();//不抛弃LockID索引

    public static Dictionary<ushort, FuncSwitchData> mFunctionStwitchDic = new Dictionary<ushort, FuncSwitchData>();
    /// <summary>
    /// Panel name to switch state, where 1 means open. Entries are added only when absent and are
    /// not cleared on reload, so a state set by SetFuncSwitch survives a reload of the switch
    /// table.
    /// </summary>
    public static Dictionary<string, byte> mUIPanelLockDic = new Dictionary<string, byte>();

    public override void Init()
    {
        // The three requests are independent; each completion callback clears and refills only its
        // own table.
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "Function_UnLock", LoadUnLockDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "Soon_UnLock", LoadSoonLockDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "function_switch", LoadFunctionSwitchComplete, null, ".bytes");
    }
    private static void LoadUnLockDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        // A missing or non-text asset leaves the previous contents untouched, because Clear comes
        // after this check.
        if (ta == null)
            return;
        mUnLockDataDic.Clear();
        TbXmlDocNode doc = TbXml.Load(ta.bytes).docNode;
        List<TbXmlNode> mNodes = doc.GetNodes("Object/Property");
        foreach (TbXmlNode node in mNodes)
        {
            UnLockItemData item = new UnLockItemData();
            item.id = node.GetIntValue("ID", 0);
            item.functionSwitchId = node.GetIntValue("FunctionSwitchId", 0);
            item.name = node.GetStringValue("Name", string.Empty);
            item.iconName = node.GetStringValue("IconName", string.Empty);
            item.functionName = node.GetStringValue("FunctionName", string.Empty);
            item.lockType = node.GetIntValue("LockType", 0);
            item.level = node.GetIntValue("Level", 0);
            item.guideId = node.GetIntValue("GuideID", 0);
            item.taskId = node.GetIntValue("TaskId", 0);
            item.des = node.GetStringValue("Des", string.Empty);
            item.isPlayMove = node.GetIntValue("IsPlayMove", 0);
            // Inverted flag: a 0 or missing IsPopShow gives true, and any other value, such as 1,
            // gives false.
            item.isPopShow = (node.GetIntValue("IsPopShow", 0) == 0 ? true : false);
            item.btnDirection = node.GetIntValue("BtnDirection", 0);
            item.path = node.GetStringValue("Path", string.Empty);
            // A repeated ID replaces the earlier row, so the last row in the file wins; a row
            // without ID is stored under key 0.
            if (mUnLockDataDic.ContainsKey(item.id))
            {
                mUnLockDataDic[item.id] = item;
            }
            else
            {
                mUnLockDataDic.Add(item.id, item);
            }
        }
    }
    private static void LoadSoonLockDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        if (ta == null)
            return;
        mSoonLockDataDic.Clear();
        TbXmlDocNode doc = TbXml.Load(ta.bytes).docNode;
        List<TbXmlNode> mNodes = doc.GetNodes("Object/Property");
        foreach (TbXmlNode node in mNodes)
        {
            SoonLockItemData item = new SoonLockItemData();
            item.id = node.GetIntValue("ID", 0);
            item.level = node.GetIntValue("Level", 0);
            item.name = node.GetStringValue("Name", string.Empty);
            item.iconName = node.GetStringValue("IconName", string.Empty);
            item.functionName = node.GetStringValue("FunctionName", string.Empty);
            item.des = node.GetStringValue("Des", string.Empty);
            item.detailDes = node.GetStringValue("DetailDes", string.Empty);
            item.imagePath = node.GetStringValue("ImagePath", string.Empty);
            // Same rule as the unlock table: the last row with a given ID wins.
            if (mSoonLockDataDic.ContainsKey(item.id))
            {
                mSoonLockDataDic[item.id] = item;
            }
            else
            {
                mSoonLockDataDic.Add(item.id, item);
            }
        }
    }
   
    /// <summary>
    /// 加载功能开关
    /// </summary>
    /// <param name="o"></param>
    /// <param name="obj"></param>
    private static void LoadFunctionSwitchComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        if (ta == null)
            return;
        mFunctionStwitchDic.Clear();
        TbXmlDocNode doc = TbXml.Load(ta.bytes).docNode;
        List<TbXmlNode> mNodes = doc.GetNodes("function_switchs/function_switch");
        foreach (TbXmlNode node in mNodes)
        {
            // A missing ID reads as 0.
            ushort id = node.GetUShortValue("ID", 0);
            var panel = node.GetStringValue("PanelName", string.Empty);
            FuncSwitchData funcData = new FuncSwitchData();
            funcData.ID = id;
            // Every switch starts open with state 1 until SetFuncSwitch changes it.
            funcData.state = (byte)1;
            if (!string.IsNullOrEmpty(panel))
            {
                // Split keeps empty segments, so "A,,B" stores an empty name; the later panel
                // loops skip empty names.
                var arrPanel=panel.Split(',');
                funcData.panels = new List<string>();
                foreach (var s in arrPanel)
                {
                    funcData.panels.Add(s);
                    //UI关联
                    if (!mUIPanelLockDic.ContainsKey(s))
                        mUIPanelLockDic.Add(s, (byte)1);
                }
            }

            // A duplicate ID replaces the entry, but panels registered from the earlier row stay
            // in mUIPanelLockDic.
            if (mFunctionStwitchDic.ContainsKey(id))
            {
                mFunctionStwitchDic[id] = funcData;
            }
            else
            {
                mFunctionStwitchDic.Add(id, funcData);
            }
        }
    }
    /// <summary>
    /// 根据UI名获取开启功能
    /// </summary>
    /// <param name="uiName"></param>
    /// <returns></returns>
    public static bool GetFunctionSwitch(string uiName)
    {
        // Panels not named by any switch count as open; a listed panel is open only when its state
        // is exactly 1, so 0 and 2 both close it.
        if (mUIPanelLockDic.ContainsKey(uiName))
            return mUIPanelLockDic[uiName] == 1;
        return true;
    }

    /// <summary>
    /// 判断并关闭相关连UI界面
    /// </summary>
    /// <param name="switchID"></param>
    public static void CheckCloseWindow(byte switchID)
    {
        // switchID is a byte widened to the ushort key, so only switches with IDs 0 to 255 can be
        // reached here.
        if (mFunctionStwitchDic.ContainsKey(switchID))
        {
            var funcData = mFunctionStwitchDic[switchID];
            bool flag = false;
            if (funcData.panels != null)
            {
                foreach (var s in funcData.panels)
                {
                    // Looks for at least one panel of this switch that is currently shown; if none
                    // is, nothing is closed and no tip appears.
                    if (!string.IsNullOrEmpty(s) && GUIManager.Instance.HasView(s))
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag)
                {
                    // The tip is sent once per call, then every non-empty panel name of the switch
                    // is passed to DestroyView, not only the one found open.
                    ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetText("UI_FunctionSwitch_02"));

                    foreach (var s in funcData.panels)
                    {
                        if(!string.IsNullOrEmpty(s))
                            GUIManager.Instance.DestroyView(s);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 外网策划配置过不开放的功能，降低对应关系
    /// </summary>
    /// <param name="id"></param>
    /// <param name="switchID"></param>
    public static void SetFuncSwitch(ushort id, byte switchID)
    {
        // Unknown IDs are ignored. FuncSwitchData is a class, so setting state changes the stored
        // entry directly.
        if (mFunctionStwitchDic.ContainsKey(id))
        {
            var funcData = mFunctionStwitchDic[id];
            funcData.state = switchID;

            if (funcData.panels != null)
            {
                foreach (var s in funcData.panels)
                {
                    // Only panels registered at load time are updated; if two switches share a
                    // panel, the most recent call decides its state.
                    if (!string.IsNullOrEmpty(s) && mUIPanelLockDic.ContainsKey(s))
                        mUIPanelLockDic[s] = switchID;
                }
            }
        }
        
    }


    /// <summary>
    /// Returns null for an unknown ID.
    /// </summary>
    public  static UnLockItemData GetUnLockItemDataByUnLockId(int id)
    {
        UnLockItemData data = null;
        if (mUnLockDataDic.TryGetValue(id, out data))
        {
            return data;
        }
        return null;
    }
    //getByLevle

    public static List<UnLockItemData> GetUnLockItemByLevel(int level)
    {
        // Matches by exact level and returns null rather than an empty list when nothing matches,
        // so callers must check for null; the order follows dictionary enumeration.
        List<UnLockItemData> listtemp = new List<UnLockItemData>();
        foreach (UnLockItemData item in mUnLockDataDic.Values)
        {
            if (level == item.level)
            {
                listtemp.Add(item);
            }
        }
        if (listtemp.Count > 0)
        {
            return listtemp;
        }
        return null;
    }

    /// <summary>
    /// Rows without GuideID read as 0, so asking for 0 returns every entry that has no guide.
    /// </summary>
    public static List<UnLockItemData> GetUnLockItemByGuideId(int guideId)
    {
        var listtemp = new List<UnLockItemData>();
        foreach (UnLockItemData item in mUnLockDataDic.Values)
        {
            if (guideId == item.guideId)
            {
                listtemp.Add(item);
            }
        }
        if (listtemp.Count > 0)
        {
            return listtemp;
        }
        return null;
    }

    /// <summary>
    /// Same pattern as the level lookup, matched on taskId, with null when nothing matches.
    /// </summary>
    public static List<UnLockItemData> GetUnLockItemByTaskId(int taskId)
    {
        var listtemp = new List<UnLockItemData>();
        foreach (UnLockItemData item in mUnLockDataDic.Values)
        {
            if (taskId == item.taskId)
            {
                listtemp.Add(item);
            }
        }
        if (listtemp.Count > 0)
        {
            return listtemp;
        }
        return null;
    }
    /// <summary>
    /// Returns the first entry met during enumeration whose level is strictly above the given one.
    /// With entries at levels 15 and 12 and level 10, either may come back depending on that order,
    /// and level 12 does not match an entry at 12.
    /// </summary>
    public static SoonLockItemData GetSoonLocktemDataByUnLockLevel(int level)
    {
        foreach (SoonLockItemData item in mSoonLockDataDic.Values)
        {
            if (level < item.level)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns null for an unknown ID.
    /// </summary>
    public static SoonLockItemData GetSoonLocktemDataByUnLockId(int id)
    {
        SoonLockItemData listtemp = null;
        if (mSoonLockDataDic.TryGetValue(id, out listtemp))
        {
            return listtemp;
        }
        return null;
    }
}
/// <summary>
/// One row of the unlock table, as filled by LoadUnLockDataComplete.
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class UnLockItemData
{
    public int id;//解锁ID
    public string name;
    public string iconName;
    public string functionName;
    public int lockType;
    public int level;
    public int guideId;
    public int taskId;
    public string des;
    public int isPlayMove;

    /// <summary>
    /// True when the config column is 0 or absent.
    /// </summary>
    public bool isPopShow;
    public int btnDirection;
    public string path;

    public int functionSwitchId;
    
};
[LuaCallCSharp]
[Hotfix]
public class SoonLockItemData
{
    public int id;

    public int level;
    public string name;
    public string iconName;
    public string functionName;
    public string des;
    public string detailDes;
    public string imagePath;
}

/// <summary>
/// One function switch: its panel names and current state.
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class FuncSwitchData
{
    /// <summary>
    /// Null when the row has no PanelName; otherwise the comma-split names.
    /// </summary>
    public List<string> panels;
    /// <summary>
    /// 1 means open; any other value closes the listed panels through mUIPanelLockDic.
    /// </summary>
    public byte state;
    public ushort ID;
}
