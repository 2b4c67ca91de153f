/*
 * Equipment model attached to a unit. OnInit reads the equip entry for attachId, builds the asset
 * path from the attachment resource prefix plus the entry's model, and parents the model under the
 * owner's child named by BandTrans. The model is taken from the pool at once, or instantiated when
 * an async load completes. OnDestroy returns the model to the pool and clears the ids and
 * references. CreateAttachment is the checked entry point that looks up the entry before calling
 * OnInit.
 */
using UnityEngine;
using XLua;

/// <summary>
/// 角色附属品 如:武器、装备
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class IAttachment {
    /// <summary>
    /// 拥有者唯一ID
    /// </summary>
    public long UID { get; private set; }
    /// <summary>
    /// 此挂载点唯一ID
    /// </summary>
    public long AttachID { get; private set; }
    /// <summary>
    /// 拥有者引用
    /// </summary>
    public IUnitObject UnitObject {
        get;
        set;
    }
    /// <summary>
    /// 挂载物类型
    /// </summary>
    public int AttachType { get; set; }

    /// <summary>
    /// 路径
    /// </summary>
    protected string mAttachPath;
    /// <summary>
    /// 模型
    /// </summary>
    protected GameObject mAttachModel;

    /// <summary>
    /// 装备数据
    /// </summary>
    protected EquipDataItem mEquipDataItem;

    public IAttachment() {
        mAttachPath = string.Empty;
    }

    /// <summary>
    /// Needs an equip entry for attachId; a missing one throws at EquipType, which CreateAttachment
    /// avoids by checking first.
    /// </summary>
    public virtual void OnInit(long unitId, long attachId, IUnitObject owner) {
        UID = unitId;
        AttachID = attachId;
        UnitObject = owner;

        mEquipDataItem = ItemData.GetEquip(attachId);
        var resPath = ResourcesDefine.mAttachmentPath;
        AttachType = mEquipDataItem.EquipType;
        mAttachPath = GameTools.StringBuilder(resPath, mEquipDataItem.Model);
        if (PoolManager.Instance.InPool(mAttachPath)) {
            var transformName = mEquipDataItem.BandTrans;
            // Transform.Find returns null when no child matches that name, and SetParent(null)
            // then leaves the model at the scene root.
            var bandTransform = owner.ModelObject.transform.Find(transformName);
            mAttachModel = PoolManager.Instance.GetPool(mAttachPath);
            mAttachModel.transform.SetParent(bandTransform);
            mAttachModel.transform.localPosition = Vector3.zero;
            mAttachModel.transform.localRotation = Quaternion.identity;
        } else {
            IResManager.Instance.LoadAsset(mAttachPath, LoadmAttachModelComplete);
        }
    }

    private void LoadmAttachModelComplete(Object o, object obj) {
        if (o == null) {
            return;
        }
        // Skips a load that finishes after OnDestroy cleared UnitObject, or after the owner's
        // model is gone; the loaded asset is then not instantiated.
        if (UnitObject == null || UnitObject.ModelObject == null) {
            return;
        }

        var transformName = mEquipDataItem.BandTrans;
        var bandTransform = UnitObject.ModelObject.transform.Find(transformName);

        mAttachModel = Object.Instantiate(o) as GameObject;
        mAttachModel.transform.SetParent(bandTransform);
        mAttachModel.transform.localPosition = Vector3.zero;
        mAttachModel.transform.localRotation = Quaternion.identity;
        mAttachModel.name = mAttachPath;
    }

    public virtual void PlayAction(string actionName) {
    }

    public virtual void SetActive(bool active) {
        if (mAttachModel != null) {
            mAttachModel.SetActive(active);
        }
    }

    public virtual void OnDestroy() {
        UID = 0;
        UnitObject = null;
        AttachID = 0;
        mEquipDataItem = null;
        mAttachPath = string.Empty;
        if (mAttachModel != null) {
            PoolManager.Instance.AddPool(mAttachModel);
        }
    }

    public static IAttachment CreateAttachment(long unitId, long attachId, IUnitObject owner) {
        IAttachment attachment = null;
        EquipDataItem item = ItemData.GetEquip(attachId);
        if (item == null) {
            LogManager.Instance.LogError("item null:", attachId);
            return null;
        }
        var type = item.EquipType;
        // Type 10 gets no attachment and the method returns null, as for a missing entry; every
        // other type is built as a plain IAttachment.
        if (type != 10) {
            attachment = new IAttachment();
        }
        if (attachment != null) {
            attachment.OnInit(unitId, attachId, owner);
        }
        return attachment;
    }

}
