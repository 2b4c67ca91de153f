/*
 * A two-stage loader for typed attribute tables. Init loads the "ModifyPack/static_data" index,
 * which maps package IDs to resource paths. LoadStaticDataComplete stores that map and requests
 * every package, passing its ID as the callback state. LoadAttrPackageCompelete parses each
 * package into a StaticDataInfo, using row "-1" for column indexes, row "0" for type codes and
 * other rows for values, and publishes it in mStaticData. The query methods look up a package by
 * casting StaticDataType to int and fill paired name/value VarLists, where the entry at position n
 * of the names list matches the entry at position n of the values list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class StaticData : IConfigData
{
    /// <summary>
    /// Package ID to resource path, as read from the index asset.
    /// </summary>
    public static Dictionary<int, string> mStaticPath = new Dictionary<int, string>();

    /// <summary>
    /// Fully parsed packages, keyed by the same ID that StaticDataType values are cast to in the
    /// queries.
    /// </summary>
    public static Dictionary<int, StaticDataInfo> mStaticData = new Dictionary<int, StaticDataInfo>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[2] { ResourcesDefine.mConfigPath, "ModifyPack/static_data" }), LoadStaticDataComplete, null, ".bytes", false);
    }

    public static void LoadStaticDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (!(textAsset == null))
        {
            // Both maps are emptied before the index is re-read. mStaticData refills only as each
            // package callback completes.
            mStaticPath.Clear();
            mStaticData.Clear();
            TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
            List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("static_datas/static_data");
            foreach (TinyBinaryXml.TbXmlNode item in nodes)
            {
                int intValue = item.GetIntValue("ID", 0);
                string stringValue = item.GetStringValue("Resource", string.Empty);
                // IDs must be unique in the index, because Dictionary.Add throws on a repeated
                // key.
                mStaticPath.Add(intValue, stringValue);
            }

            // Packages are requested only after the whole index has been read, one request per
            // entry.
            foreach (KeyValuePair<int, string> pathEntry in mStaticPath)
            {
                InitAttrPackage(pathEntry.Key, pathEntry.Value);
            }
        }
    }

    /// <summary>
    /// The package ID rides along as the callback state object, so the completion handler knows
    /// which package it has parsed.
    /// </summary>
    public static void InitAttrPackage(int id, string path)
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[2] { ResourcesDefine.mConfigPath, path }), LoadAttrPackageCompelete, id, ".bytes", false);
    }

    public static void LoadAttrPackageCompelete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (!(textAsset == null))
        {
            // Unboxes the ID passed by InitAttrPackage. Any other state object would make this
            // cast fail.
            int packageId = (int)obj;
            TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
            // The row path is built from the names of the first two node templates, so templates
            // "a" and "b" give "a/b". This lets each package use its own tag names.
            string path = GameTools.StringBuilder(new object[3]
            {
                docNode.tbXml.nodeTemplates[0].name,
                "/",
                docNode.tbXml.nodeTemplates[1].name
            });
            List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes(path);
            // Built locally and published only at the end, so a package that fails partway is
            // never visible to the queries.
            StaticDataInfo staticDataInfo = new StaticDataInfo();
            foreach (TinyBinaryXml.TbXmlNode item in nodes)
            {
                string rowId = item.GetStringValue("ID", string.Empty);
                List<string> keyList = item.GetKeyList();
                // Row "-1" gives each column's index and row "0" gives each column's type code.
                // Both must appear before any data row, because a data row whose column is missing
                // from either map aborts the whole package.
                if (rowId.Equals("-1"))
                {
                    foreach (string column in keyList)
                    {
                        if (!column.Equals("ID"))
                        {
                            int columnIndex = item.GetIntValue(column, 0);
                            staticDataInfo.mStaticIndex.Add(column, columnIndex);
                        }
                    }
                }
                else if (rowId.Equals("0"))
                {
                    foreach (string column in keyList)
                    {
                        if (!column.Equals("ID"))
                        {
                            int typeCode = item.GetIntValue(column, 0);
                            staticDataInfo.mStaticType.Add(column, typeCode);
                        }
                    }
                }
                else
                {
                    Dictionary<string, object> row;
                    // Data rows that share an ID merge into one dictionary. A column repeated
                    // across them makes row.Add throw.
                    if (staticDataInfo.mStaticTable.ContainsKey(rowId))
                    {
                        row = staticDataInfo.mStaticTable[rowId];
                    }
                    else
                    {
                        row = new Dictionary<string, object>();
                        staticDataInfo.mStaticTable.Add(rowId, row);
                    }

                    foreach (string column in keyList)
                    {
                        if (!column.Equals("ID"))
                        {
                            int columnIndex = 0;
                            // Returning here discards the package: nothing parsed so far reaches
                            // mStaticData, and the error is only logged.
                            if (!staticDataInfo.mStaticIndex.TryGetValue(column, out columnIndex))
                            {
                                LogManager.Instance.LogError(new object[1] { "StaticData InitAttrPackage mStaticIndex Error!" });
                                return;
                            }

                            int typeCode = 0;
                            if (!staticDataInfo.mStaticType.TryGetValue(column, out typeCode))
                            {
                                LogManager.Instance.LogError(new object[1] { "StaticData InitAttrPackage mStaticType Error!" });
                                return;
                            }

                            object cellValue;
                            // The type code picks the typed getter: 1 bool, 4 int, 5 long, 6
                            // float, 7 double, 8 string. The stored object is that boxed type,
                            // which the queries later cast back using the same codes.
                            if (typeCode == 1)
                            {
                                cellValue = item.GetBooleanValue(column, false);
                            }
                            else if (typeCode == 4)
                            {
                                cellValue = item.GetIntValue(column, 0);
                            }
                            else if (typeCode == 5)
                            {
                                cellValue = item.GetLongValue(column, 0L);
                            }
                            else if (typeCode == 6)
                            {
                                cellValue = item.GetFloatValue(column, 0f);
                            }
                            else if (typeCode == 7)
                            {
                                cellValue = item.GetDoubleValue(column, 0.0);
                            }
                            else
                            {
                                // Any other code aborts the package the same way a missing index
                                // or type does.
                                if (typeCode != 8)
                                {
                                    LogManager.Instance.LogError(new object[1] { "StaticData InitAttrPackage SysUtils.VarType Error!" });
                                    return;
                                }

                                cellValue = item.GetStringValue(column, string.Empty);
                            }

                            row.Add(column, cellValue);
                        }
                    }
                }
            }

            // Every stored column is guaranteed an entry in mStaticType, which the queries rely on
            // when they index it directly. A second completion for the same ID without a fresh
            // index load would make Add throw.
            mStaticData.Add(packageId, staticDataInfo);
        }
    }

    /// <summary>
    /// Returns the column names from row "-1" in dictionary order. It returns null when the package
    /// is not loaded, but an empty list when the package is loaded with no columns.
    /// </summary>
    public static List<string> GetAllPropNameList(StaticDataType iClassType)
    {
        int key = (int)iClassType;
        StaticDataInfo value = null;
        List<string> list = new List<string>();
        if (mStaticData.TryGetValue(key, out value))
        {
            foreach (string key2 in value.mStaticIndex.Keys)
            {
                list.Add(key2);
            }

            return list;
        }

        return null;
    }

    /// <summary>
    /// Returns false if the package or row is missing, yet the out lists are always fresh VarLists.
    /// Zero numbers and empty strings are skipped, while bools are always kept, so a row {Atk:0,
    /// Def:5, Flag:false} gives names [Def, Flag] and values [5, false]. The name is added only
    /// after its value, which keeps the two lists in step.
    /// </summary>
    public static bool GetOneRowDataWithType(StaticDataType iClassType, string strConfigID, out SysUtils.VarList propNameList, out SysUtils.VarList propValueList)
    {
        propNameList = SysUtils.VarList.GetVarList();
        propValueList = SysUtils.VarList.GetVarList();
        int key = (int)iClassType;
        if (!mStaticData.ContainsKey(key))
        {
            return false;
        }

        if (!mStaticData[key].mStaticTable.ContainsKey(strConfigID))
        {
            return false;
        }

        foreach (KeyValuePair<string, object> item in mStaticData[key].mStaticTable[strConfigID])
        {
            // This indexer cannot miss, because loading stores a row value only after finding its
            // column in mStaticType.
            int num = mStaticData[key].mStaticType[item.Key];
            object value = item.Value;
            switch (num)
            {
                case 1:
                    propValueList.AddBool((bool)value);
                    break;
                case 4:
                    if ((int)value == 0)
                    {
                        continue;
                    }

                    propValueList.AddInt((int)value);
                    break;
                case 5:
                    if ((long)value == 0)
                    {
                        continue;
                    }

                    propValueList.AddInt64((long)value);
                    break;
                case 6:
                    if ((float)value == 0f)
                    {
                        continue;
                    }

                    propValueList.AddFloat((float)value);
                    break;
                case 7:
                    if ((double)value == 0.0)
                    {
                        continue;
                    }

                    propValueList.AddDouble((double)value);
                    break;
                case 8:
                    if ((string)value == string.Empty)
                    {
                        continue;
                    }

                    propValueList.AddString((string)value);
                    break;
                default:
                    // An unknown code returns false, but values added before it stay in the out
                    // lists.
                    LogManager.Instance.LogError(new object[1] { "StaticData GetOneRowDataWithType SysUtils.VarType Error!" });
                    return false;
            }

            propNameList.AddString(item.Key);
        }

        return true;
    }

    /// <summary>
    /// Same lookup as GetOneRowDataWithType, but zero and empty values are kept. The lists
    /// therefore hold every stored column of the row.
    /// </summary>
    public static bool GetOneRowDataWithTypeByAllProp(StaticDataType iClassType, string strConfigID, out SysUtils.VarList propNameList, out SysUtils.VarList propValueList)
    {
        propNameList = SysUtils.VarList.GetVarList();
        propValueList = SysUtils.VarList.GetVarList();
        int key = (int)iClassType;
        if (!mStaticData.ContainsKey(key))
        {
            return false;
        }

        if (!mStaticData[key].mStaticTable.ContainsKey(strConfigID))
        {
            return false;
        }

        foreach (KeyValuePair<string, object> item in mStaticData[key].mStaticTable[strConfigID])
        {
            int num = mStaticData[key].mStaticType[item.Key];
            object value = item.Value;
            switch (num)
            {
                case 1:
                    propValueList.AddBool((bool)value);
                    break;
                case 4:
                    propValueList.AddInt((int)value);
                    break;
                case 5:
                    propValueList.AddInt64((long)value);
                    break;
                case 6:
                    propValueList.AddFloat((float)value);
                    break;
                case 7:
                    propValueList.AddDouble((double)value);
                    break;
                case 8:
                    propValueList.AddString((string)value);
                    break;
                default:
                    LogManager.Instance.LogError(new object[1] { "StaticData GetOneRowDataWithType SysUtils.VarType Error!" });
                    return false;
            }

            propNameList.AddString(item.Key);
        }

        return true;
    }

    /// <summary>
    /// Sums int-valued columns across several rows, where packList holds row IDs as strings.
    /// Unknown rows are skipped, and the method always returns true. For example, rows {Atk:3,
    /// Spd:1.5} and {Atk:4} give names [Atk] and values [7]; Spd is left out because its value is
    /// not an int.
    /// </summary>
    public static bool GetStaticDataSummation(StaticDataType iClassType, SysUtils.VarList packList, out SysUtils.VarList propNameList, out SysUtils.VarList propValueList)
    {
        propNameList = SysUtils.VarList.GetVarList();
        propValueList = SysUtils.VarList.GetVarList();
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        int count = packList.GetCount();
        for (int i = 0; i < count; i++)
        {
            string configId = packList.GetString(i);
            int key = (int)iClassType;
            if (!mStaticData.ContainsKey(key))
            {
                continue;
            }

            if (!mStaticData[key].mStaticTable.ContainsKey(configId))
            {
                continue;
            }

            foreach (KeyValuePair<string, object> item in mStaticData[key].mStaticTable[configId])
            {
                int num = mStaticData[key].mStaticType[item.Key];
                object value = item.Value;
                // The column is filtered by the value's runtime type, not by its type code, so
                // long, float, double and string columns never enter the sum.
                if (!dictionary.ContainsKey(item.Key))
                {
                    if (value.GetType() == typeof(int))
                    {
                        dictionary.Add(item.Key, (int)value);
                    }
                }
                else if (value.GetType() == typeof(int))
                {
                    // Adds the new row's value to the running total stored under that column.
                    dictionary[item.Key] = (int)((int)value + (int)dictionary[item.Key]);
                }
            }
        }

        foreach (KeyValuePair<string, object> sum in dictionary)
        {
            propNameList.AddString(sum.Key);
            propValueList.AddInt((int)sum.Value);
        }

        return true;
    }

    /// <summary>
    /// Computes row1 minus row2 for each column of row1, and returns false only when the package or
    /// row1 is missing. When row2 or one of its columns is missing, the other value is a boxed int
    /// 0, so the result equals row1's value. Bool columns (code 1) produce no output at all.
    /// </summary>
    public static bool GetPackageDifferenceWithType(StaticDataType iClassType, string strConfigID_1, string strConfigID_2, out SysUtils.VarList propNameList, out SysUtils.VarList propValueList)
    {
        propNameList = SysUtils.VarList.GetVarList();
        propValueList = SysUtils.VarList.GetVarList();
        int key = (int)iClassType;
        if (!mStaticData.ContainsKey(key))
        {
            return false;
        }

        if (!mStaticData[key].mStaticTable.ContainsKey(strConfigID_1))
        {
            return false;
        }

        foreach (KeyValuePair<string, object> item in mStaticData[key].mStaticTable[strConfigID_1])
        {
            object value = item.Value;
            object otherValue = 0;
            if (mStaticData[key].mStaticTable.ContainsKey(strConfigID_2) && mStaticData[key].mStaticTable[strConfigID_2].ContainsKey(item.Key))
            {
                otherValue = mStaticData[key].mStaticTable[strConfigID_2][item.Key];
            }

            int typeCode = mStaticData[key].mStaticType[item.Key];
            if (typeCode != 1)
            {
                if (typeCode != 4)
                {
                    if (typeCode != 5)
                    {
                        if (typeCode != 6)
                        {
                            if (typeCode != 7)
                            {
                                if (typeCode != 8)
                                {
                                    LogManager.Instance.LogError(new object[1] { "StaticData GetOneRowDataWithType SysUtils.VarType Error!" });
                                    return false;
                                }

                                // String columns are treated as integers and the difference is
                                // returned as text, so "12" and "5" give "7". A missing
                                // counterpart gives "0", so the result is just row1's number.
                                int parsedDifference = int.Parse(value.ToString()) - int.Parse(otherValue.ToString());
                                propNameList.AddString(item.Key);
                                propValueList.AddString(parsedDifference.ToString());
                                continue;
                            }

                            double doubleDifference = (double)value - Convert.ToDouble(otherValue);
                            propNameList.AddString(item.Key);
                            propValueList.AddDouble(doubleDifference);
                        }
                        else
                        {
                            float floatDifference = (float)value - Convert.ToSingle(otherValue);
                            propNameList.AddString(item.Key);
                            propValueList.AddFloat(floatDifference);
                        }
                    }
                    else
                    {
                        long longDifference = (long)value - Convert.ToInt64(otherValue);
                        propNameList.AddString(item.Key);
                        propValueList.AddInt64(longDifference);
                    }
                }
                else
                {
                    // A direct cast is enough here, because both a stored int column and the
                    // fallback are boxed ints.
                    int intDifference = (int)value - (int)otherValue;
                    propNameList.AddString(item.Key);
                    propValueList.AddInt(intDifference);
                }
            }
        }

        return true;
    }
}

/// <summary>
/// One parsed package: column metadata from rows "-1" and "0", plus the data rows.
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class StaticDataInfo
{
    public Dictionary<string, int> mStaticPropIndex;

    /// <summary>
    /// Column name to the value given in row "-1".
    /// </summary>
    public Dictionary<string, int> mStaticIndex;

    /// <summary>
    /// Column name to type code from row "0": 1 bool, 4 int, 5 long, 6 float, 7 double, 8 string.
    /// </summary>
    public Dictionary<string, int> mStaticType;

    /// <summary>
    /// Row ID to a map from column name to a boxed value of that column's type.
    /// </summary>
    public Dictionary<string, Dictionary<string, object>> mStaticTable;

    public StaticDataInfo()
    {
        mStaticPropIndex = new Dictionary<string, int>();
        mStaticIndex = new Dictionary<string, int>();
        mStaticType = new Dictionary<string, int>();
        mStaticTable = new Dictionary<string, Dictionary<string, object>>();
    }
}
