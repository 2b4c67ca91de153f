/*
 * Loads the PK rule and display tables from two binary XML config assets into static tables and
 * answers queries against them. Init starts both loads. Each completion callback clears and
 * refills only its own tables, so the two callbacks don't depend on each other's order. The rule
 * table fills the single shared PKModeRule from the row with ID 1, and fills the evil-value ranges
 * from every other row. The display table is indexed by mode, then by evil type, and
 * GetPKModeDisplay and GetPKEvilType return 0 while their tables are empty.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class PKModeData : IConfigData
{
    /// <summary>
    /// Single rule record shared by every caller. It is never reassigned, only overwritten field by
    /// field, so a reference obtained from GetPKModeRule sees later reloads.
    /// </summary>
    private static PKModeRule mRuleInfo = new PKModeRule();
    /// <summary>
    /// Evil-value ranges keyed by EvilType, built from every rule row whose ID isn't 1.
    /// </summary>
    private static Dictionary<int, PKEvilInfo> mEvilDic = new Dictionary<int, PKEvilInfo>();
    /// <summary>
    /// Display rows keyed first by Mode and then by EvilType.
    /// </summary>
    private static Dictionary<int, Dictionary<int, PKModeDisplay>> mDisplayDic = new Dictionary<int, Dictionary<int, PKModeDisplay>>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath,"pk_mode_rule"), LoadRuleDataComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "pk_mode_display"), LoadDisplayDataComplete, null, ".bytes", false);
    }

    /// <summary>
    /// Completion callback for the rule table. It returns without changes when the loaded object
    /// isn't a TextAsset.
    /// </summary>
    static void LoadRuleDataComplete(Object o, object obj)
    {
        TextAsset asset = o as TextAsset;
        if (asset == null)
        {
            return;
        }

        // Only the evil ranges are cleared. mRuleInfo keeps its old values unless a row with ID 1
        // overwrites them, so a table without that row leaves the previous rule in place.
        mEvilDic.Clear();

        TbXmlNode rootNode = TbXml.Load(asset.bytes).docNode;
        List<TbXmlNode> _listInfoNode = rootNode.GetNodes("pk_mode_rules/pk_mode_rule");
        for (int i = 0; i < _listInfoNode.Count; i++)
        {
            TbXmlNode _infoNode = _listInfoNode[i];
            // A row with no ID reads as 0 and so falls into the evil-range branch.
            int id = _infoNode.GetIntValue("ID",0);
            if (id == 1)
            {
                mRuleInfo.MaxEvil = _infoNode.GetIntValue("MaxEvilValue", 0);
                mRuleInfo.KillEvil = _infoNode.GetIntValue("KillEvilValue", 0);
                mRuleInfo.AttackPunish = _infoNode.GetIntValue("AttackPunish", 0);
                mRuleInfo.DeathBuff = _infoNode.GetIntValue("DeathBuff", 0);
                mRuleInfo.TransitBuff = _infoNode.GetIntValue("TransitBuff", 0);
                mRuleInfo.SwitchPeace = _infoNode.GetIntValue("SwitchPeace", 0);
                mRuleInfo.LevelProtect = _infoNode.GetIntValue("LevelProtect", 0);
                mRuleInfo.LeaveJailEvil = _infoNode.GetIntValue("LeaveJailEvil", 0);
                // A new scene set is created on each ID 1 row, replacing the previous one instead
                // of merging into it.
                mRuleInfo.AttackScene = new Dictionary<int, int>();
                string briberyStr = _infoNode.GetStringValue("BriberyCost", string.Empty);
                // Only the part after the colon is kept, e.g. "2:500" gives BriberyCost 500. Any
                // other shape, including an empty cell, leaves the previous value.
                string[] arrBri = briberyStr.Split(':');
                if (arrBri.Length == 2)
                {
                    mRuleInfo.BriberyCost = GameTools.IntParse(arrBri[1]);
                }
                string sceneStr = _infoNode.GetStringValue("AttackScene", string.Empty);
                // Each comma-separated entry becomes a key with the placeholder value 1. A
                // repeated scene ID makes Add throw, which stops the rest of the load.
                string[] arr = sceneStr.Split(',');
                for (int j = 0; j < arr.Length; j++)
                {
                    mRuleInfo.AttackScene.Add(GameTools.IntParse(arr[j]), 1);
                }
            }
            else
            {
                PKEvilInfo evilInfo = new PKEvilInfo();
                evilInfo.EvilType = _infoNode.GetIntValue("EvilType", 0);
                string valueStr = _infoNode.GetStringValue("EvilValue",string.Empty);
                // A single number gives a one-value range, e.g. "0" gives 0..0, while "100-199"
                // gives 100..199. Any other number of pieces leaves both bounds at 0.
                string[] arrVal = valueStr.Split('-');
                if (arrVal.Length == 1)
                {
                    evilInfo.MinValue = GameTools.IntParse(arrVal[0]);
                    evilInfo.MaxValue = GameTools.IntParse(arrVal[0]);
                }
                else if (arrVal.Length == 2)
                {
                    evilInfo.MinValue = GameTools.IntParse(arrVal[0]);
                    evilInfo.MaxValue = GameTools.IntParse(arrVal[1]);
                }
                // A second row with the same EvilType makes Add throw and ends the load.
                mEvilDic.Add(evilInfo.EvilType, evilInfo);
            }
        }

    }

    /// <summary>
    /// Completion callback for the display table. Like the rule callback, it ignores a
    /// non-TextAsset result.
    /// </summary>
    static void LoadDisplayDataComplete(Object o, object obj)
    {
        var asset = o as TextAsset;
        if (asset == null)
        {
            return;
        }

        mDisplayDic.Clear();

        TbXmlNode rootNode = TbXml.Load(asset.bytes).docNode;
        List<TbXmlNode> _listInfoNode = rootNode.GetNodes("pk_mode_displays/pk_mode_display");
        for (int i = 0; i < _listInfoNode.Count; i++)
        {
            var _infoNode = _listInfoNode[i];

            // Each row yields exactly three EnemyDisplay entries, from the M1, M2 and M3 column
            // groups in that order. ModeList indexes 0, 1 and 2 therefore match player modes 1, 2
            // and 3 in GetPKModeDisplay.
            PKModeDisplay info = new PKModeDisplay();
            info.Mode = _infoNode.GetIntValue("Mode", 0);
            info.EvilType = _infoNode.GetIntValue("EvilType", 0);
            info.ModeList = new List<EnemyDisplay>();

            EnemyDisplay disPlay = new EnemyDisplay();
            // Each cell must hold exactly three comma-separated numbers: color, blood and icon.
            // Any other count leaves those three fields at 0 for that state.
            string m1e1 = _infoNode.GetStringValue("M1E1", string.Empty);
            string[] _m1e1 = m1e1.Split(',');
            if (_m1e1.Length == 3)
            {
                disPlay.E1Color = GameTools.IntParse(_m1e1[0]);
                disPlay.E1Blood = GameTools.IntParse(_m1e1[1]);
                disPlay.E1Icon = GameTools.IntParse(_m1e1[2]);
            }
            string m1e2 = _infoNode.GetStringValue("M1E2", string.Empty);
            string[] _m1e2 = m1e2.Split(',');
            if (_m1e2.Length == 3)
            {
                disPlay.E2Color = GameTools.IntParse(_m1e2[0]);
                disPlay.E2Blood = GameTools.IntParse(_m1e2[1]);
                disPlay.E2Icon = GameTools.IntParse(_m1e2[2]);
            }
            string m1e3 = _infoNode.GetStringValue("M1E3", string.Empty);
            string[] _m1e3 = m1e3.Split(',');
            if (_m1e3.Length == 3)
            {
                disPlay.E3Color = GameTools.IntParse(_m1e3[0]);
                disPlay.E3Blood = GameTools.IntParse(_m1e3[1]);
                disPlay.E3Icon = GameTools.IntParse(_m1e3[2]);
            }
            info.ModeList.Add(disPlay);

            EnemyDisplay disPlay1 = new EnemyDisplay();
            string m2e1 = _infoNode.GetStringValue("M2E1", string.Empty);
            string[] _m2e1 = m2e1.Split(',');
            if (_m2e1.Length == 3)
            {
                disPlay1.E1Color = GameTools.IntParse(_m2e1[0]);
                disPlay1.E1Blood = GameTools.IntParse(_m2e1[1]);
                disPlay1.E1Icon = GameTools.IntParse(_m2e1[2]);
            }
            string m2e2 = _infoNode.GetStringValue("M2E2", string.Empty);
            string[] _m2e2 = m2e2.Split(',');
            if (_m2e2.Length == 3)
            {
                disPlay1.E2Color = GameTools.IntParse(_m2e2[0]);
                disPlay1.E2Blood = GameTools.IntParse(_m2e2[1]);
                disPlay1.E2Icon = GameTools.IntParse(_m2e2[2]);
            }
            string m2e3 = _infoNode.GetStringValue("M2E3", string.Empty);
            string[] _m2e3 = m2e3.Split(',');
            if (_m2e3.Length == 3)
            {
                disPlay1.E3Color = GameTools.IntParse(_m2e3[0]);
                disPlay1.E3Blood = GameTools.IntParse(_m2e3[1]);
                disPlay1.E3Icon = GameTools.IntParse(_m2e3[2]);
            }
            info.ModeList.Add(disPlay1);

            EnemyDisplay disPlay2 = new EnemyDisplay();
            string m3e1 = _infoNode.GetStringValue("M3E1", string.Empty);
            string[] _m3e1 = m3e1.Split(',');
            if (_m3e1.Length == 3)
            {
                disPlay2.E1Color = GameTools.IntParse(_m3e1[0]);
                disPlay2.E1Blood = GameTools.IntParse(_m3e1[1]);
                disPlay2.E1Icon = GameTools.IntParse(_m3e1[2]);
            }
            string m3e2 = _infoNode.GetStringValue("M3E2", string.Empty);
            string[] _m3e2 = m3e2.Split(',');
            if (_m3e2.Length == 3)
            {
                disPlay2.E2Color = GameTools.IntParse(_m3e2[0]);
                disPlay2.E2Blood = GameTools.IntParse(_m3e2[1]);
                disPlay2.E2Icon = GameTools.IntParse(_m3e2[2]);
            }
            string m3e3 = _infoNode.GetStringValue("M3E3", string.Empty);
            string[] _m3e3 = m3e3.Split(',');
            if (_m3e3.Length == 3)
            {
                disPlay2.E3Color = GameTools.IntParse(_m3e3[0]);
                disPlay2.E3Blood = GameTools.IntParse(_m3e3[1]);
                disPlay2.E3Icon = GameTools.IntParse(_m3e3[2]);
            }
            info.ModeList.Add(disPlay2);

            // For a repeated Mode and EvilType pair, the first row is kept and later rows are
            // silently skipped.
            if (mDisplayDic.ContainsKey(info.Mode))
            {
                if (!mDisplayDic[info.Mode].ContainsKey(info.EvilType))
                {
                    mDisplayDic[info.Mode].Add(info.EvilType, info);
                }
            }
            else
            {
                Dictionary<int, PKModeDisplay> tmpDic = new Dictionary<int, PKModeDisplay>();
                tmpDic.Add(info.EvilType, info);
                mDisplayDic.Add(info.Mode, tmpDic);
            }
        }
    }

    /// <summary>
    /// Looks up roleMode, then roleType as the EvilType key, and takes the playerMode-th display
    /// (1-based). It then returns the Color, Blood or Icon field of the state chosen by playerEvil.
    /// For example, playerMode 2, playerEvil 2 and getType 1 return E2Color parsed from that row's
    /// M2E2 cell. A missing key, an out-of-range mode, or an unknown getType or playerEvil all
    /// return 0.
    /// </summary>
    public static int GetPKModeDisplay(int roleMode, int roleType, int playerMode,int playerEvil,int getType)
    {
        Dictionary<int, PKModeDisplay> tmpDic = null;
        if (!mDisplayDic.TryGetValue(roleMode,out tmpDic))
        {
            return 0;
        }

        PKModeDisplay PKInfo = null;
        if (!tmpDic.TryGetValue(roleType, out PKInfo))
        {
            return 0;
        }

        // ModeList always holds three entries, so only playerMode 1 to 3 passes this check.
        if (playerMode <= 0 || playerMode > PKInfo.ModeList.Count)
        {
            return 0;
        }

        EnemyDisplay info = PKInfo.ModeList[playerMode - 1];

        if (getType == (int)PKEvilType.Color)
        {
            if (playerEvil == (int)PKEvilState.Normal)
            {
                return info.E1Color;
            }
            else if (playerEvil == (int)PKEvilState.Evil)
            {
                return info.E2Color;
            }
            else if (playerEvil == (int)PKEvilState.Bad)
            {
                return info.E3Color;
            }
        }
        else if (getType == (int)PKEvilType.Blood)
        {
            if (playerEvil == (int)PKEvilState.Normal)
            {
                return info.E1Blood;
            }
            else if (playerEvil == (int)PKEvilState.Evil)
            {
                return info.E2Blood;
            }
            else if (playerEvil == (int)PKEvilState.Bad)
            {
                return info.E3Blood;
            }
        }
        else if (getType == (int)PKEvilType.Icon)
        {
            if (playerEvil == (int)PKEvilState.Normal)
            {
                return info.E1Icon;
            }
            else if (playerEvil == (int)PKEvilState.Evil)
            {
                return info.E2Icon;
            }
            else if (playerEvil == (int)PKEvilState.Bad)
            {
                return info.E3Icon;
            }
        }

        return 0;
    }

    /// <summary>
    /// Returns the shared instance itself rather than a copy, so callers see reloads and any change
    /// they make affects every other reader.
    /// </summary>
    public static PKModeRule GetPKModeRule()
    {
        return mRuleInfo;
    }

    /// <summary>
    /// The comparison is strict: with LevelProtect 30, level 29 is protected and level 30 is not.
    /// Before any rule loads, LevelProtect is 0.
    /// </summary>
    public static bool IsLevelProtect(int level)
    {
        if (level < mRuleInfo.LevelProtect)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// AttackScene is created only when a rule row with ID 1 has loaded.
    /// </summary>
    public static bool IsAttackScene(int scene)
    {
        if (mRuleInfo.AttackScene.ContainsKey(scene))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the key of the first range, in enumeration order, with MinValue &lt;= evilValue
    /// &lt;= MaxValue, or 0 if none matches. For example, with ranges 0..99 and 100..199, a value
    /// of 150 maps to the second range's type.
    /// </summary>
    public static int GetPKEvilType(int evilValue)
    {
        foreach (var item in mEvilDic)
        {
            if (evilValue >= item.Value.MinValue && evilValue <= item.Value.MaxValue)
            {
                return item.Key;
            }
        }
        return 0;
    }
}

/// <summary>
/// One display setting per evil state. GetPKModeDisplay reads the E1 fields for PKEvilState.Normal,
/// E2 for Evil and E3 for Bad.
/// </summary>
public class EnemyDisplay
{
    public int E1Color;
    public int E1Blood;
    public int E1Icon;
    public int E2Color;
    public int E2Blood;
    public int E2Icon;
    public int E3Color;
    public int E3Blood;
    public int E3Icon;
}

/// <summary>
/// Mode and EvilType are its two keys in mDisplayDic. ModeList holds the three per-player-mode
/// displays taken from the M1, M2 and M3 columns.
/// </summary>
public class PKModeDisplay
{
    public int Mode;
    public int EvilType;
    public List<EnemyDisplay> ModeList;
}

/// <summary>
/// Filled only from the rule row whose ID is 1.
/// </summary>
public class PKModeRule
{
    public int MaxEvil;
    public int KillEvil;
    public int AttackPunish;
    public long DeathBuff;
    public long TransitBuff;
    public int LevelProtect;
    public int SwitchPeace;
    public int LeaveJailEvil;
    public int BriberyCost;
    /// <summary>
    /// Used as a set of scene IDs: only the keys are checked, and the value is always 1.
    /// </summary>
    public Dictionary<int, int> AttackScene;
}

/// <summary>
/// Bounds are inclusive, and a single-value row has MinValue equal to MaxValue.
/// </summary>
public class PKEvilInfo
{
    public int EvilType;
    public int MinValue;
    public int MaxValue;
}

/// <summary>
/// The getType values in GetPKModeDisplay that choose between the color, blood and icon fields.
/// </summary>
public enum PKEvilType
{
    Color = 1,
    Blood = 2,
    Icon = 3,
}

/// <summary>
/// The playerEvil values in GetPKModeDisplay that choose the E1, E2 or E3 field set.
/// </summary>
public enum PKEvilState
{
    Normal = 1,
    Evil = 2,
    Bad = 3,
}
