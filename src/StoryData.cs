/*
 * Loads the story table asset into the static mConfigDic, keyed by node ID, and answers lookups
 * through GetStoryItem. Init requests the asset, and the callback turns each story node into a
 * StoryItem, filling in defaults for attributes that are missing. Lookups return null until the
 * asset has loaded and for any unknown ID.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

using TinyBinaryXml;
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class StoryData : IConfigData
{

  public static Dictionary<int, StoryItem> mConfigDic = new Dictionary<int, StoryItem>();
  public override void Init()
  {
    IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "story", LoadConfigComplete, null, ".bytes", false);
  }
  /// <summary>
  /// 加载剧情配置文件后的回调
  /// </summary>
  static void LoadConfigComplete(Object o, object obj)
  {
    TextAsset text = o as TextAsset;
    if (text == null)
      return;
    // Cleared so a reload replaces earlier entries; a duplicate ID keeps the last node.
    mConfigDic.Clear();

    TbXmlDoc doc = TbXml.Load(text.bytes);
    TbXmlNode root = doc.docNode;
    List<TbXmlNode> charList = root.GetNodes("storys/story");
    foreach (TbXmlNode charNode in charList)
    {
      int id = charNode.GetIntValue("ID", 0);

      StoryItem item = new StoryItem();
      item.ID = id;
      item.NoComplete = charNode.GetIntValue("NoComplete", 0);
      item.NpcId = charNode.GetIntValue("NpcId", 0);
      item.Type = charNode.GetByteValue("Type", 0);
      item.Content = charNode.GetStringValue("Content", string.Empty);
      string nextID = charNode.GetStringValue("NextID", string.Empty);
      if (!string.IsNullOrEmpty(nextID))
      {
        // A comma list such as "3,4" adds 3 and 4 to NextID in that order.
        string[] strs = nextID.Split(',');
        for (int i = 0; i < strs.Length; i++)
        {
          item.NextID.Add(GameTools.IntParse(strs[i]));
        }
      }
      item.Path = charNode.GetStringValue("Path", string.Empty);
      item.BossSound = charNode.GetIntValue("BossSound", 0);
      // When absent, Skip and Pause default to 1 and Time defaults to 3, not 0.
      item.Skip = charNode.GetIntValue("Skip", 1);
      item.Pause = charNode.GetByteValue("Pause", 1);
      item.Time = charNode.GetFloatValue("Time", 3);
      item.EmojiName = charNode.GetStringValue("EmojiName", string.Empty);
      item.Position = StringParseUntil.ParseStr2Vec3(charNode.GetStringValue("Position", string.Empty));
      item.Action = charNode.GetStringValue("Action", string.Empty);
      string nextBB = charNode.GetStringValue("NextBB", string.Empty);
      if (!string.IsNullOrEmpty(nextBB))
      {
        // Expects "node,delay": "12,500" gives nextBB 12 and delay 500. A value with no comma
        // throws on strs[1].
        string[] strs = nextBB.Split(',');
        item.delay = int.Parse(strs[1]);//延时时间
        item.nextBB = int.Parse(strs[0]);//关联的剧情节点
      }
      // These flags are true only when the value is exactly 1.
      item.isSkill = charNode.GetIntValue("IsSkillBB", 0) == 1;
      item.needSynchronous = charNode.GetIntValue("NeedSynchronous", 0) == 1;

      item.cgCameraName = charNode.GetStringValue("CGCameraName", string.Empty);

      item.ContentPit = charNode.GetByteValue("ContentPit", 0);
      item.whetherDisplay = charNode.GetIntValue("whetherDisplay", 0);

      item.KillThreshold = charNode.GetIntValue("KillThreshold", 0);
      item.waitTime = charNode.GetIntValue("waitTime", 0);

      // Integer division: 1500 becomes 1 and 999 becomes 0.
      item.BubbleLateTime = charNode.GetIntValue("BubbleLateTime", 0) / 1000;

      mConfigDic[id] = item;
    }
  }

  public static StoryItem GetStoryItem(int id)
  {
    if (mConfigDic.ContainsKey(id))
    {
      return mConfigDic[id];
    }
    return null;
  }
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class StoryItem
{
  public int ID;
  public int NoComplete;

  /// <summary>
  /// 剧情节点类型 ，0 测试
  /// </summary>
  public byte Type;
  public string Path;//资源路径
  public int NpcId;//NPC ID
  public SysUtils.ObjID objId;//NPC通道
  public string Content;
  public List<int> NextID = new List<int>();
  public int BossSound;
  public int Skip;
  public byte Pause;
  public float Time;
  /// <summary>
  /// 气泡表情动画名
  /// </summary>
  public string EmojiName;
  /// <summary>
  /// emoji坐标
  /// </summary>
  public Vector3 Position;
  public string Action;
  public int delay;//表示延迟时间
  public int nextBB;
  public bool isSkill;//是否为技能节点，是否要填补技能时间
  public bool needSynchronous; //true:代表需要和服务器进行同步

  public string cgCameraName;//CG相机名字
  public byte ContentPit;//剧情文本，默认为0，1表示坑位
  public int whetherDisplay;
  public int KillThreshold;//性能剧情中此值用于指定对话开始的具体杀怪数量
  public int waitTime;//纯文字描述表中每层的剧情到该层最后一条表现文字剧情自动消失时间（时间到后刷新剧情内容到NextID，剧情内容表中未填写为最后一条剧情）
  public int BubbleLateTime;//气泡显示的延时时间
}
