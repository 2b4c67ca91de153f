/*
 * Loads the weather_effect table into mWeatherEffectList in file order, parsing each row's effect
 * name, before and after weather values, day-night type and a list of random positions. Rows are
 * appended rather than keyed, so duplicate IDs are all kept.
 */
using System.Collections.Generic;
using XLua;
using UnityEngine;
using TinyBinaryXml;
[LuaCallCSharp]
[Hotfix]
public class WeatherData : IConfigData{
	public static List<WeatherEffectItem> mWeatherEffectList = new List<WeatherEffectItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "weather_effect", LoadWeatherEffectComplete, null, ".bytes");
    }

    private static void LoadWeatherEffectComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        if (ta == null)
            return;
        mWeatherEffectList.Clear();
        TbXmlDocNode doc = TbXml.Load(ta.bytes).docNode;
        List<TbXmlNode> mNodes = doc.GetNodes("weather_effects/weather_effect");
        foreach (TbXmlNode node in mNodes)
        {
            int id = node.GetIntValue("ID", 0);
            WeatherEffectItem item = new WeatherEffectItem();
            item.ID = id;
            item.WeatherBefore = node.GetIntValue("WeatherBefore", 0);
            item.WeatherAfter = node.GetIntValue("WeatherAfter", 0);
            item.WeatherEffect = node.GetStringValue("WeatherEffect", string.Empty);
			string tempString = node.GetStringValue("RandomPos", string.Empty);
			// RandomPos is x,y,z triples joined by ';'. Any segment without exactly three parts is
			// skipped, so an empty column gives an empty list, and for "1,2,3;4,5" only (1,2,3) is
			// kept.
			string[] strs = tempString.Split(';');
            item.RandomPos = new List<Vector3>();
            for (int i = 0; i < strs.Length; ++i)
            {
                string str = strs[i];
                string[] strs2 = str.Split(',');
                if (strs2.Length != 3)
                    continue;
                Vector3 pos = new Vector3(GameTools.FloatParse(strs2[0]), GameTools.FloatParse(strs2[1]), GameTools.FloatParse(strs2[2]));
                item.RandomPos.Add(pos);
            }
            item.DayAndNight = node.GetIntValue("DayAndNight", 0);
            mWeatherEffectList.Add(item);
        }
    }
}
[LuaCallCSharp]
[Hotfix]
public class WeatherEffectItem
{
    public int ID;
    public int WeatherBefore;//环境粒子转换前
    public int WeatherAfter;//环境粒子转换后
    public string WeatherEffect;//环境粒子
    /// <summary>
    /// Never null after loading, but may be empty.
    /// </summary>
    public List<Vector3> RandomPos;//随机点
    public int DayAndNight;//类型
}
