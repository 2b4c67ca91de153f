/*
 * Shows a fashion model preview on a RawImage. LoadFashion or PreviewLoadFashion hands avatar data
 * to FashionAvatarUtil, then LoadModel hides the view and either loads at once or arms a timer
 * that Update fires. The asset callback OnModelComplete builds the model under a new root at the
 * player role's pose, moves it onto the ModelView layer, attaches animator and cutter components,
 * hands them to the avatar helper and shows the view. Pointer clicks raycast that layer to report
 * the clicked part, and drags rotate the scene camera through CameraManager.
 */
using System;
using UnityEngine;
using Vectrosity;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// 摄像机对着模型的操作组件
/// </summary>
[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class ModelViewOperator : MonoBehaviour, IPointerClickHandler, IDragHandler ,IPointerUpHandler {

    private GameObject mCameraObj;

    private Transform mModelTrans = null;

    private Camera mCamera = null;

    private GameObject mClone = null;

    private AnimatorRecieverComponent mAnimtor = null;

    private RawImage mCanvas = null;

    //允许拖拽
    private bool mCanDrag = false;

    /// <summary>
    /// Set by LoadFashion; used only to name the root object as "&lt;id&gt;(Model)".
    /// </summary>
    string mModelId = string.Empty;

    public Action onClick;

    /// <summary>
    /// While true, Update adds frame time to mDeltaTime and runs mDelayCb once the total passes
    /// mDelayTime, then clears the flag.
    /// </summary>
    private bool mDelay = false;

    public float mDelayTime = 0.2f;

    private float mDeltaTime;

    private Action mDelayCb;

    private FashionAvatarUtil mAvatar = new FashionAvatarUtil();

    private ModelCutter mCutter;

    /// <summary>
    /// Set in OnDestroy so an asset load that finishes later is ignored by OnModelComplete.
    /// </summary>
    private bool isDestroyed = false;
    //镜头拉到此物体, 镜头跟着转
    private Transform mLookAt = null;

    //镜头转动参数
    private Vector2 mOldPos = Vector2.zero;

     public float DelayTime
    {
        get
        {
            return this.mDelayTime;
        }
        set
        {
            this.mDelayTime = value;
        }
    }

    public GameObject CloneObject
    {
        get
        {
            return this.mClone;
        }
        set
        {
            this.mClone = value;
        }
    }

    public AnimatorRecieverComponent Animtor
    {
        get
        {
            return this.mAnimtor;
        }
        set
        {
            this.mAnimtor = value;
        }
    }

    // Model管理相关
    //-------------------
    public void DestroyModel()
    {
        // Does nothing when no model has been built, so it can run more than once.
        if (mClone != null)
        {
            Destroy(mClone);
            mClone = null;

            UnRegisterCelShadingLight();
        }
    }

    public void OnDestroy()
    {
        // Clears the role's look-at target before the LookAtPoint under the model goes away, then
        // restores the units that OnModelComplete hid.
        SetCameraLookAt(null);
        mLookAt = null;

        isDestroyed = true;
        CameraManager.Instance.FashionShowAllUnit();
        DestroyModel();
        if(mCameraObj != null)
        {
            Destroy(mCameraObj);
            mCameraObj = null;
        }
    }

    //-------------------

    //-------------------
    // ModelView View相关
    public void Initialize( int w, int h, bool isdrag = false )
    {
        mCanDrag = isdrag;
        // The preview uses whichever camera CameraManager currently holds, not a camera of its
        // own; drag rotation works only when isdrag is true.
        mCamera = CameraManager.Instance.mCurrentCamera;
    }

    public void LoadModel(bool delay = false)
    {
        // The view is blanked first, so the old model is not shown while the new one loads.
        HideModel();
        if (delay)
        {
            mDelay = true;
            // The timer starts at 0.2 rather than 0. With the default mDelayTime of 0.2, the first
            // Update with deltaTime 0.016 reaches 0.216 > 0.2 and loads on that frame.
            mDeltaTime = 0.2f;
            mDelayCb = ()=>
            {
                DelayLoadModel();
            };
        }else
        {
            mDelay = false;
            mDeltaTime = 0;
            DelayLoadModel();
        }
    }

    private void DelayLoadModel()
    {
        string name = string.Empty;
        // The prefab path comes from the data set earlier by PreloadData or PreviewLoadData.
        name = mAvatar.GetModelLoadPath();

        if (mClone != null)
        {
            // The camera is unparented before the old root is destroyed, so it is not destroyed
            // with the model if it was parented under it.
            mCamera.transform.parent = null;
            mAvatar.ClearJewelry();
            GameObject.Destroy(mClone);
        }
        
        // Loading is asynchronous; the model is only built in OnModelComplete.
        IResManager.Instance.LoadAsset( name, OnModelComplete, null, ".prefab", true);
    }

    private void ShowModel()
    {
        // The RawImage is enabled even when no model exists yet.
        mCanvas.enabled = true;
        if (mClone == null)
            return;

        mClone.SetActive(true);
    }

    private void HideModel()
    {
        mCanvas.enabled = false;
        if ( mClone == null )
            return;

        mClone.SetActive( false );
    }

    private void OnModelComplete(UnityEngine.Object o, System.Object obj)
    {
        if (isDestroyed)
        {
            return;
        }

        if (o == null)
        {
            return;
        }

        // Another load may have finished since DelayLoadModel ran, so any clone is replaced here
        // too.
        if (mClone != null)
        {
            mCamera.transform.parent = null;
            mAvatar.ClearJewelry();
            GameObject.Destroy(mClone);
        }

        GameObject model = UnityEngine.Object.Instantiate(o as GameObject) as GameObject;
        Transform tran = model.transform;

        // A LookAtPoint from the prefab is reused, else one is created; either way it sits one
        // unit above the model's origin.
        mLookAt = tran.Find("LookAtPoint");
        if(mLookAt == null)
        {
            mLookAt = new GameObject("LookAtPoint").transform;
        }
        mLookAt.SetParent(tran);
        mLookAt.localPosition = new Vector3(0f, 1f, 0f);
        mLookAt.localRotation = Quaternion.identity;

        SetCameraLookAt(mLookAt);

        // The root capsule is removed so it cannot catch CheckClickPart's raycast ahead of the
        // part colliders.
        var capsule = model.GetComponent<CapsuleCollider>();
        if(capsule != null)
        {
            GameObject.Destroy(capsule);
        }

        // The prefab instance goes under a fresh root, which survives scene loads until
        // DestroyModel removes it.
        mClone = new GameObject(mModelId + "(Model)");
        model.transform.SetParent( mClone.transform );
        GameObject.DontDestroyOnLoad(mClone);

        // Every child goes onto ModelView, the layer CheckClickPart raycasts against.
        Transform[] transforms = model.GetComponentsInChildren<Transform>();
        for ( int i = 0; i < transforms.Length; i++ )
        {
            transforms[i].gameObject.layer = LayerMask.NameToLayer("ModelView");
        }

        // The model stands where the role stands, and the other units are hidden so only the
        // preview is seen.
        mClone.transform.position = UnitObjectManager.Instance.mRoleObject.Transform.position; //改为同角色位置
        mClone.transform.rotation = UnitObjectManager.Instance.mRoleObject.Transform.rotation;
        CameraManager.Instance.FashionHideAllUnit();

        mAnimtor = model.AddComponent<AnimatorRecieverComponent>();
        mAnimtor.PlayAction("NormalIdle");

        // The cutter takes the fashion ID the avatar helper loaded, and is also handed to the
        // helper.
        mCutter = model.AddComponent<ModelCutter>();
        mCutter.SetFashionID(mAvatar.mPreFashionID);

        mAvatar.SetModel(model);
        mAvatar.SetCutter(mCutter);
        mAvatar.LoadFashion();

        o = null;

        //武器
        Transform weapon = model.transform.Find("WQ");
        // If the model has a "WQ" child, a copy of the role's weapon effect is attached there,
        // reset to the local origin, and put on the ModelView layer.
        if (weapon != null && UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.mRoleObject.WeaponComponent != null)
        {
            GameObject fmObject = UnitObjectManager.Instance.mRoleObject.WeaponComponent.GetWeaponFMEffect();
            if (fmObject != null)
            {
                GameObject fm = GameObject.Instantiate(fmObject) as GameObject;
                fm.transform.SetParent(weapon);
                GameTools.ResetTransform(fm.transform);
                GameTools.SetLayer(fm.transform, LayerMask.NameToLayer(GameDefine.LayerMask_ModelView));
            }
        }
        // LOD switching is turned off on every switcher under the root.
        LODDistSwitcher[] lsw = mClone.GetComponentsInChildren<LODDistSwitcher>();
        if (lsw != null && lsw.Length > 0)
        {
            foreach (LODDistSwitcher lod in lsw)
            {
                if (lod != null)
                {
                    lod.lodEnabled = false;
                }
            }
        }

        // Set last; OnDrag ignores drags until this is non-null.
        mModelTrans = model.transform;
        ShowModel();
    }

    private void SetCameraLookAt(Transform target)
    {
        // Does nothing when no player role exists.
        if (UnitObjectManager.Instance != null && UnitObjectManager.Instance.mRoleObject != null)
        {
            UnitObjectManager.Instance.mRoleObject.ChangeLookAt(target);
        }
    }

    public void SetCameraSee( bool val)
    {
        if (mCamera == null)
            return;

        if ( val )
        {
            // Renders only LayerName's layer and "Effect". For example, layers 8 and 9 give 256 |
            // 512 = 768. False clears the mask so the camera draws nothing.
            mCamera.cullingMask = 1 << LayerMask.NameToLayer(LayerName) | 1 << LayerMask.NameToLayer("Effect");
        }else
        {
            mCamera.cullingMask = 0;
        }
    }
    //-------------------

    //-------------------
    // ModelView Cut部分相关

    public void CheckClickPart()
    {
        // Casts up to 100 units from the mouse against ModelView. It sends the hit collider's
        // name, or null on a miss, so listeners can clear a selection.
        Ray ray = mCamera.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 100f, 1 << LayerMask.NameToLayer("ModelView")))
        {
            ClientEventManager.Instance.DispatchEvent("OnClickCutPart", hit.collider.gameObject.name);
        }
        else
        {
            ClientEventManager.Instance.DispatchEvent("OnClickCutPart", null);
        }
    }

    public void CutFashionPart( string name )
    {
        if (mCutter != null)
        {
            mCutter.SetBoneVisible(name, false);
        }
    }

    public void ResetFashionPart()
    {
        if (mCutter != null)
        {
            mCutter.ResetFashionParts();
        }
    }

    public void StartCutting()
    {
        if (mCutter != null)
        {
            mCutter.ShowCutting = true;
        }
        ZoomIn();
    }

    public void StopCutting()
    {
        if (mCutter != null)
        {
            mCutter.ShowCutting = false;
        }
        ZoomOut();
    }

    public void HightLightPart(int part)
    {
        if (mCutter != null)
        {
            mCutter.SetHighLightPart(part);
        }
    }

    public void ResetHightLightPart()
    {
        if (mCutter != null)
        {
            mCutter.ResetHightLight();
        }
    }

    public void ZoomIn()
    {
    }

    public void ZoomOut()
    {
    }

    /// <summary>
    /// 试穿服装饰品
    /// </summary>
    public void UpdateJewelry( string parts )
    {
        mAvatar.LoadJewelry( parts );
    }

    public void PutOnSingleJewelry(int jewelryID)
    {
        mAvatar.PutOnSingleJewelry(jewelryID);
    }

    public void UpdateFashionColor( int fashionID, string parts, string modelID )
    {
        mAvatar.LoadFashionColor( fashionID, parts, modelID );
    }

    public void UpdateFashionParts()
    {
        if (mCutter != null)
        {
            mCutter.UpdateFashionParts();
        }
    }

    /// <summary>
    /// 获取部位信息，返回类型
    /// </summary>
    public int GetFashionPart( string name, out FashionPartItem outItem )
    {
        // Returns the item's part type and fills outItem, or returns -1 when the name maps to no
        // item.
        int index = mCutter.GetIndex( name );
        outItem = mCutter.GetPartItem( index );
        if ( outItem != null )
        {
            return outItem.part;
        }else
        {
            return -1;
        }
    }
    //-------------------

    //-------------------

    //屏幕自身阴影刷新
    private void RefreshSelfShadowObject ( GameObject model, Camera cam )
    {
    }

    public string LayerName { get; set; }

    public float FieldofView { get; set; }

    /// <summary>
    /// 载入模型数据
    /// </summary>
    public void LoadFashion( string modelID, int fashionID = 0, string fashionParts = null, string jewelryParts = null, byte job = 1 )
    {
        mModelId = modelID;
        // The data is stored first; the model itself is built after the load delay.
        mAvatar.PreloadData( modelID, fashionID, fashionParts, jewelryParts, job, "ModelView" );
        LoadModel(true);
    }

    public void PreviewLoadFashion( int fashionID )
    {
        // The preview swaps the fashion but keeps the jewelry currently worn.
        mAvatar.PreviewLoadData( fashionID, null, mAvatar.GetJewelrys() );
        LoadModel( true );
    }

    //
    // Unity游戏组件调用
    //
    void Awake()
    {
        // ShowModel and HideModel use this RawImage, so it must be on the same object.
        mCanvas = this.GetComponent<RawImage>();
    }

	// Update is called once per frame
	void Update ()
    {
        if ( mDelay )
        {
            mDeltaTime += Time.deltaTime;
            if (mDeltaTime > mDelayTime)
            {
                mDelay = false;
                mDeltaTime = 0;
                mDelayCb();
            }
        }
    }

    // 打开特效
    public void ShowEffect()
    {
        if (mCamera != null )
            mCamera.depth = 4;
    }
    // 关闭特效
    public void HideEffect()
    {
        if (mCamera != null )
            mCamera.depth = 4;
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
        // Releases the avatar helper's data whenever the component is disabled, not only when it
        // is destroyed.
        if ( mAvatar != null )
        {
            mAvatar.Destroy();
        }
    }
    //-------------------
    // CelShading相关
    private void RegisterCelShadingLight()
    {
    }

    private void UnRegisterCelShadingLight()
    {
    }

    public void ResetCelShadingLight()
    {
    }

    private void SetCelShadingRotation()
    {
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // The click point is turned into this transform's local space with z set to zero. It is
        // sent before the drag check, so drag releases send it too.
        Camera uiCamera = mCanvas.canvas.worldCamera;
        Vector3 worldPos = uiCamera.ScreenToWorldPoint(eventData.position);
        worldPos = this.transform.InverseTransformPoint(worldPos);
        worldPos.z = 0;
        ClientEventManager.Instance.DispatchEvent("OnClickCutEffect", worldPos);

        // A release that ends a drag is not treated as a click on a part.
        if (eventData.dragging == true)
            return;

        CheckClickPart();

        if (onClick == null)
            return;

        onClick();
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (mCanDrag == false || mModelTrans == null)
            return;

        // Zero marks "no drag in progress", so the first event only records the position. A move
        // from (100,200) to (112,205) rotates the camera by 12 horizontally; vertical motion is
        // dropped.
        if (mOldPos == Vector2.zero)
        {
            mOldPos = eventData.position;
        }
        else
        {
            Vector2 pos = eventData.position - mOldPos;
            mOldPos = eventData.position;

            CameraManager.Instance.CameraRotation(pos.x,0);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Resetting here makes the next drag start fresh instead of jumping from the last
        // position.
        mOldPos = Vector2.zero;
    }
}
