/*
 * Holds one attachment's unique id, configuration id, owning unit object and attachment type. The
 * two ids have private setters, so OnInit is the only way to assign them, while UnitObject and
 * AttachType can be changed freely.
 */
using XLua;
using UnityEngine;

public class IAttachment
{
    /// <summary>
    /// 技能实体
    /// </summary>
    public IUnitObject UnitObject;

    /// <summary>
    /// 配置id
    /// </summary>
    public long AttachID { get; private set; }

    /// <summary>
    /// 唯一id
    /// </summary>
    public long UID { get; private set; }

    /// <summary>
    /// 附加类型
    /// </summary>
    public int AttachType;

    /// <summary>
    /// Stores the three values exactly as given, with no checks, so a null unit object is kept as
    /// null.
    /// </summary>
    public void OnInit(long uid, long attachID, IUnitObject unitObject)
    {
        UID = uid;
        AttachID = attachID;
        UnitObject = unitObject;
    }

    public void PlayAction(string action)
    {

    }

    public void SetActive(bool isActive)
    {

    }

    public static IAttachment CreateAttachment(long uid, long attachID, IUnitObject unitObject)
    {
        IAttachment attachment = null;
        return attachment;
    }

    public void OnDestroy()
    {

    }
}
