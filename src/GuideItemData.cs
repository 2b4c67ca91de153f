/*
 * Plain record for one guide step: links to other steps by id, arrow, background, text and mask
 * layout, and its trigger.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuideItemData
{
    public int Id;
    public int TargetGuideId;
    public List<int> ExactTimeGuideIds;
    public int NextGuideId;
    public string ArrowPath;
    public Vector2 ArrowOffset;
    public int ArrowDirection;
    public bool ArrowTurn;
    public string BgPath;
    public bool BgIsTarget;
    public Vector2 BgOffset;
    public Vector2 BgSize;
    public float BgAngle;
    public bool ShowHand;
    public string Txt;
    public Vector2 TxtPos;
    public int TxtWidth;
    public int TxtDirection;
    public bool IsMask;
    public Vector2 MaskPos;
    public int MaskWidth;
    public GuideTrigger TriggerSource;
    public string TriggerParams;
    public int EditorId;
    public int ParentEditorId;
    public string EventId;
    public string ViewName;
    /// <summary>
    /// GuideData.GetGuideItemDataBySkillId widens this int to long to compare it.
    /// </summary>
    public int skillId;
    public int attackType;
    public int npc_id;
    public bool isNewer;//是否为新手引导
}
