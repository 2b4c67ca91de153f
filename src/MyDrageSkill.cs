/*
 * Drags skill icons between a list and equip slots and turns each drop into an equip or unequip
 * request, sent as custom command 514. OnEndDrag first puts the icon back under its original
 * parent. It then works out the skill id and source slot from where the drag started, and the
 * target slot from what the pointer is over. Each request stores its kind in callBackType, and the
 * IRecord callbacks dispatch that kind as a client event whenever a record changes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using SysUtils;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class MyDrageSkill : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler ,IRecord
{

    public Transform bg;
    
    public Transform rawParent;


    public GameObject exchange;

    /// <summary>
    /// Stays empty until the first request, so a record callback before then dispatches an empty
    /// event name.
    /// </summary>
    string callBackType = string.Empty;

    public int IsOnDrop { get; set; }

    public void Start()
    {
    }
   

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (this.gameObject.GetComponent<UGUIImageLoader>().GetImage().overrideSprite == null)
            return;



        rawParent = transform.parent;
        this.transform.SetParent(bg.parent.parent);
        SetDraggedPosition(eventData);
        this.gameObject.GetComponent<Image>().raycastTarget = false;

        UnityEngine.PlayerPrefs.SetInt("mark", 0);
        IsOnDrop = 0;
    }
    public void OnDrag(PointerEventData eventData)
    {
        if (gameObject.GetComponent<UGUIImageLoader>().GetImage().overrideSprite == null)
            return;
        SetDraggedPosition(eventData);
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        this.transform.parent = rawParent;
        this.transform.localPosition = Vector3.zero;
        this.gameObject.GetComponent<Image>().raycastTarget = true;

        //判断拖入的是哪个神技
        RoleObject obj = UnitObjectManager.Instance.mRoleObject;
        if (obj == null)
            return;
        int skillgen = obj.DataObject.QueryPropInt("SkillGenre");
        int tricks = obj.DataObject.QueryPropInt("Tricks");

        if (this.gameObject.GetComponent<UGUIImageLoader>().GetImage().overrideSprite == null)
            return;

        var raycast = eventData.pointerCurrentRaycast;
        GameObject go = raycast.gameObject;
        int eIndex = 0;

        long skillId = 0;
       int srcIndex = 0;
        // A parent named Mask means the drag started from an equipped slot: the slot index comes
        // from bg's name and the skill id from SkillColumnRecord. Otherwise the skill id is the
        // name of the parent's parent.
        if (rawParent.name == "Mask")
        {
            srcIndex = GameTools.IntParse(bg.transform.name);
            if (!obj.DataObject.FindRecord("SkillColumnRecord"))
                return;
            
                Var skillClil = Var.zero;
                // The row key is genre × 10 + tricks, so SkillGenre 3 and Tricks 2 give 32. The
                // cell read from that row is the source slot's column. If no row matches, skillId
                // stays 0.
                skillClil.SetInt(skillgen * 10 + tricks);
                int skillRow = obj.DataObject.FindRecordRow("SkillColumnRecord", 0, skillClil, 0);
                if (skillRow >= 0)
                {
                skillId = obj.DataObject.QueryRecordInt64("SkillColumnRecord", skillRow, srcIndex);
                }
            
        }
        else

        {

             skillId = GameTools.LongParse(rawParent.parent.name);


        }


        // Three hit shapes name the target slot. A Mask or Icon takes the index from its parent's
        // name. A child of EquipSkill with an active Mask takes it from its own name. A child of
        // an active Mask takes it from its grandparent's name.
        if (go != null && (go.name == "Mask" || go.name == "Icon") && go.activeSelf)
        {
            eIndex = GameTools.IntParse(go.transform.parent.name);
        }


        else if (go != null && go.transform.parent.name == "EquipSkill" && go.transform.Find("Mask") != null && go.transform.Find("Mask").gameObject.activeSelf)
        {
            eIndex = GameTools.IntParse(go.name);
        }
        else if(go != null && go.transform.parent.name == "Mask" && go.transform.parent.gameObject.activeSelf)
        {
            eIndex = GameTools.IntParse(go.transform.parent.parent.name);
        }            
            else if(skillId > 0&& srcIndex>0)
        {
            SendUnEquipSkillMsg(skillId, srcIndex);
        }
        
        SkillEquipItem skillData = SkillInfoData.GetSkillEquipData(eIndex);
        if (skillData == null)
            return;
        // A target slot whose unlock level is above the role's Level is refused, and no message is
        // sent.
        if ((UnitObjectManager.Instance.mRoleObject != null)&&
            (UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Level")< skillData.UnLocalLevel))
        {
            return;
        }
        if (skillId > 0 && eIndex > 0)
        {
            
            SendEquipSkillMsg(skillId, eIndex);
            
        }

        
    }

    /// <summary>
    /// 发送消息到对应的面板
    /// </summary>
    public void SendToPanel()
    {
        ClientEventManager.Instance.DispatchEvent(callBackType,null);
    }

    void SendEquipSkillMsg(long skillId, int index)
    {
        //id	物品ID号	数值	2
        //hold_id	装备在装备栏中的位置	数值	整数
        VarList args = VarList.GetVarList();
        args.AddInt(2);
        args.AddInt64(skillId);
        args.AddInt(index);
        GameCommand.SendCustom(514, new object[1] { args });
        callBackType = "EquipSkill";
    }

    public void SendUnEquipSkillMsg(long skillId,int index)
    {
        //  id	物品ID号	数值	3
        //old_id  原装备在装备栏中的位置  数值  整数
        VarList args = VarList.GetVarList();
        args.AddInt(3);
        args.AddInt64(skillId);
        args.AddInt(index);
        GameCommand.SendCustom(514, new object[1] { args });

        callBackType = "UnEquipSkill";
    }
    void SetDraggedPosition(PointerEventData eventData)
    {
        RectTransform rt = gameObject.GetComponent<RectTransform>();

        Vector3 globalMousePos;
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rt, eventData.position,
            eventData.pressEventCamera, out globalMousePos))
        {
            rt.position = globalMousePos;
        }
    }

    /// <summary>
    /// Row, grid and clear changes on any record forward the last request kind. The remove-before
    /// and whole-table notifications do nothing.
    /// </summary>
    public void on_record_add_row(string strRecordName, int nRow, int nRows)
    {
        SendToPanel();
    }

    public void on_record_remove_row(string strRecordName, int nRow)
    {
        SendToPanel();
    }

    public void on_record_remove_row_before(string strRecordName, int nRow)
    {
    }

    public void on_record_grid(string strRecordName, int nCount)
    {
        SendToPanel();
    }

    public void on_record_single_grid(string strRecordName, int nRow, int nCol)
    {
        SendToPanel();
    }

    public void on_record_clear(string strRecordName)
    {
        SendToPanel();
    }

    public void on_record_table(int nRecordCount)
    {
    }
}
