/*
 * Loads a character model asynchronously and dresses it for a fashion preview. LoadFashion stores
 * the parent, the callback and the weapon ids, and gives the avatar helper the look data. It then
 * starts a delayed load, which Update counts down. OnModelComplete instantiates the prefab under
 * the parent and hands it to the avatar helper for fashion. It then shares the parent's animator,
 * optionally attaches a weapon effect and finally invokes mCompleteCb. The avatar helper is
 * created once per component and reused across loads.
 */
using System;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class ModelViewCreate : MonoBehaviour
{
    /// <summary>
    /// Set by LoadFashion; the clone is parented here, and SetParentComponent copies this object's
    /// animator controller to the clone.
    /// </summary>
    private Transform mParentTrans;
    /// <summary>
    /// The current instantiated model, or null when none is loaded.
    /// </summary>
    private GameObject mClone;
    private AnimatorRecieverComponent mAnimtor;
    public System.Action<GameObject> mCompleteCb;

    /// <summary>
    /// True while a deferred load is waiting; Update clears it before running mDelayCb.
    /// </summary>
    private bool mDelay;
    public float mDelayTime = 0.2f;
    private float mDeltaTime;
    private System.Action mDelayCb;

    //加载换装之前
    //先加载时装数据
    //加载模型
    //加载时装插件
    //更换模型
    //加载武器特效如果有的话
    //修改时装颜色

    private long mOldWeaponID = -1;
    /// <summary>
    /// The weapon effect is loaded only when both this and mOldWeaponID are above zero, so the -1
    /// default means no effect.
    /// </summary>
    private long mOldfmID = -1;
    private FashionAvatarUtil mAvatar = null;

    public ModelViewCreate()
    {
        mAvatar = new FashionAvatarUtil();
    }

    public float DelayTime
    {
        get
        {
            return mDelayTime;
        }
        set
        {
            mDelayTime = value;
        }
    }

    public GameObject CloneObject
    {
        get
        {
            return mClone;
        }
        set
        {
            mClone = value;
        }
    }

    public AnimatorRecieverComponent Animtor
    {
        get
        {
            return mAnimtor;
        }
        set
        {
            mAnimtor = value;
        }
    }

    /// <summary>
    /// Fashion and jewelry are cleared only when a clone exists, so calling this with no model does
    /// nothing.
    /// </summary>
    public void DestroyModel()
    {
        if (mClone != null)
        {            
            GameObject.Destroy(mClone);
            mAvatar.ClearFashion();
            mAvatar.ClearJewelry();
            mClone = null;        
        }
    }
    /// <summary>
    /// Set on destroy so an asset callback that arrives late does not build a model on a dead
    /// component.
    /// </summary>
    bool isDestroyed;
    public void OnDestroy()
    {
        isDestroyed = true;
        // Shows again the units that OnModelComplete hid with FashionHideAllUnit.
        CameraManager.Instance.FashionShowAllUnit();
        DestroyModel();
    }

    public void LoadModel(bool delay = false)
    {

        HideModel();

        if (delay)
        {
            mDelay = true;
            // The counter starts at 0.2, so the wait is DelayTime minus 0.2 seconds. With the
            // default 0.2, the load fires on the first frame whose deltaTime is positive.
            mDeltaTime = 0.2f;
            mDelayCb = () => {
                DelayLoadModel();
            };
        }
        else
        {
            mDelay = false;
            mDeltaTime = 0f;
            DelayLoadModel();
        }
    }

    private void DelayLoadModel()
    {
        string path = string.Empty;
        // The path comes from data set by PreloadData, so PreloadData must run before this.
        path = mAvatar.GetModelLoadPath();
        IResManager.Instance.LoadAsset(path, OnModelComplete, null, ".prefab");
    }

    public void ShowModel()
    {
        if (mClone == null)
        {
            return;
        }
        mClone.SetActive(true);        
    }

    public void HideModel()
    {
        if (mClone == null)
        {
            return;
        }
        mClone.SetActive(false);
    }

    /// <summary>
    /// Asset-load callback; it returns early if the component is gone or the asset failed to load.
    /// </summary>
    private void OnModelComplete(UnityEngine.Object o, System.Object obj)
    {
        if(isDestroyed)
        {
            return;
        }
        if (o == null)
        {
            return;                   
        }
        // When replacing an earlier clone, only jewelry is cleared here; fashion is reset by
        // SetModel and LoadFashion below.
        if (mClone != null)
        {
            mAvatar.ClearJewelry();
            GameObject.Destroy(mClone);
        }
        mClone = GameObject.Instantiate(o as GameObject);

        var recv = mClone.GetComponent<CGEventRecieverComponent>();
        if(recv!=null)
        {
            // DestroyImmediate removes the component at once, whereas Destroy would leave it in
            // place until the end of the frame.
            GameObject.DestroyImmediate(recv);
        }

        var collider = mClone.GetComponent<CapsuleCollider>();
        if (collider != null)
            GameObject.Destroy(collider);
        mClone.transform.SetParent(mParentTrans);
        // GetComponentsInChildren includes the root, so the whole hierarchy ends up on the Player
        // layer.
        var transforms = mClone.GetComponentsInChildren<Transform>();
        for (int i = 0; i < transforms.Length; i++)
        {
            transforms[i].gameObject.layer = LayerMask.NameToLayer("Player");
        }
        mClone.transform.localPosition = Vector3.zero;
        mClone.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        
        CameraManager.Instance.FashionHideAllUnit();
        if(mClone.name.IndexOf("10010002")>=0)//特殊处理武僧武器
        {
            mClone.AddComponent<CreateWeaponComponent>();
        }
        mClone.AddComponent<CreateRoleAnimator>();
        // The avatar must know the model before LoadFashion applies the stored look to it.
        mAvatar.SetModel(mClone);
        mAvatar.LoadFashion();
        o = null;
        
        LODDistSwitcher[] arrLodDistSwitcher = mClone.GetComponentsInChildren<LODDistSwitcher>();
        // LOD switching is turned off on every switcher so the preview keeps one detail level.
        if (arrLodDistSwitcher != null && arrLodDistSwitcher.Length > 0)
        {
            foreach (LODDistSwitcher lod in arrLodDistSwitcher)
            {
                if (null != lod)
                    lod.lodEnabled = false;
            }
        }

        // The animator is set up and the model shown before the effect and the callback, so the
        // callback receives a visible, animated model.
        SetParentComponent();
        ShowModel();
        if (mOldWeaponID > 0 && mOldfmID > 0)
            CreateFMEffect(mClone.transform, mOldWeaponID, mOldfmID);
        if (mCompleteCb != null)
            mCompleteCb(mClone);
    }

    //加载时装插件特效
    private void CreateFMEffect(Transform trans, long weaponId, long fmId)
    {
        string effect = ItemData.GetEquipEffect(weaponId, fmId);
        string path = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, "Common/", effect);
        // The effect is attached to the weapon bone, and that transform travels as user data to
        // LoadWeaponFMEffectComplete.
        var point = GameDefine.ModelPoint.ModelPoint_Bip001_Weapon;
        var effectPoint = GameDefine.GetModelPoint(trans, point);
        IResManager.Instance.LoadAsset(path, LoadWeaponFMEffectComplete, effectPoint, ".prefab");
    }

    private void LoadWeaponFMEffectComplete(UnityEngine.Object o, System.Object obj)
    {
        if (o == null)
        {
            return;
        }
        // The user data must be the Transform passed by CreateFMEffect; otherwise the effect is
        // discarded.
        var trans = obj as Transform;
        if (trans == null)
            return;

        var effect = GameObject.Instantiate(o) as GameObject;
        // Uses the LayerName set by the caller, not the Player layer given to the model.
        GameTools.SetLayer(effect.transform, LayerMask.NameToLayer(LayerName));
        effect.transform.SetParent(trans);
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localRotation = Quaternion.identity;
    }

    public void ZoomIn()
    {
    }

    public void ZoomOut()
    {
    }

    public void UpdateJewelry(string parts)
    {
        mAvatar.LoadJewelry(parts);
    }

    public void UpdateFashionColor(int fashionID, string parts, string modelID)
    {
        mAvatar.LoadFashionColor(fashionID, parts, modelID);
    }

    public void PutOnSingleJewelry(int jewelryID)
    {
        mAvatar.PutOnSingleJewelry(jewelryID);
    }

    private void RefreshSelfShadowObject(GameObject model, Camera cam)
    {
    }

    private string mLayerName;

    public string LayerName
    {
        get
        {
            return mLayerName;
        }
        set
        {
            mLayerName = value;
        }
    }

    private float mFieldofView;

    public float FieldofView
    {
        get
        {
            return mFieldofView;
        }
        set
        {
            mFieldofView = value;
        }
    }

    /// <summary>
    /// Entry point for a preview: it clears the old model, records the parent, the callback and the
    /// weapon ids, preloads the look data and then always starts a delayed load.
    /// </summary>
    public void LoadFashion(Transform parent, System.Action<GameObject> cb, string modelID, int job, int fashionID = 0, string fashionParts = null, string jewelryParts = null, long weaponId = -1, long fmId = -1)
    {
        DestroyModel();
        mParentTrans = parent;
        mCompleteCb = cb;
        mOldWeaponID = weaponId;
        mOldfmID = fmId;
        // The job is narrowed to byte, so values above 255 wrap; for example, 257 becomes 1.
        mAvatar.PreloadData(modelID, fashionID, fashionParts, jewelryParts, (byte)job, "Player");
        LoadModel(true);
    }

    /// <summary>
    /// Gives the clone the parent's animator controller and points the parent's CreateRoleAnimator
    /// at the clone's Animator. It relies on the parent carrying both components.
    /// </summary>
    private void SetParentComponent()
    {
        if (mParentTrans == null)
        {
            return;
        }
        var parentObject = mParentTrans.gameObject;
        var parentAnim   = parentObject.GetComponent<Animator>();
        var cloneAnim = mClone.GetComponent<Animator>();
        if (cloneAnim == null)
        {
            cloneAnim = mClone.AddComponent<Animator>();
        }
        cloneAnim.runtimeAnimatorController = parentAnim.runtimeAnimatorController;
        var creator = parentObject.GetComponent<CreateRoleAnimator>();
        creator.mAnimator = cloneAnim;
    }

    public void SetWuqiComponent(UnityEngine.Transform t, int type)
    {
        if (t == null)
        {
            return;
        }
        var paoName = string.Empty;
        // The slot selects which bone path under the clone receives the copied controller: left
        // hand or the Bip001 weapon node.
        if (type == (int)EWeaponSlot.LeftHand)
        {
            paoName = "Bip001 L Hand/WQ/L_WQ_1";
        }
        else if (type == (int)EWeaponSlot.RightHand)
        {
            paoName = "Bip001/WQ";
        }

        var parentObject = t.gameObject; 
        var goalObject = mClone.transform.Find(paoName).gameObject;
        var oldPao = parentObject.GetComponent<UnityEngine.Animator>();
        var pao = goalObject.GetComponent<UnityEngine.Animator>();
        if(pao == null)
        {
            pao = goalObject.AddComponent<UnityEngine.Animator>();
        }
        // Copies the controller from t's Animator onto the weapon node of the current clone,
        // adding an Animator there if none exists.
        pao.runtimeAnimatorController = oldPao.runtimeAnimatorController;
    }

    void Update()
    {
        if (mDelay)
        {
            // The time is accumulated per frame; once it exceeds mDelayTime, the flag and counter
            // reset before the stored load runs, so it fires once per LoadModel call.
            mDeltaTime += Time.deltaTime;
            if (mDeltaTime > mDelayTime)
            {
                mDelay = false;
                mDeltaTime = 0f;
                mDelayCb();
            }
        }
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
        // Releases the avatar helper whenever the component is disabled, independently of
        // OnDestroy.
        if (mAvatar != null)
            mAvatar.Destroy();
    }

}
