/*
 * Renders a 3D model into a temporary RenderTexture, shows it on the RawImage on the same
 * GameObject, and lets the user spin the model by dragging. InitializeStatic builds a private
 * camera and render texture and creates a stage root that is kept across scene loads; the
 * background loads asynchronously and the camera is placed once it arrives. The LoadModel variants
 * destroy the previous model, preload avatar data, and start an async load either at once or after
 * DelayTime through Update. The load callback parents the model under the stage, applies per-model
 * scale, position and layer, and can attach weapon and effect objects. ShowStatic and HideStatic
 * toggle the stage and swap the preview cel-shading light with the main camera's.
 */
using IKScript;
using Naruto.ImageEffect;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class ModelViewerStatic : MonoBehaviour, IPointerClickHandler, IDragHandler
{
    /// <summary>
    /// Size of the render texture, recorded by InitializeStatic just before mRT is acquired.
    /// </summary>
    private int mWidth;
    private int mHeight;

    /// <summary>
    /// mRT comes from the RenderTexture temporary pool and is returned with ReleaseTemporary, both
    /// before InitializeStatic reacquires it and in OnDestroy.
    /// </summary>
    private RenderTexture mRT;
    /// <summary>
    /// Transform of the instantiated model, set in OnModelComplete; OnDrag and SetModelRotation
    /// rotate it and do nothing while it is null.
    /// </summary>
    private Transform mModelTrans;

    /// <summary>
    /// celShadingLight is created under the preview camera in CreateCamera; mainCelShadingLight is
    /// found lazily under Camera.main so it can be re-registered when the preview hides.
    /// </summary>
    private CelShadingLight celShadingLight;
    private CelShadingLight mainCelShadingLight;

    /// <summary>
    /// mClone is the stage root: the background, the preview camera and the model wrapper are all
    /// parented under it.
    /// </summary>
    private GameObject mClone;
    private GameObject mCameraObj;
    private Camera mCamera;
    private GameObject mBgObj;
    private GameObject mModelObj;
    private AnimatorRecieverComponent mAnimtor;
    private GameObject mEffect;

    /// <summary>
    /// mCanvas is fetched in Awake and displays mRT once InitializeStatic succeeds.
    /// </summary>
    private RawImage mCanvas;
    private bool mCanDrag;
    /// <summary>
    /// Both ids use -1 for none; OnModelComplete loads the weapon effect only when both are greater
    /// than zero.
    /// </summary>
    private long mOldWeaponID;
    private long mOldfmID;
    /// <summary>
    /// mModelId is modelId joined with any suffix; it is the ModelViewerData key, the wrapper's
    /// name, and the root of the effect attach path.
    /// </summary>
    private string mModelId;

    public Action onClick;

    public float DelayTime
    {
        get => mDelayTime;

        set { mDelayTime = value; }
    }

    public GameObject CloneObject { get => mClone; set => mClone = value; }
    public AnimatorRecieverComponent Animtor { get => mAnimtor; set => mAnimtor = value; }

    /// <summary>
    /// A pending deferred load: Update adds frame time to mDeltaTime and calls mDelayCb once the
    /// total exceeds mDelayTime. For example, with 0.2 and 0.03 s frames it fires on the seventh
    /// frame (0.21).
    /// </summary>
    private bool mDelay;
    public float mDelayTime = 0.2f;
    private float mDeltaTime;
    private Action mDelayCb;

    /// <summary>
    /// A per-viewer copy of the main camera's profile, owned here and freed by DestroyImageEffect.
    /// </summary>
    ImageEffectProfile imageEffect;
    private FashionAvatarUtil mAvatar;

    /// <summary>
    /// The weapon and FM ids start at -1, so no weapon effect loads before a model request sets
    /// them.
    /// </summary>
    public ModelViewerStatic()
    {
        mOldWeaponID = -1;
        mOldfmID = -1;
        mModelId = string.Empty;
        mAvatar = new FashionAvatarUtil();
    }

    /// <summary>
    /// LayerName comes from the static data; the camera culling mask and the relayering of the
    /// model and its effects all resolve it with NameToLayer.
    /// </summary>
    public string LayerName { get; set; }

    /// <summary>
    /// The setup in InitializeStatic and OnBgComplete writes this value to the camera's
    /// orthographicSize.
    /// </summary>
    public float FieldofView { get; set; }

    /// <summary>
    /// Destroying the wrapper also destroys the model under it; fashion and jewelry are cleared
    /// with it. The method does nothing when no model exists.
    /// </summary>
    public void DestroyModel()
    {
        if (mModelObj != null)
        {
            GameObject.Destroy(mModelObj);
            mAvatar.ClearFashion();
            mAvatar.ClearJewelry();
            mModelObj = null;
            mAnimtor = null;
        }
    }

    /// <summary>
    /// Registers the preview light after activating the stage so cel shading uses the preview
    /// camera's light while visible.
    /// </summary>
    public void ShowStatic()
    {
        if (mClone != null)
            mClone.SetActive(true);

        RegisterCelShadingLight();
    }

    /// <summary>
    /// Unregistering also re-registers the cached main-camera light through ResetCelShadingLight.
    /// </summary>
    public void HideStatic()
    {
        if (mClone != null)
            mClone.SetActive(false);

        UnRegisterCelShadingLight();
    }

    /// <summary>
    /// HideStatic runs before DestroyCloneAndCamera so the preview light, which is a child of the
    /// camera, is unregistered and the main light restored before the camera is destroyed.
    /// </summary>
    public void OnDestroy()
    {
        mAvatar.Destroy();

        HideStatic();

        DestroyModel();

        DestroyCloneAndCamera();

        if (mRT != null)
        {
            RenderTexture.ReleaseTemporary(mRT);
            mRT = null;
        }

        DestroyImageEffect();
    }

    /// <summary>
    /// Destroys the clone kept across scene loads and the camera object, if there are any.
    /// </summary>
    private void DestroyCloneAndCamera()
    {
        if (mClone != null)
        {
            GameObject.Destroy(mClone);
            mClone = null;
        }

        if (mCameraObj != null)
        {
            GameObject.Destroy(mCameraObj);
            mCameraObj = null;
        }
    }

    /// <summary>
    /// Safe to call again: it hides and destroys the previous stage and camera first. If staticId
    /// has no data, the camera renders into mRT but no stage is built and the RawImage texture is
    /// not assigned.
    /// </summary>
    public void InitializeStatic(int w, int h, string staticId, Vector3 pos, bool isdrag = false)
    {

        HideStatic();
        DestroyCloneAndCamera();

        CreateCamera();

        mWidth = w;
        mHeight = h;
        if (mRT != null)
        {
            RenderTexture.ReleaseTemporary(mRT);
        }
        // 24-bit depth buffer, with an ARGB32 colour format that keeps the alpha of the camera's
        // transparent clear colour.
        mRT = RenderTexture.GetTemporary(mWidth, mHeight, 24, RenderTextureFormat.ARGB32);
        mRT.autoGenerateMips = false;
        mRT.antiAliasing = 4;

        var staticData = ModelViewerData.GetModelStatic(staticId);
        if (staticData == null)
        {
            mCamera.targetTexture = mRT;
            return;
        }

        mClone = new GameObject(staticData.name);
        DontDestroyOnLoad(mClone);
        mClone.transform.localPosition = pos;

        // When a background is named, camera placement is deferred to OnBgComplete; until then the
        // camera keeps cullingMask 0 from CreateCamera and draws only the clear colour.
        if (!string.IsNullOrEmpty(staticData.bgName))
        {
            string path = GameTools.StringBuilder(ResourcesDefine.mCharacterBgPath, staticData.bgName);
            IResManager.Instance.LoadAsset(path, OnBgComplete, staticData);
        }
        else
        {
            LayerName = staticData.layerName;

            mCamera.transform.SetParent(mClone.transform);
            mCamera.transform.localPosition = staticData.cameraPos;
            mCamera.transform.localRotation = Quaternion.Euler(staticData.cameraRot);
            mCamera.transform.localScale = staticData.cameraScale;

            mCamera.orthographicSize = FieldofView;
            // The camera renders only the one named layer; for example, layer 8 gives a mask of
            // 256.
            mCamera.cullingMask = 1 << LayerMask.NameToLayer(LayerName);
            mCamera.gameObject.layer = LayerMask.NameToLayer(LayerName);
            // Camera.main returns a camera tagged MainCamera, so the preview camera stays untagged
            // and Camera.main keeps giving the scene camera, here and elsewhere.
            mCamera.tag = "Untagged";
        }

        mCamera.targetTexture = mRT;
        mCanvas.texture = mRT;

        mCanDrag = isdrag;

        ShowStatic();
    }

    public void SetModelRotation(Quaternion rotation)
    {
        if (mModelTrans == null) return;

        mModelTrans.localRotation = rotation;
    }

    /// <summary>
    /// The static data item travels through the load call as userdata. The method repeats the
    /// camera setup of the no-background branch and then places the background under mClone.
    /// </summary>
    private void OnBgComplete(UnityEngine.Object o, System.Object obj)
    {
        if (o == null) return;

        var staticData = obj as ModelStaticDataItem;

        LayerName = staticData.layerName;

        mBgObj = GameObject.Instantiate(o as GameObject) as GameObject;
        mBgObj.transform.SetParent(mClone.transform);

        mCamera.transform.SetParent(mClone.transform);
        mCamera.transform.localPosition = staticData.cameraPos;
        mCamera.transform.localRotation = Quaternion.Euler(staticData.cameraRot);
        mCamera.transform.localScale = staticData.cameraScale;

        mCamera.orthographicSize = FieldofView;
        mCamera.cullingMask = 1 << LayerMask.NameToLayer(LayerName);
        mCamera.gameObject.layer = LayerMask.NameToLayer(LayerName);
        mCamera.tag = "Untagged";

        mBgObj.transform.localPosition = staticData.bgPos;
        mBgObj.transform.localRotation = Quaternion.Euler(staticData.bgRot);
        mBgObj.transform.localScale = staticData.bgScale;
    }

    /// <summary>
    /// Only one model is kept: the previous one is destroyed first. Fashion data is preloaded
    /// before the path is chosen because type 1 takes its path from mAvatar.
    /// </summary>
    public void LoadModel(string modelId, int modelType, bool delay = false, int fashionID = 0, string fashionParts = null, string jewelryParts = null, byte job = 1, long weaponId = -1, long fmId = -1)
    {
        DestroyModel();

        LoadFashion(modelId, fashionID, fashionParts, jewelryParts, job);

        if (delay)
        {
            mDelay = true;
            mDeltaTime = 0;
            // The lambda captures this call's arguments; a later Load call before the delay ends
            // replaces mDelayCb, so only the latest request loads.
            mDelayCb = () => { DelayLoadModel(modelId, string.Empty, string.Empty, modelType, weaponId, fmId); };
        }
        else
        {
            mDelay = false;
            mDeltaTime = 0;
            DelayLoadModel(modelId, string.Empty, string.Empty, modelType, weaponId, fmId);
        }
    }

    /// <summary>
    /// Same flow as LoadModel, but the suffix is joined onto the model id used for data lookup and
    /// naming.
    /// </summary>
    public void LoadSuffixModel(string modelId, string suffix, int modelType, bool delay = false, int fashionID = 0, string fashionParts = null, string jewelryParts = null, byte job = 1, long weaponId = -1, long fmId = -1)
    {
        DestroyModel();

        LoadFashion(modelId, fashionID, fashionParts, jewelryParts, job);

        if (delay)
        {
            mDelay = true;
            mDeltaTime = 0;
            mDelayCb = () => { DelayLoadModel(modelId, suffix, string.Empty, modelType, weaponId, fmId); };
        }
        else
        {
            mDelay = false;
            mDeltaTime = 0;
            DelayLoadModel(modelId, suffix, string.Empty, modelType, weaponId, fmId);
        }
    }

    /// <summary>
    /// Same flow as LoadModel, but also loads a common skill effect to attach to the model.
    /// </summary>
    public void LoadEffectModel(string modelId, string effectId, int modelType, bool delay = false, int fashionID = 0, string fashionParts = null, string jewelryParts = null, byte job = 1, long weaponId = -1, long fmId = -1)
    {
        DestroyModel();

        LoadFashion(modelId, fashionID, fashionParts, jewelryParts, job);

        if (delay)
        {
            mDelay = true;
            mDeltaTime = 0;
            mDelayCb = () => { DelayLoadModel(modelId, string.Empty, effectId, modelType, weaponId, fmId); };
        }
        else
        {
            mDelay = false;
            mDeltaTime = 0;
            DelayLoadModel(modelId, string.Empty, effectId, modelType, weaponId, fmId);
        }
    }

    /// <summary>
    /// modelType picks the asset path: 1 is the avatar path, 2 NPC, 3 partner, 4 weapon. Any other
    /// value returns after mModelId and the ids are updated but before anything loads. The NPC,
    /// partner and weapon paths use modelId without the suffix.
    /// </summary>
    private void DelayLoadModel(string modelId, string suffix, string effectId, int modelType, long weaponId = -1, long fmId = -1)
    {
        mModelId = GameTools.StringBuilder(modelId, suffix);
        mOldWeaponID = weaponId;
        mOldfmID = fmId;
        string path = string.Empty;
        switch (modelType)
        {
            case 1:
                path = mAvatar.GetModelLoadPath();
                break;
            case 2:
                path = GameTools.StringBuilder(ResourcesDefine.mCharacterNpcPath, modelId);
                break;
            case 3:
                path = GameTools.StringBuilder(ResourcesDefine.mCharacterPartnerPath, modelId);
                break;
            case 4:
                path = GameTools.StringBuilder(ResourcesDefine.mCharacterWeaponPath, modelId);
                break;
            default:
                return;
        }

        // OnModelComplete reads mModelId and the weapon and FM ids when it runs, so it uses the
        // values set above.
        IResManager.Instance.LoadAsset(path, OnModelComplete);

        // Any existing effect is destroyed before the new one loads, so at most one tracked effect
        // is replaced per request.
        if (effectId != string.Empty)
        {
            if (mEffect != null)
            {
                Destroy(mEffect);
            }
            string effectPath = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, "Common/", effectId);
            IResManager.Instance.LoadAsset(effectPath, OnEffectComplete);
        }
    }

    /// <summary>
    /// Preloads avatar data with the model-view layer mask; mAvatar later applies it in
    /// OnModelComplete through SetModel and LoadFashion.
    /// </summary>
    public void LoadFashion(string modelID, int fashionID = 0, string fashionParts = null, string jewelryParts = null, byte job = 1)
    {
        mAvatar.PreloadData(modelID, fashionID, fashionParts, jewelryParts, job, GameDefine.LayerMask_ModelView);
    }

    private void OnModelComplete(UnityEngine.Object o, object obj)
    {
        // Requires mClone to exist, since the wrapper is parented under it.
        if (o == null) return;

        GameObject model = GameObject.Instantiate(o as GameObject);
        model.transform.localPosition = Vector3.zero;

        // The aim components are removed immediately rather than at frame end, so they are gone
        // before the avatar and animator setup below.
        var _arrowAIM = model.GetComponent<ArrowAIMIK>();
        if (_arrowAIM != null)
        {
            GameObject.DestroyImmediate(_arrowAIM);
        }

        var _arrowAimContoller = model.GetComponent<ArrowAimController>();
        if (_arrowAimContoller != null)
        {
            GameObject.DestroyImmediate(_arrowAimContoller);
        }

        // Scale and position go on this wrapper, leaving the model's own transform free for drag
        // rotation.
        mModelObj = new GameObject(GameTools.StringBuilder(mModelId, "(Model)"));

        model.transform.SetParent(mModelObj.transform);
        mModelObj.transform.SetParent(mClone.transform);

        mAvatar.SetModel(model);
        mAvatar.LoadFashion();

        mAnimtor = model.AddComponent<AnimatorRecieverComponent>();
        mAnimtor.DestroyEffect();

        o = null;
        // Turns off LOD switching for everything under the stage, background included.
        var lods = mClone.GetComponentsInChildren<LODDistSwitcher>();
        if (lods != null && lods.Length > 0)
        {
            foreach (var lod in lods)
            {
                if (lod != null)
                    lod.lodEnabled = false;
            }
        }

        mModelTrans = model.transform;

        // Without viewer data the method returns here: no scale, no relayering (so the camera may
        // not draw the model), no weapon effect, no material setup and no load event.
        var viewerData = ModelViewerData.GetModelViewer(mModelId);
        if (viewerData == null) return;

        mModelObj.transform.localScale = new Vector3(viewerData.scale, viewerData.scale, viewerData.scale);
        mModelObj.transform.localPosition = viewerData.modelpos;

        // GetComponentsInChildren includes the wrapper itself, so every object under the wrapper
        // moves to the camera's layer.
        var trans = mModelObj.GetComponentsInChildren<Transform>();
        for (int i = 0; i < trans.Length; i++)
        {
            trans[i].gameObject.layer = LayerMask.NameToLayer(LayerName);
        }

        if (mOldWeaponID > 0 && mOldfmID > 0)
        {
            CreateFMEffect(model.transform, mOldWeaponID, mOldfmID);
        }
        MaterialUtil.SetRoleAsModelViewer(mClone);
        mModelObj.SetActive(true);

        ClientEventManager.Instance.DispatchEvent("ModelLoadComplete", mModelObj);
    }

    /// <summary>
    /// For mModelId "A" the attach point is "A(Clone)/A/A/Fm" under the wrapper; Instantiate adds
    /// "(Clone)" to the model's name. If the wrapper or path is missing, the parent is null and the
    /// effect stays at scene root.
    /// </summary>
    private void OnEffectComplete(UnityEngine.Object o, object obj)
    {
        if (o == null) return;

        mEffect = GameObject.Instantiate(o as GameObject);

        string path = GameTools.StringBuilder(mModelId, "(Clone)/", mModelId, "/", mModelId, "/Fm");
        var parent = mModelObj != null ? mModelObj.transform.Find(path) : null;
        mEffect.transform.SetParent(parent);
        mEffect.transform.localPosition = new Vector3(0, 0, 0);
        mEffect.transform.localRotation = Quaternion.Euler(0, 0, 0);
        mEffect.transform.localScale = Vector3.one;

        mEffect.layer = LayerMask.NameToLayer(LayerName);
        var trans = mEffect.GetComponentsInChildren<Transform>();
        for (int i = 0; i < trans.Length; i++)
        {
            trans[i].gameObject.layer = LayerMask.NameToLayer(LayerName);
        }
    }

    private void RefreshSelfShadowObject(GameObject model, Camera cam)
    {
    }

    private void Awake()
    {
        mCanvas = this.GetComponent<RawImage>();
    }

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

    /// <summary>
    /// The effect name comes from the weapon and FM ids; the weapon bone is passed as userdata so
    /// the callback knows where to attach.
    /// </summary>
    private void CreateFMEffect(Transform trans, long weaponId, long fmId)
    {
        string fmName = ItemData.GetEquipEffect(weaponId, fmId);
        string path = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, "Common/", fmName);
        GameDefine.ModelPoint point = GameDefine.ModelPoint.ModelPoint_Bip001_Weapon;
        Transform pointTrans = GameDefine.GetModelPoint(trans, point);
        IResManager.Instance.LoadAsset(path, LoadWeaponFMEffectComplete, pointTrans);
    }

    /// <summary>
    /// Nothing attaches if the asset or the bone is missing. The effect is relayered before
    /// parenting so the preview camera can see it.
    /// </summary>
    private void LoadWeaponFMEffectComplete(UnityEngine.Object o, object obj)
    {
        if (o == null) return;
        Transform tr = obj as Transform;
        if (tr == null) return;

        GameObject fmObj = UnityEngine.Object.Instantiate(o) as GameObject;
        GameTools.SetLayer(fmObj.transform, LayerMask.NameToLayer(LayerName));
        fmObj.transform.SetParent(tr);
        fmObj.transform.localPosition = Vector3.zero;
        fmObj.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Requires the RawImage's canvas to have a world camera. The main light is cached on first use
    /// so ResetCelShadingLight can restore it later.
    /// </summary>
    private void RegisterCelShadingLight()
    {
        if (celShadingLight == null || mCanvas == null || mCanvas.rectTransform == null || mCanvas.canvas == null || mCanvas.canvas.worldCamera == null)
            return;


        if (mainCelShadingLight == null && Camera.main != null)
            mainCelShadingLight = Camera.main.GetComponentInChildren<CelShadingLight>();


        CelShadingLight.RegisterActiveLight(celShadingLight);
    }

    /// <summary>
    /// The same guard as registration applies; if it fails, the main light is not restored either.
    /// </summary>
    private void UnRegisterCelShadingLight()
    {
        if (celShadingLight == null || mCanvas == null || mCanvas.rectTransform == null || mCanvas.canvas == null || mCanvas.canvas.worldCamera == null)
            return;


        if (mainCelShadingLight == null && Camera.main != null)
            mainCelShadingLight = Camera.main.GetComponentInChildren<CelShadingLight>();


        CelShadingLight.UnregisterActiveLight(celShadingLight);
        ResetCelShadingLight();
    }

    /// <summary>
    /// Does nothing if no main light was ever found.
    /// </summary>
    public void ResetCelShadingLight()
    {
        if (mainCelShadingLight == null)
            return;

        CelShadingLight.RegisterActiveLight(mainCelShadingLight);
    }

    /// <summary>
    /// A transparent clear and a culling mask of 0 mean the camera draws nothing until a layer is
    /// assigned in InitializeStatic or OnBgComplete.
    /// </summary>
    private void CreateCamera()
    {
        mCameraObj = new GameObject("ModelViewCamera");
        mCamera = mCameraObj.AddComponent<Camera>();
        mCamera.clearFlags = CameraClearFlags.SolidColor;
        mCamera.backgroundColor = new Color(0, 0, 0, 0);
        mCamera.orthographic = false;
        mCamera.fieldOfView = 30f;
        mCamera.nearClipPlane = 0.2f;
        mCamera.farClipPlane = 1000f;
        mCamera.rect = new Rect(0, 0, 1, 1);
        mCamera.allowMSAA = true;
        mCamera.useOcclusionCulling = false;
        mCamera.allowHDR = false;
        mCamera.cullingMask = 0;

        var celsLight = new GameObject("celsLight");
        celShadingLight = celsLight.AddComponent<CelShadingLight>();

        celsLight.transform.SetParent(mCameraObj.transform);
        celsLight.transform.localPosition = Vector3.zero;
        celsLight.transform.localScale = Vector3.one;
        // Default light yaw of 35 degrees; SetCelShadingRotation replaces it with the model's
        // celrotation plus an offset.
        celsLight.transform.localRotation = Quaternion.Euler(0, 35, 0);

        CreateImageEffect();

        var effectCom = mCameraObj.GetComponent<ImageEffectBehaviour>();
        if (effectCom != null)
        {
            effectCom.SetUseDayNight(false);
        }
    }

    /// <summary>
    /// Finds the light by the name given in CreateCamera and does nothing without a camera, viewer
    /// data or that child.
    /// </summary>
    private void SetCelShadingRotation(Vector3 offsetRotation = default(Vector3))
    {
        if (mCameraObj == null)
            return;

        var staticData = ModelViewerData.GetModelViewer(mModelId);
        if (staticData == null) return;

        var light = mCameraObj.transform.Find("celsLight");
        if (light == null)
            return;

        light.localRotation = Quaternion.Euler(staticData.celrotation + offsetRotation);
    }

    /// <summary>
    /// Copies the main camera's profile with Instantiate so changes here leave the main profile
    /// untouched. The effect is enabled only if the main one is enabled and the quality option is
    /// "High".
    /// </summary>
    private void CreateImageEffect()
    {
        if (UnityEngine.Camera.main == null) return;
        if (mCameraObj == null) return;
        if (PlayerPrefsManager.Instance == null) return;
        
        var effectCom = mCameraObj.GetComponent<ImageEffectBehaviour>();
        var mainEffectCom = UnityEngine.Camera.main.GetComponent<ImageEffectBehaviour>();
        if (mainEffectCom == null || mainEffectCom.profile == null) return;

        if (effectCom == null)
            effectCom = mCameraObj.AddComponent<ImageEffectBehaviour>();
        
        // Frees the previous copy before replacing it, so repeated calls do not accumulate profile
        // instances.
        DestroyImageEffect();

        imageEffect = Instantiate(mainEffectCom.profile);
        effectCom.profile = imageEffect;


        effectCom.enabled = mainEffectCom.enabled && PlayerPrefsManager.Instance.GameOptions_Quality == "High";
        // The night and rain LUTs are set to the day LUT; together with SetUseDayNight(false),
        // this keeps preview colour grading from following the time of day. The changed settings
        // are written back to userLut.settings.
        var lutSet = imageEffect.userLut.settings;
        lutSet.lutNight = lutSet.lutDay;
        lutSet.lutDayRain = lutSet.lutDay;

        imageEffect.userLut.settings = lutSet;
    }

    private void DestroyImageEffect()
    {
        if (imageEffect != null)
        {
            GameObject.DestroyImmediate(imageEffect);
            imageEffect = null;
        }
    }

    /// <summary>
    /// A pointer release that ends a drag does not count as a click.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.dragging)
            return;

        if (onClick == null)
            return;

        onClick();
    }

    /// <summary>
    /// Only the yaw changes: dragging 10 pixels right lowers the Y angle by 10 degrees, while X and
    /// Z are rebuilt from the current Euler angles.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        if (!mCanDrag || mModelTrans == null)
            return;


        Quaternion q = mModelTrans.localRotation;
        Vector3 v = q.eulerAngles;
        mModelTrans.localRotation = Quaternion.Euler(v.x, v.y - eventData.delta.x, v.z);
    }
}
