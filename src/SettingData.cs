/*
 * Loads graphics setting presets into a static map from ID to SettingInfo. Transfer turns numeric
 * quality levels into labels, and for shadow and particle quality the raw integer is kept beside
 * the label. Init only requests the asset, so GetInfoByID returns null until the callback runs,
 * and also when the ID is absent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class SettingInfo
{
    public int ID;
    public int Type;
    public string ShadowPrecision;
    public int int_ShadowPrecision;
    public string RenderingPrecision;
    public string FakeEffectQuality;
    public int int_EffectQuality;
    public int ScreenPlayer;
    public string ScreenFar;
    public bool AntiAliasing;
    public int SetCamRainState;
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class SettingData : IConfigData
{
    public static Dictionary<int, SettingInfo> mSettingDic = new Dictionary<int, SettingInfo>();

    public override void Init()
    {
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "setting"), LoadSettingDataComplete, null, ".bytes");
    }

    void LoadSettingDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        if (ta == null)
        {
            return;
        }

        mSettingDic.Clear();

        TbXmlNode root = TbXml.Load(ta.bytes).docNode;

        List<TbXmlNode> settings = root.GetNodes("settings/setting");
        foreach (TbXmlNode setting in settings)
        {
            SettingInfo info = new SettingInfo();

            info.ID = setting.GetIntValue("ID");
            info.Type = setting.GetIntValue("Type");

            // Shadow uses the four-level scale, so 1 becomes "None" rather than "Low". Rendering,
            // particle and far-view values use the three-level scale.
            info.ShadowPrecision = Transfer(setting.GetIntValue("ShadowPrecision"),4);
            info.int_ShadowPrecision = setting.GetIntValue("ShadowPrecision");
            info.RenderingPrecision = Transfer(setting.GetIntValue("RenderingPrecision"));
            info.FakeEffectQuality = Transfer(setting.GetIntValue("ParticleQuality"));
            info.int_EffectQuality = setting.GetIntValue("ParticleQuality");
            info.ScreenPlayer = setting.GetIntValue("ScreenPlayer");
            info.ScreenFar = Transfer(setting.GetIntValue("ScreenFar"));
            // Only exactly 1 turns anti-aliasing on; 0, 2 or any other value leaves it off.
            info.AntiAliasing = (setting.GetIntValue("AntiAliasing") == 1) ? true : false;
            info.SetCamRainState = setting.GetIntValue("SetCamRainState");

            // Add throws ArgumentException on a repeated ID, which ends the parse with the earlier
            // rows already stored.
            mSettingDic.Add(info.ID, info);
        }
    }

    public static SettingInfo GetInfoByID(int ID)
    {
        SettingInfo info = null;
        mSettingDic.TryGetValue(ID, out info);
        return info;
    }

    /// <summary>
    /// ChoiceNum 3 maps 1, 2 and 3 to Low, Mid and High. ChoiceNum 4 maps 1, 2, 3 and 4 to None,
    /// Low, Mid and High. Any value outside the scale, or any other ChoiceNum, falls through to the
    /// number's decimal text: Transfer(4) gives "4" and Transfer(0, 4) gives "0".
    /// </summary>
    private string Transfer(int value, int ChoiceNum = 3)
    {
        switch (ChoiceNum)
        {
            case 3:
                switch (value)
                {
                    case 1:
                        return "Low";
                    case 2:
                        return "Mid";
                    case 3:
                        return "High";
                    default:
                        break;
                }
                break;
            case 4:
                switch (value)
                {
                    case 1:
                        return "None";
                    case 2:
                        return "Low";
                    case 3:
                        return "Mid";
                    case 4:
                        return "High";
                    default:
                        break;
                }
                break;
            default:
                break;
        }

        return value.ToString();
    }
}
