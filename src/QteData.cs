/*
 * Loads QTE step and QTE event tables from two binary XML config assets into static dictionaries
 * and answers lookups from them. Steps are grouped by QteID into lists that keep table row order,
 * and a step is found by scanning its list for a matching Step number. Events are keyed directly
 * by QteEventID. Init starts both loads, and each callback clears and refills only its own
 * dictionary. Comma lists and vector strings are parsed at load time, so callers receive lists and
 * Vector3 values.
 */
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class QteData : IConfigData
{
    /// <summary>
    /// Steps for each QteID, in the order their rows appear in the table. Step numbers are not
    /// sorted or checked for uniqueness.
    /// </summary>
    public static Dictionary<long, List<QteStepInfo>> mQteStepDic = new Dictionary<long, List<QteStepInfo>>();
    /// <summary>
    /// Events keyed by QteEventID. A repeated ID makes Add throw during loading.
    /// </summary>
    public static Dictionary<int, QteEventInfo> mQteEventDic = new Dictionary<int, QteEventInfo>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath,"qte"), LoadQteStepInfoComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath,"qte_event"), LoadQteEventInfoComplete, null, ".bytes", false);
    }

    /// <summary>
    /// Completion callback for the event table. It does nothing if the loaded object isn't a
    /// TextAsset.
    /// </summary>
    static void LoadQteEventInfoComplete(Object o, object obj)
    {
        var asset = o as TextAsset;
        if (asset == null)
        {
            return;
        }
        mQteEventDic.Clear();

        TbXmlNode rootNode = TbXml.Load(asset.bytes).docNode;
        List<TbXmlNode> _listInfoNode = rootNode.GetNodes("qte_events/qte_event");
        for (int i = 0; i < _listInfoNode.Count; i++)
        {
            var _infoNode = _listInfoNode[i];

            QteEventInfo eventInfo = new QteEventInfo();
            eventInfo.QteEventID = _infoNode.GetIntValue("QteEventID", 0);
            eventInfo.Effect = _infoNode.GetLongValue("Effect", 0);
            eventInfo.Time = _infoNode.GetFloatValue("Time", 0);
            eventInfo.Type = _infoNode.GetIntValue("Type", 0);
            eventInfo.LeftTips = _infoNode.GetStringValue("LeftTips", string.Empty);
            eventInfo.RightTips = _infoNode.GetStringValue("RightTips", string.Empty);
            eventInfo.OffsetPos = StringParseUntil.ParseStr2Vec3(_infoNode.GetStringValue("OffsetPos", string.Empty));
            eventInfo.OffsetRotation = StringParseUntil.ParseStr2Vec3(_infoNode.GetStringValue("OffsetRotation", string.Empty));
            eventInfo.Power = _infoNode.GetFloatValue("Power", 0);
            mQteEventDic.Add(eventInfo.QteEventID, eventInfo);
        }
    }

    /// <summary>
    /// Returns null when no event has this ID.
    /// </summary>
    public static QteEventInfo GetQteEventByID(int eventID)
    {
        if (mQteEventDic.ContainsKey(eventID))
        {
            return mQteEventDic[eventID];
        }
        return null;
    }

    /// <summary>
    /// Completion callback for the step table. Each row becomes one QteStepInfo appended to its
    /// QteID's list.
    /// </summary>
    static void LoadQteStepInfoComplete(Object o, object obj)
    {
        var asset = o as TextAsset;
        if (asset == null)
        {
            return;
        }
        mQteStepDic.Clear();

        TbXmlNode rootNode = TbXml.Load(asset.bytes).docNode;
        List<TbXmlNode> _listInfoNode = rootNode.GetNodes("qtes/qte");
        for (int i = 0; i < _listInfoNode.Count; i++)
        {
            var _infoNode = _listInfoNode[i];

            //解析为Qte步骤
            var stepInfo = new QteStepInfo();
            stepInfo.QteID = _infoNode.GetLongValue("QteID", 0);
            stepInfo.Step = _infoNode.GetIntValue("Step",0);
            stepInfo.Type = _infoNode.GetIntValue("Type", 0);
            string cameraPos = _infoNode.GetStringValue("CameraPos",string.Empty);
            stepInfo.ChangeCamera = _infoNode.GetIntValue("ChangeCamera", 0);
            stepInfo.CameraPos = StringParseUntil.ParseStr2Vec3(cameraPos);
            stepInfo.Action = _infoNode.GetStringValue("Action",string.Empty);
            stepInfo.DoingAction = _infoNode.GetStringValue("DoingAction", string.Empty);
            var doingEffect = _infoNode.GetStringValue("Effect",string.Empty);
            // Effect and DoingEffect are always non-null. An empty cell gives an empty list;
            // otherwise every comma-separated piece is kept as a raw string, including empty
            // pieces, so "a,,b" gives three entries.
            stepInfo.Effect = new List<string>();
            if (!string.IsNullOrEmpty(doingEffect))
            {
                var effectSplite = doingEffect.Split(',');
                for (int effectIndex = 0; effectIndex < effectSplite.Length; effectIndex ++)
                {
                    stepInfo.Effect.Add(effectSplite[effectIndex]);
                }
            }
            var doingString = _infoNode.GetStringValue("DoingEffect",string.Empty);
            stepInfo.NeedDeleteDoingEffect = _infoNode.GetIntValue("NeedDeleteDoingEffect", 0);
            stepInfo.DoingEffect = new List<string>();
            if (!string.IsNullOrEmpty(doingString))
            {
                var doingStringSplite = doingString.Split(',');
                for (int index = 0; index < doingStringSplite.Length; index ++)
                {
                    stepInfo.DoingEffect.Add(doingStringSplite[index]);
                }
            }
            stepInfo.NeedComboNextStep = _infoNode.GetIntValue("NeedComboNextStep",0);
            stepInfo.Time = _infoNode.GetIntValue("Time", 0);
            stepInfo.CgID = _infoNode.GetIntValue("CgID", 0);
            stepInfo.MaxStartOffset = _infoNode.GetIntValue("MaxStartOffset", 0);
            stepInfo.MinStartOffset = _infoNode.GetIntValue("MinStartOffset", 0);
            stepInfo.MinTime = _infoNode.GetFloatValue("MinTime", 0);
            stepInfo.MaxTime = _infoNode.GetFloatValue("MaxTime", 0);
            stepInfo.OverCGId = _infoNode.GetIntValue("OverCGId", 0);
            stepInfo.MinRunSpeed = _infoNode.GetFloatValue("MinRunSpeed", 0);
            stepInfo.MaxRunSpeed = _infoNode.GetFloatValue("MaxRunSpeed", 0);
            stepInfo.EventRatio = _infoNode.GetFloatValue("EventRatio", 0);
            stepInfo.RollMoveDelta = _infoNode.GetFloatValue("RollMoveDelta", 0);
            stepInfo.TargetPos = StringParseUntil.ParseStr2Vec3(_infoNode.GetStringValue("TargetPos",string.Empty));
            stepInfo.TriggerNpcID = _infoNode.GetLongValue("TriggerNpcID", 0);
            stepInfo.RatioPower = _infoNode.GetIntValue("RatioPower", 0);
            stepInfo.PowerAspeed = _infoNode.GetFloatValue("PowerAspeed", 0);
            stepInfo.TiltedRatio = _infoNode.GetFloatValue("TiltedRatio", 0);
            stepInfo.BtnPower = _infoNode.GetIntValue("BtnPower", 0);
            stepInfo.NoEventDis = _infoNode.GetIntValue("NoEventDis", 0);
            stepInfo.GravityRatio = _infoNode.GetFloatValue("GravityRatio", 0);
            string eventListString = _infoNode.GetStringValue("EventList",string.Empty);
            // Unlike the effect lists, this has no empty check, so an empty EventList cell still
            // yields one element: the GameTools.IntParse result for an empty string.
            string[] eventList = eventListString.Split(',');
            stepInfo.EventList = new List<int>();
            for (int index = 0; index < eventList.Length; index++)
            {
                stepInfo.EventList.Add(GameTools.IntParse(eventList[index]));
            }
            //检查当前步骤所属的Qte是否已经存在列表
            if (!mQteStepDic.ContainsKey(stepInfo.QteID))
            {
                List<QteStepInfo> list = new List<QteStepInfo>();
                list.Add(stepInfo);
                mQteStepDic.Add(stepInfo.QteID, list);
            }
            else
            {
                mQteStepDic[stepInfo.QteID].Add(stepInfo);
            }
        }
    }

    /// <summary>
    /// Scans the QteID's list linearly and returns the first step whose Step matches, so the list
    /// doesn't need to be sorted. If two rows share a Step, the earlier row wins. Returns null when
    /// either the QteID or the step is missing.
    /// </summary>
    public static QteStepInfo GetQteStepInfo(long QteID, int Step)
    {
        if (!mQteStepDic.ContainsKey(QteID))
        {
            return null;
        }
        var stepList = mQteStepDic[QteID];
        for (int index = 0; index < stepList.Count; index ++)
        {
            var stepInfo = stepList[index];
            if (stepInfo.Step == Step)
            {
                return stepInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Compares only the first step of each QTE, meaning its first row in the table, and returns
    /// that step when its TriggerNpcID matches. Later steps' TriggerNpcID values are never checked.
    /// Missing values read as 0, so an npcID of 0 matches any QTE whose first step has no
    /// TriggerNpcID. With several matches, the first one found while enumerating the dictionary is
    /// returned.
    /// </summary>
    public static QteStepInfo GetNpcTriggerQteStepInfo(long npcID)
    {
        foreach (var item in mQteStepDic)
        {
            var stepList = item.Value;
            if (stepList == null || stepList.Count <= 0)
            {
                continue;
            }

            var stepInfo = stepList[0];
            if (stepInfo.TriggerNpcID == npcID)
            {
                return stepInfo;
            }
        }

        return null;
    }

}
