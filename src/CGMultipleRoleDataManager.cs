/*
 * Keeps a static store of per-role appearance settings for multi-role cutscenes. Entries are keyed
 * by a string built from the constant key and a role index. SetUIData creates a CGMultipleRoleData
 * and inserts or replaces the entry for that index. GetUIData returns null for an absent key.
 * Entries persist across uses until ClearData empties the whole store.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

# region CG多人动画数据

/// <summary>
/// CG多人动画动态数据管理
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class CGMultipleRoleDataManager
{
    /// <summary>
    /// key
    /// </summary>
    public const string key = "CGMultipleKeyRole";

    /// <summary>
    /// 角色信息数据
    /// </summary>
    public static Dictionary<string, CGMultipleRoleData> mRoleInfoData = new Dictionary<string, CGMultipleRoleData>();

    /// <summary>
    /// Callers must pass the same composed string that SetUIData builds from key and index; the raw
    /// index alone will not match.
    /// </summary>
    public static CGMultipleRoleData GetUIData(string getKey)
    {
        if (!mRoleInfoData.ContainsKey(getKey))
        {
            return null;
        }
        else
        {
            return mRoleInfoData[getKey];
        }
    }

    /// <summary>
    /// Each call replaces the whole entry for the index; fields from an earlier call are not
    /// merged.
    /// </summary>
    public static void SetUIData(int index, int job, int sex, int clothing, string tailor, string jewelry, string modelId, long weaponId, long fmId)
    {
        CGMultipleRoleData value = new CGMultipleRoleData(job, sex, clothing, tailor, jewelry, modelId, weaponId, fmId);
        // The index is appended to the constant through GameTools.StringBuilder to form the lookup
        // key.
        string newKey = GameTools.StringBuilder(key, index);
        if (!mRoleInfoData.ContainsKey(newKey))
            mRoleInfoData.Add(newKey, value);
        else
            mRoleInfoData[newKey] = value;
    }

    /// <summary>
    /// 清除操作
    /// </summary>
    public static void ClearData()
    {
        mRoleInfoData.Clear();
    }
}

/// <summary>
/// 多人CG动画只需要快速配置的少量数据
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class CGMultipleRoleData
{
    /// <summary>
    /// 职业
    /// </summary>
    public int job;
    /// <summary>
    /// 性别
    /// </summary>
    public int sex;
    /// <summary>
    /// 衣服模式（外装、换装）
    /// </summary>
    public int clothing;
    /// <summary>
    /// 外装特效
    /// </summary>
    public string tailor;
    /// <summary>
    /// 换装特效
    /// </summary>
    public string jewelry;
    /// <summary>
    /// 选择的模型ID
    /// </summary>
    public string modelId;
    /// <summary>
    /// 武器ID
    /// </summary>
    public long weaponId;
    /// <summary>
    /// 时装ID
    /// </summary>
    public long fmId;
    /// <summary>
    /// Leaves every field at its default: 0 for numbers, null for strings.
    /// </summary>
    public CGMultipleRoleData()
    {
    }
    /// <summary>
    /// Copies each argument into the field of the same name; the strings are stored as given,
    /// including null.
    /// </summary>
    public CGMultipleRoleData(int job, int sex, int clothing, string tailor, string jewelry, string modelId, long weaponId, long fmId)
    {
        this.job = job;
        this.sex = sex;
        this.clothing = clothing;
        this.tailor = tailor;
        this.jewelry = jewelry;
        this.modelId = modelId;
        this.weaponId = weaponId;
        this.fmId = fmId;
    }
}

# endregion
