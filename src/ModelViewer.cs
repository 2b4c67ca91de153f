/*
 * Renders a character, NPC, partner or weapon prefab into a render texture shown by the RawImage
 * on the same object, giving UI a 3D model preview. Initialize sizes the texture and starts the
 * asynchronous camera load. The Load* entry points preload fashion data, then resolve a prefab
 * path and request it, either at once or after DelayTime seconds counted in Update.
 * OnModelComplete builds a wrapper object, parents the camera under it and applies per-model
 * placement data. A cel-shading light on the camera is registered while a model is shown, and a
 * static counter shared by all viewers decides when the main camera's light is restored.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp]
public class ModelViewer : MonoBehaviour, IPointerClickHandler, IDragHandler
{

    #region 变量

    #region 静态

    /// <summary>
    /// Number of viewers whose light is currently registered, shared by every instance. Example:
    /// two viewers showing models give 2; hiding one leaves 1, and the viewer light stays active.
    /// </summary>
    private static int mShaderNumber = 0;

    #endregion

    #region 常规

    /// <summary>
    /// Together with mHeight, the last requested texture size; Initialize reallocates only when
    /// either differs. Both start at 0, so the first call with a nonzero size always allocates.
    /// </summary>
    private int mWidth;
    private int mHeight;
    /// <summary>
    /// Temporary render texture owned by this viewer; released on resize in Initialize and in
    /// OnDestroy.
    /// </summary>
    private RenderTexture mRT;
    private GameObject mCameraObj;
    private Transform mModelTrans;
    private CelShadingLight celShadingLight;
    private CelShadingLight mainCelShadingLight;
    private Camera mCamera;
    private GameObject mClone;
    private AnimatorRecieverComponent mAnimtor;
    private GameObject mEffect;
    private RawImage mCanvas;
    /// <summary>
    /// Local position given to the wrapper once the model loads; every DelayLoadModel sets it.
    /// </summary>
    private Vector3? mPos;
    private bool mCanDrag;
    /// <summary>
    /// Makes repeated CreateCamera calls before the prefab arrives issue only one load request.
    /// </summary>
    private bool mCameraLoading;
    /// <summary>
    /// Records whether this instance has added to mShaderNumber, so each show or hide changes the
    /// counter at most once.
    /// </summary>
    private bool mLightRegistered;
    #endregion

    #region 数据

    private string mModelId = string.Empty;
    private string mEffectId = string.Empty;
    public Action onClick;
    /// <summary>
    /// mDelay, mDeltaTime and mDelayCb form a one-shot timer driven by Update; a new Load call
    /// replaces any pending callback, so only the latest request runs.
    /// </summary>
    private bool mDelay;
    public float mDelayTime = 0.2f;
    private float mDeltaTime;
    private Action mDelayCb;

    private Naruto.ImageEffect.ImageEffectProfile imageEffect;

    public GameObject CloneObject
    {
        get { return mClone; }
        set { mClone = value; }
    }

    public float DelayTime
    {
        get { return mDelayTime; }
        set { mDelayTime = value; }
    }

    public AnimatorRecieverComponent Animtor
    {
        get { return mAnimtor; }
        set { mAnimtor = value; }
    }

    /// <summary>
    /// Holds fashion and jewelry state; model type 1 takes its prefab path from here.
    /// </summary>
    private FashionAvatarUtil mAvatar = new FashionAvatarUtil();

    #endregion

    #region 缓存

    /// <summary>
    /// Path of the current or pending model prefab; a later load with the same path reuses the
    /// existing clone instead of loading again.
    /// </summary>
    private string mOldPath;
    private long mOldWeaponID;
    /// <summary>
    /// Starts at -1, the default fmId, so the first same-path reload with defaults does not trigger
    /// a new load on account of fmId.
    /// </summary>
    private long mOldfmID = -1;

    #endregion

    #endregion

    #region 方法

    #region main

    /// <summary>
    /// Destroys the wrapper and everything under it and clears avatar state. Emptying mOldPath
    /// makes the next load fetch the prefab again, even for the same model.
    /// </summary>
    public void DestroyModel()
    {
        if (mClone != null)
        {
            GameObject.Destroy(mClone);

            mAvatar.ClearFashion();
            mAvatar.ClearJewelry();

            mClone = null;
            mOldPath = string.Empty;

            UnRegisterCelShadingLight();
        }
    }

    /// <summary>
    /// Releases everything the viewer owns: avatar data, model, camera object, render texture and
    /// the copied image-effect profile.
    /// </summary>
    public void OnDestroy()
    {
        mAvatar.Destroy();
        DestroyModel();

        if (mCameraObj != null)
        {
            GameObject.Destroy(mCameraObj);
            mCameraObj = null;
        }

        if (mRT != null)
        {
            RenderTexture.ReleaseTemporary(mRT);
            mRT = null;
        }

        DestroyImageEffect();       
    }

    /// <summary>
    /// The camera prefab loads asynchronously. If it has not arrived yet, mCamera is still null
    /// here, and the load callback applies mRT when the camera arrives.
    /// </summary>
    public void Initialize(int w, int h, bool isdrag = false)
    {
        // The camera is created lazily on first use; until its load completes, mCamera stays null.
        if (mCameraObj == null)
        {
            CreateCamera();
        }

        if (mWidth != w || mHeight != h)
        {
            mWidth = w;
            mHeight = h;

            if (mRT != null)
            {
                RenderTexture.ReleaseTemporary(mRT);
            }

            // ARGB32 keeps alpha, so the camera's zero-alpha clear colour leaves the background
            // transparent in the UI; 24 bits of depth serve the 3D render.
            mRT = RenderTexture.GetTemporary(w, h, 24, RenderTextureFormat.ARGB32);
            mRT.autoGenerateMips = false;
            // 4x multisampling on the texture; CreateCamera also sets allowMSAA on the camera.
            mRT.antiAliasing = 4;
        }

        if (mCamera != null)
        {
            mCamera.targetTexture = mRT;
        }
        // Assigned even before the camera exists, so the RawImage already points at the texture
        // the camera will render into.
        mCanvas.texture = mRT;
        mCanDrag = isdrag;
    }

    #endregion

    #region model

    /// <summary>
    /// Fashion data is preloaded at once even when the model load is delayed. The four Load*
    /// methods differ only in the suffix, effect id, plane and weapon ids they pass on.
    /// </summary>
    public void LoadModel(string modelId, int modelType, Vector3 pos, bool delay = false, int fashionID = 0, string fashionParts = null, string jewelryParts = null, byte job = 1, long weaponId = -1, long fmId = -1)
    {
        LoadFashion(modelId, fashionID, fashionParts, jewelryParts, job);

        // With delay set, the load runs from Update once more than DelayTime seconds have passed.
        if (delay)
        {
            mDelay = true;
            mDeltaTime = 0;
            mDelayCb = () => {
                DelayLoadModel(modelId, string.Empty, string.Empty, modelType, null, pos, job, weaponId, fmId);
            };
        }
        else
        {
            mDelay = false;
            mDeltaTime = 0;
            DelayLoadModel(modelId, string.Empty, string.Empty, modelType, null, pos, job, weaponId, fmId);
        }
    }

    /// <summary>
    /// Like LoadModel, but the given object is cloned under the model as a ground plane at the data
    /// entry's planepos.
    /// </summary>
    public void LoadModelAndPlane(string modelId, int modelType, Vector3 pos, GameObject go, bool delay = false, int fashionID = 0, string fashionParts = null, string jewelryParts = null, byte job = 1)
    {
        LoadFashion(modelId, fashionID, fashionParts, jewelryParts, job);

        if (delay)
        {
            mDelay = true;
            mDeltaTime = 0;
            mDelayCb = () =>
            {
                DelayLoadModel(modelId, string.Empty, string.Empty, modelType, go, pos, job);
            };
        }
        else
        {
            mDelay = false;
            mDeltaTime = 0;
            DelayLoadModel(modelId, string.Empty, string.Empty, modelType, go, pos, job);
        }
    }

    /// <summary>
    /// The suffix is added to the id used for data lookup and naming; for types 2 to 4 the path
    /// still uses modelId alone.
    /// </summary>
    public void LoadSuffixModel(string modelId, string suffix, int modelType, Vector3 pos, bool delay = false, int fashionID = 0, string fashionParts = null, string jewelryParts = null, byte job = 1, long weaponId = -1, long fmId = -1)
    {
        LoadFashion(modelId, fashionID, fashionParts, jewelryParts, job);

        if (delay)
        {
            mDelay = true;
            mDeltaTime = 0;
            mDelayCb = () =>
            {
                DelayLoadModel(modelId, suffix, string.Empty, modelType, null, pos, job, weaponId, fmId);
            };
        }
        else
        {
            mDelay = false;
            mDeltaTime = 0;
            DelayLoadModel(modelId, suffix, string.Empty, modelType, null, pos, job, weaponId, fmId);
        }
    }

    /// <summary>
    /// Also loads a shared skill effect, attached under the model's Fm node by OnEffectComplete.
    /// </summary>
    public void LoadEffectModel(string modelId, string effectId, int modelType, Vector3 pos, bool delay = false, int fashionID = 0, string fashionParts = null, string jewelryParts = null, byte job = 1)
    {
        LoadFashion(modelId, fashionID, fashionParts, jewelryParts, job);

        if (delay)
        {
            mDelay = true;
            mDeltaTime = 0;
            mDelayCb = () =>
            {
                DelayLoadModel(modelId, string.Empty, effectId, modelType, null, pos, job);
            };
        }
        else
        {
            mDelay = false;
            mDeltaTime = 0;
            DelayLoadModel(modelId, string.Empty, effectId, modelType, null, pos, job);
        }
    }

    /// <summary>
    /// Updates the current id, effect and position, picks the prefab path by type, then either
    /// reuses the shown model or requests a new one.
    /// </summary>
    private void DelayLoadModel(string modelId, string suffix, string effectId, int modelType, GameObject go, Vector3 pos, int job, long weaponId = -1, long fmId = -1)
    {
        string path = string.Empty;

        // Recreates the camera if it was lost; the texture is bound here only if the camera
        // already exists, otherwise the load callback binds it.
        if (mCameraObj == null)
        {
            CreateCamera();

            if (mRT != null && mCamera != null)
            {
                mCamera.targetTexture = mRT;
            }
        }

        // mModelId is the key for ModelViewerData, for the wrapper name and for the effect attach
        // path.
        mModelId = GameTools.StringBuilder(modelId, suffix);
        mEffectId = effectId;
        mPos = pos;

        // The camera is detached from its parent before the old effect is destroyed.
        if (mEffect != null)
        {
            mCamera.transform.parent = null;
            GameObject.Destroy(mEffect);
        }

        // Type codes: 1 avatar, 2 NPC, 3 partner, 4 weapon. Any other value returns after the id,
        // effect and position are already stored, leaving the shown model untouched.
        switch (modelType)
        {
            case 1:
                {
                    path = mAvatar.GetModelLoadPath();
                }
                break;

            case 2:
                {
                    path = GameTools.StringBuilder(ResourcesDefine.mCharacterNpcPath, modelId);
                }
                break;

            case 3:
                {
                    path = GameTools.StringBuilder(ResourcesDefine.mCharacterPartnerPath, modelId);
                }
                break;

            case 4:
                {
                    path = GameTools.StringBuilder(ResourcesDefine.mCharacterWeaponPath, modelId);
                }
                break;

            default:
                return;
        }

        // Runs after mModelId is set, so the light angle comes from the new model's data entry.
        SetCelShadingRotation();

        // Same path: show again and refresh fashion, and reload only when the weapon or effect id
        // changes. Example: previous weaponId 5 and fmId 2; a call with 5 and 2 loads nothing; a
        // call with fmId 3 reloads.
        if (mOldPath == path)
        {
            ShowModel();

            mAvatar.LoadFashion();

            if ((weaponId > 0 && mOldWeaponID != weaponId) || mOldfmID != fmId)
            {
                mOldWeaponID = weaponId;
                mOldfmID = fmId;

                LoadEffect(path, go, job, weaponId, fmId);
            }
        }
        else
        {
            // Hidden until OnModelComplete shows the new model, so the old one is not visible
            // meanwhile.
            HideModel();
            mOldPath = path;
            LoadEffect(path, go, job, weaponId, fmId);

            // OnEffectComplete returns without a clone and replaces any existing effect instance.
            if (effectId != string.Empty)
            {
                if (mEffect != null)
                {
                    GameObject.Destroy(mEffect);
                }

                string effectPath = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, "Common/", effectId);
                IResManager.Instance.LoadAsset(effectPath, OnEffectComplete, null, ".prefab", true);
            }
        }
    }

    /// <summary>
    /// Packs the arguments in the fixed order plane, weaponId, fmId, job; OnModelComplete unpacks
    /// them by index with casts to long, long and int, so order and types must match.
    /// </summary>
    private void LoadEffect(string path, GameObject go, int job, long weaponId = -1, long fmId = -1)
    {
        ArrayList tempArrayList = new ArrayList();
        tempArrayList.Add(go);
        tempArrayList.Add(weaponId);
        tempArrayList.Add(fmId);
        tempArrayList.Add(job);
        IResManager.Instance.LoadAsset(path, OnModelComplete, tempArrayList, ".prefab", true);
    }

    /// <summary>
    /// The canvas is enabled even when no clone exists yet; the light is registered only when there
    /// is one.
    /// </summary>
    public void ShowModel()
    {
        mCanvas.enabled = true;
        if (mClone == null)
            return;

        mClone.SetActive(true);
        RegisterCelShadingLight();
    }

    public void HideModel()
    {
        mCanvas.enabled = false;
        if (mClone == null)
            return;

        mClone.SetActive(false);
        UnRegisterCelShadingLight();
    }

    public void LoadModelWithEffects(List<string> models)
    {
        IResManager.Instance.LoadTask(models, OnModelsComplete, OnModelProgress);
    }

    private void OnModelsComplete()
    {
    }

    private void OnModelProgress(float progress)
    {
    }

    /// <summary>
    /// Builds the preview: replaces the previous clone, wraps the new instance, places camera and
    /// model from data or defaults, moves everything to the view layer, then shows it and adds the
    /// effects.
    /// </summary>
    private void OnModelComplete(UnityEngine.Object o, object obj)
    {
        if (o == null)
        {
            return;
        }

        ArrayList tempArrayList = (obj as ArrayList);

        GameObject go = tempArrayList[0] as GameObject;
        long weaponId = (long)tempArrayList[1];
        long fmId = (long)tempArrayList[2];
        int job = (int)tempArrayList[3];

        // The camera is detached first so it is not destroyed together with the old clone.
        if (mClone != null)
        {
            mCamera.transform.parent = null;
            GameObject.Destroy(mClone);
        }

        // Aim IK components are removed immediately so they do not act on the preview copy.
        GameObject model = GameObject.Instantiate(o as GameObject);
        ArrowAIMIK arrowAim = model.GetComponent<ArrowAIMIK>();
        if (arrowAim != null)
            GameObject.DestroyImmediate(arrowAim);
        IKScript.ArrowAimController aimIK = model.GetComponent<IKScript.ArrowAimController>();
        if (aimIK != null)
            GameObject.DestroyImmediate(aimIK);
        // The wrapper carries the scale and position, while the model inside keeps its own offset
        // and is the part dragging rotates.
        mClone = new GameObject(GameTools.StringBuilder(mModelId, "(Model)"));
        model.transform.SetParent(mClone.transform);
        // Kept across scene loads; this viewer destroys it in DestroyModel or on the next model
        // load.
        GameObject.DontDestroyOnLoad(mClone);
        mAnimtor = model.AddComponent<AnimatorRecieverComponent>();
        mAnimtor.DestroyEffect();

        mAvatar.SetModel(model);
        mAvatar.LoadFashion();

        o = null;
        
        // Turns off lodEnabled on every distance switcher under the wrapper.
        LODDistSwitcher[] switchers =  mClone.GetComponentsInChildren<LODDistSwitcher>();
        if (null != switchers && switchers.Length > 0)
        {
            foreach (LODDistSwitcher var in switchers)
            {
                if (null != var)
                {
                    var.lodEnabled = false;
                }
            }
        }

        mModelTrans = model.transform;

        // Parenting the camera makes its data-driven local position relative to the model wrapper.
        mCamera.transform.parent = mClone.transform;

        // Without a data entry, defaults place the camera 0.5 up and 1 forward, turned 180 degrees
        // to face the model, with a 30 degree view on the ModelView layer.
        ModelViewerDataItem item = ModelViewerData.GetModelViewer(mModelId);
        if (item != null)
        {
            mCamera.transform.localPosition = item.retativepos;
            mCamera.transform.localRotation = Quaternion.Euler(item.rotation);
            mClone.transform.localScale = new Vector3(item.scale, item.scale, item.scale);
            model.transform.localPosition = item.modelpos;
            FieldofView = item.fieldofView;
            LayerName = item.layerName;

            if (go != null)
            {
                GameObject plane = GameObject.Instantiate(go);
                plane.transform.SetParent(mClone.transform);
                plane.transform.localPosition = item.planepos;
            }
        }
        else
        {
            mCamera.transform.localPosition = new Vector3(0, 0.5f, 1);
            mCamera.transform.localRotation = Quaternion.Euler(0, 180, 0);
            mClone.transform.localScale = new Vector3(1, 1, 1);
            FieldofView = 30f;
            LayerName = "ModelView";
        }

        mCamera.fieldOfView = FieldofView;
        // The camera sees only one layer; the loop below moves every transform under the wrapper
        // onto it, so only this model is rendered.
        mCamera.cullingMask = 1 << LayerMask.NameToLayer(LayerName);
        mCamera.gameObject.layer = LayerMask.NameToLayer(LayerName);
        // Untagged, so Camera.main keeps giving the scene camera while the preview is kept.
        mCamera.tag = "Untagged";

        // mPos is set by every DelayLoadModel, so the wrapper takes the requested position.
        if (mPos != null)
        {
            mClone.transform.localPosition = mPos.Value;
        }

        Transform[] transform_array = mClone.GetComponentsInChildren<Transform>();
        for (int i = 0; i < transform_array.Length; ++i)
        {
            transform_array[i].gameObject.layer = LayerMask.NameToLayer(LayerName);
        }

        if (mEffectId != string.Empty)
        {
            string effectPath = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, "Common/", mEffectId);
            IResManager.Instance.LoadAsset(effectPath, OnEffectComplete, null, ".prefab", true);
        }

        MaterialUtil.SetRoleAsModelViewer(mClone);

        ShowModel();

        // The weapon effect is added only when both ids are positive.
        if (weaponId > 0 && fmId > 0)
        {
            CreateFMEffect(model.transform, weaponId, fmId, job);
        }
    }

    /// <summary>
    /// Gets the effect id for the weapon and effect pair, picks an attach bone by job and loads the
    /// effect. Jobs 1 to 3 use WQ and job 4 a deeper bone; any other job passes null, and the
    /// completion callback then drops the effect.
    /// </summary>
    private void CreateFMEffect(Transform trans, long weaponId, long fmId, int job)
    {
        string effectId = ItemData.GetEquipEffect(weaponId, fmId);
        string path = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, "Common/", effectId);
        Transform pTransformParent = null;

        switch (job)
        {
            case 1:
                {
                    pTransformParent = trans.Find("WQ");
                }
                break;

            case 2:
                {
                    pTransformParent = trans.Find("WQ");
                }
                break;

            case 3:
                {
                    pTransformParent = trans.Find("WQ");
                }
                break;

            case 4:
                {
                    pTransformParent = trans.Find("Bip001/WQ/Bone001");
                }
                break;

            default:
                break;
        }

        IResManager.Instance.LoadAsset(path, LoadWeaponFMEffectComplete, pTransformParent, ".prefab", true);
    }

    /// <summary>
    /// Instantiates the weapon effect on the view layer and puts it at the attach bone with zero
    /// offset and rotation.
    /// </summary>
    private void LoadWeaponFMEffectComplete(UnityEngine.Object o, object obj)
    {
        if (o == null)
        {
            return;
        }

        Transform pTransformParent = obj as Transform;
        if (pTransformParent == null)
        {
            return;
        }

        GameObject pEffectWeaponFMObject = GameObject.Instantiate(o) as GameObject;
        GameTools.SetLayer(pEffectWeaponFMObject.transform, LayerMask.NameToLayer(LayerName));
        pEffectWeaponFMObject.transform.SetParent(pTransformParent);
        pEffectWeaponFMObject.transform.localPosition = Vector3.zero;
        pEffectWeaponFMObject.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Attaches the effect at a node path built from mModelId repeated three times and ending in
    /// Fm. If Find returns null, the effect ends up with no parent.
    /// </summary>
    private void OnEffectComplete(UnityEngine.Object o, object obj)
    {
        if (o == null || mClone == null)
            return;
        if (mEffect != null)
            GameObject.Destroy(mEffect);
        mEffect = GameObject.Instantiate(o as GameObject);
        string path = GameTools.StringBuilder(mModelId, "(Clone)/", mModelId, "/", mModelId, "/Fm");
        Transform trans = mClone.transform.Find(path);
        mEffect.transform.parent = trans;
        mEffect.transform.localPosition = new Vector3(0, 0, 0);
        mEffect.transform.localRotation = Quaternion.Euler(0, 0, 0);
        mEffect.transform.localScale = Vector3.one;
        mEffect.layer = LayerMask.NameToLayer(LayerName);
        Transform[] transform_array = mEffect.GetComponentsInChildren<Transform>();
        for (int i = 0; i < transform_array.Length; ++i)
        {
            transform_array[i].gameObject.layer = LayerMask.NameToLayer(LayerName);
        }
    }

    private void RefreshSelfShadowObject(GameObject model, Camera cam)
    {
    }

    /// <summary>
    /// Backing fields for LayerName and FieldofView, filled in OnModelComplete from data or
    /// defaults.
    /// </summary>
    private string bns;
    private float bnt;
    public string LayerName
    {
        get { return bns; }
        set { bns = value; }
    }

    public float FieldofView
    {
        get { return bnt; }
        set { bnt = value; }
    }

    /// <summary>
    /// Preloads fashion data with the model-view layer mask, so avatar parts render on the preview
    /// layer.
    /// </summary>
    public void LoadFashion(string modelID, int fashionID=0, string fashionParts = null, string jewelryParts = null, byte job = 1)
    {
        mAvatar.PreloadData(modelID,fashionID,fashionParts,jewelryParts,job, GameDefine.LayerMask_ModelView);
    }

    #endregion

    #region 不常用

    /// <summary>
    /// Caches the RawImage on this object; Initialize, ShowModel and HideModel rely on it.
    /// </summary>
    private void Awake()
    {
        mCanvas = GetComponent<RawImage>();
    }

    /// <summary>
    /// Example with DelayTime 0.2 and frames of 0.08 s: the sum is 0.08, 0.16 and then 0.24, so the
    /// callback runs on the third frame and the timer resets.
    /// </summary>
    private void Update()
    {
        if (mDelay)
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

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    #endregion

    #region 影子

    /// <summary>
    /// Needs this viewer's light and a canvas with a world camera. It also caches the main camera's
    /// light for ResetCelShadingLight, and adds to the shared counter only once per instance.
    /// </summary>
    private void RegisterCelShadingLight()
    {
        if (celShadingLight == null || mCanvas == null 
            || mCanvas.rectTransform == null 
            || mCanvas.canvas == null
            || mCanvas.canvas.worldCamera == null)
        {
            return;
        }

        if (mainCelShadingLight == null && Camera.main != null)
        {
            mainCelShadingLight = Camera.main.GetComponentInChildren<CelShadingLight>();
        }

        if (mLightRegistered)
        {
            return;
        }

        ++mShaderNumber;
        mLightRegistered = true;
        CelShadingLight.RegisterActiveLight(celShadingLight);
    }

    private void UnRegisterCelShadingLight()
    {
        if (celShadingLight == null || mCanvas == null
            || mCanvas.rectTransform == null
            || mCanvas.canvas == null
            || mCanvas.canvas.worldCamera == null)
        {
            return;
        }

        if (mainCelShadingLight == null && Camera.main != null)
        {
            mainCelShadingLight = Camera.main.GetComponentInChildren<CelShadingLight>();
        }

        if (!mLightRegistered)
        {
            return;
        }

        --mShaderNumber;
        mLightRegistered = false;

        // The light is unregistered, and the main light restored, only when no viewer is counted
        // any more.
        if (mShaderNumber <= 0)
        {
            CelShadingLight.UnregisterActiveLight(celShadingLight);
            ResetCelShadingLight();
        }
    }

    /// <summary>
    /// Registers the main camera's light again; does nothing if none was found.
    /// </summary>
    public void ResetCelShadingLight()
    {
        if (mainCelShadingLight == null)
            return;

        CelShadingLight.RegisterActiveLight(mainCelShadingLight);
    }

    /// <summary>
    /// Loads the camera prefab once, sets it up for an off-screen transparent render, binds mRT if
    /// it already exists and adds a child cel-shading light.
    /// </summary>
    private void CreateCamera()
    {
        if (mCameraLoading)
            return;
        mCameraLoading = true;

        IResManager.Instance.LoadAsset(ResourcesDefine.mModelViewerCamera, (UnityEngine.Object o, object obj) =>
        {
            mCameraLoading = false;
            if (o == null)
                return;

            mCameraObj = GameObject.Instantiate(o) as GameObject;
            if (mCameraObj == null)
                return;

            mCamera = mCameraObj.GetComponent<Camera>();
            mCamera.clearFlags = CameraClearFlags.SolidColor;
            mCamera.backgroundColor = new Color(0, 0, 0, 0);
            mCamera.orthographic = false;
            mCamera.fieldOfView = 30;
            mCamera.nearClipPlane = 0.2f;
            mCamera.farClipPlane = 1000.0f;
            mCamera.rect = new Rect(0, 0, 1, 1);
            mCamera.allowMSAA = true;
            mCamera.useOcclusionCulling = false;
            mCamera.allowHDR = false;
            // Renders nothing until OnModelComplete sets the mask to the model's layer.
            mCamera.cullingMask = 0;
            if (mRT != null)
            {
                mCamera.targetTexture = mRT;
            }

            // SetCelShadingRotation finds this child by the name celsLight, so both names must
            // match.
            GameObject lightHolder = new GameObject("celsLight");
            celShadingLight = lightHolder.AddComponent<CelShadingLight>();
            lightHolder.transform.SetParent(mCameraObj.transform);
            lightHolder.transform.localPosition = Vector3.zero;
            lightHolder.transform.localScale = Vector3.one;
            lightHolder.transform.localRotation = Quaternion.Euler(0, 0, 0);

            Naruto.ImageEffect.ImageEffectBehaviour behaviour = mCameraObj.GetComponent<Naruto.ImageEffect.ImageEffectBehaviour>();
            if (behaviour != null)
            {
                behaviour.SetUseDayNight(false);
            }
        },
        null,
        ".prefab",
        true);
    }

    /// <summary>
    /// Aims the camera's light using the celrotation of the current model's data entry; does
    /// nothing without a camera, data entry or light child.
    /// </summary>
    private void SetCelShadingRotation()
    {
        if (mCameraObj == null)
            return;

        ModelViewerDataItem item = ModelViewerData.GetModelViewer(mModelId);
        if (item == null)
            return;

        Transform trans = mCameraObj.transform.Find("celsLight");
        if (trans == null)
            return;

        trans.localRotation = Quaternion.Euler(item.celrotation);
    }

    #endregion

    #region 特效

    /// <summary>
    /// Gives the preview camera its own copy of the main camera's effect profile. It is enabled
    /// only when the main effect is enabled and the quality option is High.
    /// </summary>
    private void CreateImageEffect()
    {
        if (Camera.main != null && mCameraObj != null && PlayerPrefsManager.Instance != null)
        {
            Naruto.ImageEffect.ImageEffectBehaviour effect = mCameraObj.GetComponent<Naruto.ImageEffect.ImageEffectBehaviour>();
            Naruto.ImageEffect.ImageEffectBehaviour main = Camera.main.GetComponent<Naruto.ImageEffect.ImageEffectBehaviour>();
            if (main != null && main.profile != null)
            {
                if (effect == null)
                {
                    effect = mCameraObj.AddComponent<Naruto.ImageEffect.ImageEffectBehaviour>();
                }

                // Delete old profile
                DestroyImageEffect();

                imageEffect = GameObject.Instantiate(main.profile);
                effect.profile = imageEffect;
                effect.enabled = main.enabled && PlayerPrefsManager.Instance.GameOptions_Quality == "High";

                Naruto.ImageEffect.UserLutModel.Settings lutSettings = imageEffect.userLut.settings;
                // Night and rain lookups are set to the day lookup, so the preview looks the same
                // under every time and weather.
                lutSettings.lutNight = lutSettings.lutDay;
                lutSettings.lutDayRain = lutSettings.lutDay;
                imageEffect.userLut.settings = lutSettings;
            }
        }
    }

    /// <summary>
    /// Destroys only the copied profile, never the main camera's original.
    /// </summary>
    private void DestroyImageEffect()
    {
        if (imageEffect != null)
        {
            GameObject.DestroyImmediate(imageEffect);
            imageEffect = null;
        }
    }

    #endregion

    #region 交互

    /// <summary>
    /// A click that ends a drag is ignored, so rotating the model does not also fire onClick.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.dragging)
        {
            return;
        }

        if (onClick == null) return;
        onClick();
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (!mCanDrag)
        {
            return;
        }

        Quaternion quatRot = mModelTrans.localRotation;
        Vector3 rot = quatRot.eulerAngles;
        // Horizontal drag turns the model about its vertical axis; a drag of 10 pixels to the
        // right lowers the y angle by 10 degrees.
        mModelTrans.localRotation = Quaternion.Euler(rot.x, rot.y - eventData.delta.x, rot.z);
    }

    #endregion

    #endregion
}
