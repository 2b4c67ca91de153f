/*
 * Reads the guide config into static lookup tables of guides and their ordered steps. Init passes
 * LoadGuideDataComplete to the resource manager. That callback turns each Object/Property node
 * into a GuideItemData, and each of its Step child nodes into a GuideStepData, appended in
 * document order. Each guide is stored in mGuideDic under its guideId. Callers look a guide up by
 * id through a hashed lookup, or by keyValue through a linear scan. Both lookups return null
 * before the load callback has run or when nothing matches.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using TinyBinaryXml;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class GuideItemData
{
    public int guideId;
    public int mainType;
    public int subType;
    public long keyValue;
    public string mainPanelName;
    public int nextGuideId;
    /// <summary>
    /// Set by the loader only when the OnLineFinish byte is exactly 1; every other value, including
    /// 0 and 2, gives false.
    /// </summary>
    public bool onLineFinish = false;
    public List<GuideStepData> stepData;

    /// <summary>
    /// The list is created here so the loader can append steps without a null check, and a guide
    /// with no Step nodes keeps an empty list rather than null.
    /// </summary>
    public GuideItemData()
    {
        stepData = new List<GuideStepData>();
    }
}

[LuaCallCSharp]
[Hotfix]
public class GuideStepData
{
    public int stepId;                 //步骤id
    public int nextGuideId;            //进入下一个引导ID
    public byte isHightLight;           //是否高亮
    public string prefabName;          //预设名字
    public string path;                //控件路径
    public string childPath;           //高亮控件子节点路径
    public string tipPath;             //tip控件路径
    public byte guideType;              //引导类型 0-tip指引 1-点击指引(空白区域不会点击,但是不会触发panel的点击关闭,控件需要点击关闭的需要自己调用关闭的函数,或者取消勾选点击按钮关闭) 2-点击和拖动指引 3-剧情
    public byte eventType;              //事件类型 0-panel 1-button 2-toggle 3-拖动事件
    public byte tipType;                //tip显示样式 0-无tip 1-正常提示 2-波浪提示 3-选中
    public int sortOrder;              //状态
    public int jumpStepId;             //跳转步骤id
    public string tip;                //提示文字
    public byte tipState;               //提示文字显示状态 0-下面,1-左,2-上, 3-右
    /// <summary>
    /// Filled from a comma-separated pair such as "120,-40"; a value without exactly two parts
    /// leaves this at Vector2.zero, as do effectPos and arrowPosDelta.
    /// </summary>
    public Vector2 tipPos;          //提示文字的坐标
    public Vector2 effectPos;       //收拾点击特效的坐标
    public byte direction;              //收拾拖动方向 0-从下往上, 1-从左到右, 2-从上到下, 3-从右到左
    public byte sendMessage;            //客户端请求服务器,引导完成扣除的费用,对应推送消息id
    public bool closeViewFinish;       //closeview后完成引导
    public byte specialType;            //引导类型 0-正常引导 1-剧情动画引导
    public byte specialStep;            //剧情部分步骤
    public byte delayBegin;             //延迟开始
    public bool isBegin = false;        //开始界面后开始guide
    public int CGId;                   //对应CG播放，0-不播放
    public string bubbleContent;      //播放气泡内容
    public byte bubbleRoleIconType;     //气泡头像的图片 0-自己 1-npc
    public long bubbleNpcId;           //显示对应npc头像id
    public float bubbleTime;           //气泡播放的时间

    public Vector2 arrowPosDelta; //下箭头相对于箭头的坐标
    public string extraImageName; //额外特效Image名字
    public byte extraDirection;        // 0-表示箭头不动 1-旋转180度 2-旋转270度 
    public string effectName;       //开场或结束的特效名称
    public string otherEffectName;  //结束的其他特效名称
    public string openPanelParam;   //injetool等面板开启参数(英文逗号分割)
    public byte activityId;             //某一类引导健全
    public byte checkConditioned;       //引导前的校验方法 0-引导不限 1-等级 2-指定地图 3-开启injetool面板 4-任务  5-镖车是否刷新  6-点击相应按钮后进入新地图 7-npc出现
    public byte gotoStepId;            //校验通过后的跳转步骤
    public bool stopGuide;             //关闭引导
    public string checkParam;       //校验参数,根据对应的type配置
    public int paramNum;               //校验参数个数
    public byte waitFrames;         //等待完成后的延迟时间,单位帧
    public byte addPanelHideTween;  //引导结束后整体面板淡入 1-添加
    /// <summary>
    /// Left null when the NeedItemId attribute is null or empty, so readers must check for null
    /// before indexing.
    /// </summary>
    public string[] needItemIds;    //是否要识别新手引导需要的道具
    public string showPanelName;
    public string targetBtnName;    //引导需要点击控件下面的按钮名字
}

[LuaCallCSharp]
[Hotfix]
public class GuideData : IConfigData
{
    /// <summary>
    /// Shared by every GuideData instance; the loader fills it and both lookup methods only read
    /// it.
    /// </summary>
    public static Dictionary<int, GuideItemData> mGuideDic = new Dictionary<int, GuideItemData>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "function_guide_config"), LoadGuideDataComplete);
    }

    /// <summary>
    /// Returns without touching mGuideDic when the loaded object is not a TextAsset, so any earlier
    /// contents stay in place.
    /// </summary>
    private static void LoadGuideDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
            return;
        // Clearing first makes a repeated load replace the table instead of merging stale guides
        // into it.
        mGuideDic.Clear();
        TbXmlNode docNode = TinyBinaryXml.TbXml.Load(text.bytes).docNode;
        // Each matched Property node becomes one guide, whose Step children are read below.
        var itemNodes = docNode.GetNodes("Object/Property");
        foreach (var node in itemNodes)
        {
            GuideItemData itemData = new GuideItemData();
            itemData.guideId = node.GetIntValue("GuideID");
            itemData.mainType = node.GetIntValue("MainType");
            itemData.subType = node.GetIntValue("SubType");
            itemData.keyValue = node.GetLongValue("KeyValue");
            itemData.mainPanelName = node.GetStringValue("MainPanelName");
            itemData.nextGuideId = node.GetIntValue("NextGuideID");
            itemData.onLineFinish = (node.GetByteValue("OnLineFinish") == 1) ? true : false;
            var stepNodes = node.GetNodes("Step");
            // A guide without Step nodes is still stored, with an empty step list.
            if (stepNodes != null)
            {
                foreach (var childNode in stepNodes)
                {
                    GuideStepData stepData = new GuideStepData();
                    stepData.stepId = childNode.GetIntValue("StepId");
                    stepData.nextGuideId = childNode.GetIntValue("NextGuideID");
                    stepData.isHightLight = childNode.GetByteValue("IsHightLight");
                    stepData.guideType = childNode.GetByteValue("GuideType");
                    stepData.tipType = childNode.GetByteValue("TipType");
                    stepData.prefabName = childNode.GetStringValue("PrefabName");
                    stepData.path = childNode.GetStringValue("Path");
                    stepData.childPath = childNode.GetStringValue("ChildPath");
                    stepData.tipPath = childNode.GetStringValue("TipPath");
                    stepData.eventType = childNode.GetByteValue("EventType");
                    stepData.jumpStepId = childNode.GetIntValue("JumpStepId");
                    stepData.tip = childNode.GetStringValue("Tip");
                    stepData.tipState = childNode.GetByteValue("TipState");
                    // For a TipPos of "12.5,30" the split yields two parts, and tipPos becomes
                    // (12.5, 30). A value such as "5" or "1,2,3" gives one or three parts and
                    // falls back to zero.
                    string[] tipPos = childNode.GetStringValue("TipPos").Split(',');
                    if (tipPos.Length == 2)
                    {
                        Vector2 tmpVector = Vector2.zero;
                        tmpVector.x = GameTools.FloatParse(tipPos[0]);
                        tmpVector.y = GameTools.FloatParse(tipPos[1]);
                        stepData.tipPos = tmpVector;
                    }
                    else
                    {
                        stepData.tipPos = Vector2.zero;
                    }
                    string[] effectPos = childNode.GetStringValue("EffectPos").Split(',');
                    if (effectPos.Length == 2)
                    {
                        Vector2 tmpVector = Vector2.zero;
                        tmpVector.x = GameTools.FloatParse(effectPos[0]);
                        tmpVector.y = GameTools.FloatParse(effectPos[1]);
                        stepData.effectPos = tmpVector;
                    }
                    else
                    {
                        stepData.effectPos = Vector2.zero;
                    }
                    stepData.direction = childNode.GetByteValue("Direction");
                    stepData.sendMessage = childNode.GetByteValue("SendMessage");
                    stepData.closeViewFinish = (childNode.GetByteValue("CloseViewFinish") == 1) ? true : false;
                    stepData.specialType = childNode.GetByteValue("SpecialType");
                    stepData.specialStep = childNode.GetByteValue("SpecialStep");
                    stepData.sortOrder = childNode.GetIntValue("SortOrder");
                    stepData.bubbleContent = childNode.GetStringValue("BubbleContent");
                    stepData.delayBegin = childNode.GetByteValue("DelayBegin");
                    stepData.CGId = childNode.GetIntValue("CGId");

                    stepData.bubbleRoleIconType = childNode.GetByteValue("BubbleRoleIconType");
                    // Both fields are read as int and widened: bubbleNpcId to long, and bubbleTime
                    // to float. A BubbleTime of 3 therefore becomes 3.0, and fractional times in
                    // the config are not kept.
                    stepData.bubbleNpcId = childNode.GetIntValue("BubbleNpcId");
                    stepData.bubbleTime = childNode.GetIntValue("BubbleTime");
                    string[] arrowPosDelta = childNode.GetStringValue("ArrowPosDelta").Split(',');
                    if (arrowPosDelta.Length == 2)
                    {
                        Vector2 tmpVector = Vector2.zero;
                        tmpVector.x = GameTools.FloatParse(arrowPosDelta[0]);
                        tmpVector.y = GameTools.FloatParse(arrowPosDelta[1]);
                        stepData.arrowPosDelta = tmpVector;
                    }
                    else
                    {
                        stepData.arrowPosDelta = Vector2.zero;
                    }

                    stepData.effectName = childNode.GetStringValue("EffectName");
                    stepData.otherEffectName = childNode.GetStringValue("OtherEffectName");
                    stepData.openPanelParam = childNode.GetStringValue("OpenPanelParam");
                    stepData.activityId = childNode.GetByteValue("ActivityId");
                    stepData.checkConditioned = childNode.GetByteValue("CheckConditioned");
                    // Stored as a byte although stepId is an int, so a target step this field
                    // names must fit in 0–255.
                    stepData.gotoStepId = childNode.GetByteValue("GotoStepId");
                    stepData.stopGuide = childNode.GetByteValue("StopGuide") == 1 ? true : false;
                    stepData.checkParam = childNode.GetStringValue("CheckParam");
                    stepData.paramNum = childNode.GetIntValue("ParamNum");
                    stepData.waitFrames = childNode.GetByteValue("WaitFrames");
                    stepData.addPanelHideTween = childNode.GetByteValue("AddPanelHideTween");
                    stepData.showPanelName = childNode.GetStringValue("ShowPanelName");
                    stepData.targetBtnName = childNode.GetStringValue("TargetBtnName");

                    stepData.extraImageName = childNode.GetStringValue("ExtraImage");
                    stepData.extraDirection = childNode.GetByteValue("ExtraDirection");
                    // The split keeps the raw strings; "101,102" becomes two entries, and no
                    // numeric parsing happens here.
                    string itemIds = childNode.GetStringValue("NeedItemId");
                    if(!string.IsNullOrEmpty(itemIds))
                    {
                        stepData.needItemIds = itemIds.Split(',');
                    }
                    // Steps keep the order of their Step nodes in the config, not an order sorted
                    // by stepId.
                    itemData.stepData.Add(stepData);
                }
            }
            // When two Property nodes share a GuideID, the later one overwrites the earlier, so
            // the last definition in the file wins.
            if (mGuideDic.ContainsKey(itemData.guideId))
            {
                mGuideDic[itemData.guideId] = itemData;
            }
            else
            {
                mGuideDic.Add(itemData.guideId, itemData);
            }
        }
    }

    /// <summary>
    /// TryGetValue sets itemData to null on a miss, and the explicit return null gives the same
    /// result.
    /// </summary>
    public static GuideItemData GetGuideItemDataByGuideId(int guideId)
    {
        GuideItemData itemData = null;
        if (mGuideDic.TryGetValue(guideId, out itemData))
        {
            return itemData;
        }
        return null;
    }

    /// <summary>
    /// Walks all stored guides and returns the first whose keyValue equals the argument. When
    /// several guides share a keyValue, the one returned depends on dictionary enumeration order.
    /// </summary>
    public static GuideItemData GetGuideItemDataBySkillId(long skillid)
    {
        foreach (var kvp in mGuideDic.Values)
        {
            if (kvp.keyValue == skillid)
            {
                return kvp;
            }
        }
        return null;
    }
}
