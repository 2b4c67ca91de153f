/*
 * Keeps hidden orthographic cameras aimed along the light direction around one followed character,
 * renders them with replacement shaders into small render textures, blurs the results, and
 * publishes the textures, view-projection matrices, colour and margin as global shader properties.
 * It can also render a self-shadow map of that character through a command buffer. Materials opt
 * in through shader keywords set by SetMaterialData, which also keeps the followed character's
 * instanced materials and renderers so per-frame self-shadow data can be pushed onto them. Awake
 * registers the single non-self-shadow instance and forces several serialized settings, Start
 * finds shaders and builds cameras and render textures, LateUpdate moves the cameras with the
 * target, and OnPreRender does the rendering, once per frame in play mode. Disabling frees the
 * render textures and clears the keywords, and the textures are rebuilt lazily on the next update.
 */
using UnityEngine;
using UnityEngine.Rendering;
using System.Collections.Generic;

public class ShadowOcclusion : MonoBehaviour{
    #region Properties
    /// <summary>
    /// Optional light whose forward vector drives lightDir; when it is left unset, the serialized
    /// lightDir is used as it stands.
    /// </summary>
    [SerializeField][HideInInspector] private Light dirLight = null;

    /// <summary>
    /// Refreshes lightDir from dirLight when one is assigned and returns it as a unit vector.
    /// UpdateShadowCamera calls it before its once-per-frame guard, so the camera placement done in
    /// the next LateUpdate uses the direction read during the previous render.
    /// </summary>
    public Vector3 UpdateLightDir()
    {
        if (dirLight != null)
        {
            lightDir = dirLight.transform.forward;
        }

        // Normalized even when no light is set, so the default (-1,-1,-1) becomes about
        // (-0.577,-0.577,-0.577) and the placement distance in SetShadowCameraTransform stays in
        // world units.
        lightDir.Normalize();
        return lightDir;
    }
    [SerializeField] private Color shadowColor = Color.gray;
    /// <summary>
    /// ~1 is every layer except layer 0; Awake replaces both masks with a single named layer each.
    /// </summary>
    [SerializeField] private LayerMask shadowLayers = ~1;
    [SerializeField] private LayerMask selfShadowLayers = ~1;

    [HideInInspector] [SerializeField] private bool selfShadow = false;
    /// <summary>
    /// Written to _SelfSoftShadow only when the full-size self-shadow texture is in use; when a
    /// singleton exists, its value is used instead of this instance's.
    /// </summary>
    [SerializeField] [HideInInspector] private bool selfSoftShadow = false;
    /// <summary>
    /// Setting this false makes the next CheckShadowRenderTextures destroy the self-shadow
    /// textures, and setting it true makes it create them.
    /// </summary>
    public bool SelfShadow
    {
        get { return selfShadow;}
        set {selfShadow = value;}
    }
    /// <summary>
    /// Read by SetMaterialData when a character is registered and by UpdateShadowCamera each frame;
    /// turning it on later adds no keywords to materials already processed.
    /// </summary>
    [HideInInspector] [SerializeField] private bool occlusionEnabled = false;
    /// <summary>
    /// Half-height in world units of the main occlusion camera's orthographic view; Awake sets it
    /// to 1.5, below the inspector range, before Start copies it into the camera.
    /// </summary>
    [SerializeField][Range(2,12)] protected float shadowArea = 2f;
    /// <summary>
    /// Multiplier for the outline camera's view: with shadowArea 1.5 it gives a half-height of 30
    /// units instead of 1.5.
    /// </summary>
    private float shadowAreaScale = 20f;
    /// <summary>
    /// Extra distance back along the light beyond half the far clip plane; Awake sets 30, so the
    /// cameras sit 30 + 75 = 105 units from the aim point.
    /// </summary>
    [SerializeField][Range(5, 22)] private float lightSourceNear = 5f;
    /// <summary>
    /// Offsets for the main and outline cameras, scaled per axis by this object's horizontal
    /// forward in TransformCenterOffset.
    /// </summary>
    [SerializeField] private Vector2 centerOffset = Vector2.zero;
    [SerializeField] private Vector2 outlineCenterOffset = Vector2.zero;
    /// <summary>
    /// Fallback light direction, used when dirLight is unset, and normalized in place by
    /// UpdateLightDir.
    /// </summary>
    [HideInInspector] [SerializeField] private Vector3 lightDir = -Vector3.one;
    /// <summary>
    /// Instanced materials of the followed character, collected by SetMaterialData and updated
    /// every frame with the self-shadow keyword, matrices and texture.
    /// </summary>
    private List<Material> playerMtrls = new List<Material>();
    #endregion

    #region Fields
    /// <summary>
    /// Fraction of each render texture side kept as a border of clear colour: at 256 pixels that is
    /// 2.56 pixels per side. The same value drives the camera rect and the command-buffer viewport,
    /// and it is published to shaders.
    /// </summary>
    private float shadowRTMargin = 0.01f;

    /// <summary>
    /// Clear colour of the occlusion textures; Awake binds Unity's white texture to the same
    /// globals until real textures exist.
    /// </summary>
    private Color clearColor = Color.white;
    /// <summary>
    /// Clear colour for the self-shadow textures and background of the self-shadow camera.
    /// </summary>
    private Color clearDepthColor = new Color(0.9960784f, 0.9960884f, 0.3476563f, 0f);

    /// <summary>
    /// Raises the aim point 0.8 units above the target's position for every camera placement.
    /// </summary>
    private Vector3 cameraLookAtDelta = new Vector3(0, 0.8f, 0f);

    /// <summary>
    /// Replacement shaders and materials loaded in InitShaderAndMaterial; on teardown only the
    /// materials are destroyed.
    /// </summary>
    private Shader selfShadowCaster = null;
    private Material selfShadowCasterMtrl = null;
    private Shader shadowOcclusionCaster = null;
    private Shader shadowOcclusionDyniamicCaster = null;
    private Material shadowOcclusionCasterMtrl = null;
    private Material shadowOcclusionBlurMtrl = null;

    private Transform thisTransform;
    /// <summary>
    /// Main occlusion camera, kept disabled so Unity never renders it on its own;
    /// UpdateShadowCamera renders it by hand.
    /// </summary>
    private Camera shadowCamera;
    private Transform shadowCameraTransform;
    /// <summary>
    /// Wide view copied from the main camera with a 20 times larger orthographic size; it fills the
    /// outline textures.
    /// </summary>
    private Camera outlineShadowCamera;
    private Transform outlineShadowCameraTransform;
    /// <summary>
    /// 为自阴影计算而添加的相机
    /// </summary>
    protected Camera selfShadowCamera;
    protected Transform selfShadowCameraTransform;
    private GameObject clearCamGo;
    /// <summary>
    /// Camera with an empty culling mask, used only to clear render textures to a colour.
    /// </summary>
    private Camera clearCam;

    /// <summary>
    /// Raw output of the main camera; the blur pass writes shadowBlurRT from it.
    /// </summary>
    private RenderTexture shadowRT = null;
    /// <summary>
    /// 模糊处理后的RT
    /// </summary>
    private RenderTexture shadowBlurRT;
    /// <summary>
    /// Raw and blurred output of the outline camera, both 256 pixels square.
    /// </summary>
    private RenderTexture shadowOutlineRT = null;
    private RenderTexture shadowOutlineBlurRT;
    /// <summary>
    /// Full-size self-shadow target, the only self-shadow texture made for self-shadow objects.
    /// </summary>
    private RenderTexture selfShadowRT;

    /// <summary>
    /// Side of selfShadowRT; selfShadowRT2 and selfShadowRT3 use a half and a quarter of it, 512
    /// and 256 at the default 1024.
    /// </summary>
    protected int selfShadowRTSize = 1024;
    private RenderTexture selfShadowRT2;
    private RenderTexture selfShadowRT3;

    /// <summary>
    /// Transform the cameras centre on. It is set when the role object is registered and is
    /// required both for camera placement and for self-shadow rendering.
    /// </summary>
    private Transform followingTarget;
    /// <summary>
    /// Renderers of the followed character, drawn into the self-shadow texture by the command
    /// buffer.
    /// </summary>
    private Renderer[] playerRenders;

    /// <summary>
    /// Time.frameCount of the last run of UpdateShadowCamera in play mode, so several pre-render
    /// calls in one frame do the work only once.
    /// </summary>
    private int updateShadowCameraFlag = 0;

    /// <summary>
    /// Cached Shader.PropertyToID results, filled in Awake before any global is set.
    /// </summary>
    private int shadowColorPropId;
    private int shadowRTMarginPropId;
    private int shadowRTPropId;
    private int shadowBlurRTPropId;
    private int shadowOutlineRTPropId;
    private int shadowOutlineBlurRTPropId;
    private int shadowVPPropId;
    private int shaowOutlineVPPropId;
    private int shadowRTSizePropId;

    private int selfShadowFarClipPlanePropId;
    private int selfShadowVPropId;
    private int selfShadowVPPropId;
    private int selfShadowRTPropId;
    private int selfShadowRTSizePropId;
    private int selfSoftShadowPropId;

    /// <summary>
    /// Keyword switched each frame on the followed character's materials according to camera
    /// distance.
    /// </summary>
    private const string KEYWORD_SELF_SHADOW = "SELF_SHADOW";

    /// <summary>
    /// Created in Awake and freed in OnDestroy; UpdateShadowCamera fills and executes only
    /// selfShadowCB.
    /// </summary>
    private CommandBuffer selfShadowCB;
    private CommandBuffer shadowOcclusionCB;
    private CommandBuffer shadowOcclusionOutlineCB;
	
	//for DEBUG(1.5.1)////
    private bool useHugeRTSizeForDebug = false;
    /// <summary>
    /// Built once by SetupShadowOcclusionCombinedMesh and destroyed in OnDestroy.
    /// </summary>
    private Mesh shadowOcclusionCombinedMesh;
    /// <summary>
    /// When true, this instance skips the singleton, the unit-wide keyword passes and the occlusion
    /// textures, and renders only its own full-size self-shadow map. It must be set before Awake
    /// runs to take effect there.
    /// </summary>
    protected bool isSelfShadowObject = false;
    #endregion
    #region Singleton
    /// <summary>
    /// Set in Awake by the first instance whose isSelfShadowObject is false, and cleared by that
    /// same instance in OnDestroy.
    /// </summary>
    static ShadowOcclusion s_instance = null;
    public static ShadowOcclusion Instance
    {
        get { return s_instance; }
    }
    #endregion
    #region Manual interface
    /// <summary>
    /// Removes this component at once rather than at the end of the frame, so OnDisable and
    /// OnDestroy run during this call.
    /// </summary>
    public void Destroy()
    {
        DestroyImmediate(this);
    }
    #endregion
    #region SetData
	//外部给某个GO设置/撤销阴影遮挡的接口(1.8.1)
    public void SetShadowOcclusionMaterial(IUnitObject unitObject)
    {
        // When the quality setting culls the effect, no keyword is added and the followed target
        // stays unchanged.
        if (QualityCulling.ShadowOcclusionLOD.IsShadowOcclusionCulled() == true)
        {
            return;
        }
        if (unitObject != null)
        {
            GameObject go = unitObject.ModelObject;
            if (go != null)
            {
                // The role object becomes the followed target with the sharp keyword, and its
                // materials and renderers replace the tracked ones; any other unit gets the blurry
                // keyword only.
                if (UnitObjectManager.Instance.mRoleObject == unitObject)
                {
                    followingTarget = go.transform;
                    SetMaterialData(go, true, true);
                }
                else
                {
                    SetMaterialData(go, true, false);
                }
            }
        }
    }

    /// <summary>
    /// Always applies the blurry variant, with no quality-culling check and no change to the
    /// followed target.
    /// </summary>
    public void SetShadowOcclusionMaterial(GameObject go)
    {
        SetMaterialData(go, true, false);
    }

    /// <summary>
    /// Clears all three keywords on the unit's materials; the followed target and the tracked lists
    /// are left as they are.
    /// </summary>
    public void UndoShadowOcclusionMaterial(IUnitObject unitObject)
    {
        if (unitObject != null)
        {
            GameObject go = unitObject.ModelObject;
            if (go != null)
            {
                SetMaterialData(go, false, false);
            }
        }
    }

    /// <summary>
    /// Walks every renderer under go and every material on it. With useShadowOcclusion it enables
    /// one of two keywords (only while occlusionEnabled) and, for isClearlyOrBlurry, records
    /// materials and renderers for self-shadowing; without it, it disables both occlusion keywords
    /// and the self-shadow keyword. A null go, or one with no renderers, changes nothing, including
    /// the tracked list.
    /// </summary>
    protected void SetMaterialData(GameObject go, bool useShadowOcclusion, bool isClearlyOrBlurry)
    {
        if (go != null)
        {
            // This overload does not return inactive children, so their materials keep their
            // current keywords.
            Renderer[] renders = go.GetComponentsInChildren<Renderer>();
            if (renders != null && renders.Length > 0)
            {
                // Starting a new sharp target empties the tracked list, so only one character's
                // materials receive self-shadow data.
                if (isClearlyOrBlurry && useShadowOcclusion && playerMtrls != null)
                {
                    playerMtrls.Clear();
                }
                foreach (Renderer render in renders)
                {
                    if (render != null)
                    {
                        // Renderer.materials gives this renderer its own material instances, so
                        // the keywords and per-frame properties set later touch only this
                        // character, and playerMtrls holds those instances.
                        Material[] materials = render.materials;
                        foreach (Material mat in materials)
                        {
                            if (mat != null)
                            {
                                if (useShadowOcclusion)
                                {
                                    if (occlusionEnabled)
                                    {
                                        mat.EnableKeyword(isClearlyOrBlurry ? "SHADOW_OCCLUSION_CLEARLY" : "SHADOW_OCCLUSION_BLURRY");
                                    }

                                    //记录下最清晰显示的角色
                                    if (isClearlyOrBlurry == true)
                                    {
                                        if (playerMtrls != null)
                                        {
                                            playerMtrls.AddRange(materials);
                                        }
                                        // This array is the one the self-shadow command buffer
                                        // walks every frame.
                                        playerRenders = renders;
                                    }
                                }
                                else
                                {
                                    mat.DisableKeyword("SHADOW_OCCLUSION_CLEARLY");
                                    mat.DisableKeyword("SHADOW_OCCLUSION_BLURRY");
                                    mat.DisableKeyword(KEYWORD_SELF_SHADOW);
                                }
                            }
                        }
                    }
                }//each render
            }
        }//if go != null
    }

    /// <summary>
    /// Lets subclasses change the followed target without touching any material.
    /// </summary>
    protected void SetFollowingTarget(Transform target)
    {
        followingTarget = target;
    }

    protected Transform GetFollowingTarget()
    {
        return followingTarget;
    }
    #endregion
    #region System Functions

    /// <summary>
    /// Applies keywords to every unit UnitObjectManager already knows; on first enable this runs
    /// before Start, before any camera exists.
    /// </summary>
    protected virtual void OnEnable()
    {
        SetAllUnitObjectsMaterials();
    }

    /// <summary>
    /// Clears keywords and frees all render textures. Start does not run again after re-enabling,
    /// so CheckShadowRenderTextures rebuilds the textures on the next update.
    /// </summary>
    protected virtual void OnDisable()
    {
        UndoAllUnitObjectsMaterials();
        DestroyShadowOcclusionRT();
        DestroySelfShadowRT();
    }

    /// <summary>
    /// Keeps a single occlusion instance: a second one that is not a self-shadow object removes
    /// itself at once and stops here, before any property ID or command buffer is set up.
    /// </summary>
    protected virtual void Awake()
    {
        if (s_instance != null && isSelfShadowObject == false)
        {
            DestroyImmediate(this);
            return;
        }

        if (isSelfShadowObject == false)
        {
            s_instance = this;
        }
        // The IDs must exist before the white textures below are bound.
        InitShaderPropertyID();
        thisTransform = transform;
        // White fallbacks, the same colour the occlusion textures are cleared to, so shaders
        // sample a defined texture before the first render.
        Shader.SetGlobalTexture(shadowRTPropId, Texture2D.whiteTexture);
        Shader.SetGlobalTexture(shadowBlurRTPropId, Texture2D.whiteTexture);
        Shader.SetGlobalTexture(shadowOutlineBlurRTPropId, Texture2D.whiteTexture);
        Shader.SetGlobalTexture(selfShadowRTPropId, Texture2D.whiteTexture);

		///1.5.1 泰山的阴影问题暂时无法解决，所以先在代码中修改一些参数(1.8.1)///
        lightSourceNear = 30.0f;
        // NameToLayer returns -1 for an unknown name, and C# masks the shift count to five bits,
        // so the mask would become bit 31 rather than zero.
        shadowLayers = 1 << LayerMask.NameToLayer("InVisible");
        // The Range attributes limit only the inspector, so 1.5 here and 30 above lie outside
        // them.
        shadowArea = 1.5f;
        shadowAreaScale = 20.0f;
        centerOffset = Vector2.zero;
        // Pushes the outline camera's view, half-height 30, up to 23 units along the axes scaled
        // in TransformCenterOffset.
        outlineCenterOffset = Vector2.one * 23.0f;
        selfShadowLayers = 1 << LayerMask.NameToLayer("Player");
        //////////////////////////////////////////
        InitCommandBuffers();
    }
    /// <summary>
    /// Runs after Awake, so the cameras are built with the values Awake forced; CreateCameras also
    /// makes the first render textures.
    /// </summary>
    private void Start()
    {

        InitShaderAndMaterial();
        CreateCameras();
				
    }
    

    private void InitShaderPropertyID()
    {
        shadowColorPropId = Shader.PropertyToID("_ShadowOcclusionColor");
        shadowRTMarginPropId = Shader.PropertyToID("_ShadowOcclusionRTMargin");
        shadowRTPropId = Shader.PropertyToID("_ShadowOcclusionRT");
        shadowVPPropId = Shader.PropertyToID("_ShadowOcclusionVP");
        shaowOutlineVPPropId = Shader.PropertyToID("_ShadowOcclusionOutlineVP");
        shadowRTSizePropId = Shader.PropertyToID("_ShadowOcclusionRTSize");
        shadowBlurRTPropId = Shader.PropertyToID("_ShadowOcclusionBlurRT");
        shadowOutlineRTPropId = Shader.PropertyToID("_ShadowOcclusionOutlineRT");
        shadowOutlineBlurRTPropId = Shader.PropertyToID("_ShadowOcclusionOutlineBlurRT");

        selfShadowFarClipPlanePropId = Shader.PropertyToID("_SelfShadowFarClipPlane");
        selfShadowVPropId = Shader.PropertyToID("_SelfShadowV");
        selfShadowVPPropId = Shader.PropertyToID("_SelfShadowVP");
        selfShadowRTPropId = Shader.PropertyToID("_SelfShadowRT");
        selfShadowRTSizePropId = Shader.PropertyToID("_SelfShadowRTSize");
        selfSoftShadowPropId = Shader.PropertyToID("_SelfSoftShadow");
    }

    /// <summary>
    /// Skipped for self-shadow objects so only the singleton drives unit keywords; each unit goes
    /// through the same culling check as a single registration.
    /// </summary>
    private void SetAllUnitObjectsMaterials()
    {
        if (UnitObjectManager.Instance != null && isSelfShadowObject == false)
        {
            Dictionary<SysUtils.ObjID, IUnitObject> dic = UnitObjectManager.Instance.UnitObjects;
            if (dic != null)
            {
                foreach (IUnitObject unitObj in dic.Values)
                {
                    SetShadowOcclusionMaterial(unitObj);
                }
            }
        }
    }

    /// <summary>
    /// Counterpart of SetAllUnitObjectsMaterials, used on disable and by the singleton on destroy.
    /// </summary>
    private void UndoAllUnitObjectsMaterials()
    {
        if (UnitObjectManager.Instance != null && isSelfShadowObject == false)
        {
            Dictionary<SysUtils.ObjID, IUnitObject> dic = UnitObjectManager.Instance.UnitObjects;
            if (dic != null)
            {
                foreach (IUnitObject unitObj in dic.Values)
                {
                    UndoShadowOcclusionMaterial(unitObj);
                }
            }
        }
    }
    #endregion

    #region Camera
    /// <summary>
    /// Builds four hidden cameras in order: the main occlusion camera, an outline copy, a
    /// self-shadow copy and a clearing camera, then creates the render textures. The copies use
    /// CopyFrom, so they inherit the main camera's settings before their own overrides.
    /// </summary>
    private void CreateCameras()
    {
        ///灭影判定镜头创建(1.5.1)///
        var goShadowCamera = new GameObject("ShadowOcclusionCamera");
        // Hidden, not saved, and not destroyed when a scene loads; OnDestroy removes these objects
        // explicitly.
        goShadowCamera.hideFlags = HideFlags.HideAndDontSave;
        shadowCameraTransform = goShadowCamera.transform;
        shadowCameraTransform.parent = null;
        shadowCamera = goShadowCamera.AddComponent<Camera>();

        shadowCamera.orthographic = true;
        // After Awake this is 1.5, so the view spans 3 by 3 world units around the target.
        shadowCamera.orthographicSize = shadowArea;
        shadowCamera.cullingMask = shadowLayers;
        shadowCamera.depth = -100;
        shadowCamera.clearFlags = CameraClearFlags.SolidColor;
        shadowCamera.backgroundColor = clearColor;
        shadowCamera.enabled = false;

        // The far plane also sets the camera distance, which is half of it plus lightSourceNear.
        shadowCamera.farClipPlane = 150.0f;
        shadowCamera.allowHDR = false;
        shadowCamera.allowMSAA = false;
        shadowCamera.useOcclusionCulling = false;
        // Viewport inset by the margin on every side, from 0.01 to 0.99, so the outer ring keeps
        // the white clear colour.
        shadowCamera.rect = new Rect(shadowRTMargin, shadowRTMargin, 1f - shadowRTMargin * 2f, 1f - shadowRTMargin * 2f);


        var goOutlineShadowCamera = new GameObject("NarutoOutlineShadowCamera");
        goOutlineShadowCamera.hideFlags = HideFlags.HideAndDontSave;
        outlineShadowCameraTransform = goOutlineShadowCamera.transform;
        outlineShadowCameraTransform.parent = null;
        outlineShadowCamera = goOutlineShadowCamera.AddComponent<Camera>();
        // Takes orthographic mode, culling mask, clear settings, far plane and rect from the main
        // camera; enabled is set off again afterwards.
        outlineShadowCamera.CopyFrom(shadowCamera);
        outlineShadowCamera.enabled = false;
        outlineShadowCamera.orthographicSize = shadowArea * shadowAreaScale;	//扩大像素(1.8.1)


        var goSelfShadowCamera = new GameObject("SelfShadowCamera");
        goSelfShadowCamera.hideFlags = HideFlags.HideAndDontSave;
        selfShadowCameraTransform = goSelfShadowCamera.transform;
        selfShadowCameraTransform.parent = null;
        selfShadowCamera = goSelfShadowCamera.AddComponent<Camera>();
        selfShadowCamera.CopyFrom(shadowCamera);
        selfShadowCamera.farClipPlane = 30f; //只计算离地面30m以上的
        selfShadowCamera.cullingMask = selfShadowLayers;
        // Halves the copied size to a half-height of 0.75 units. This camera is never rendered;
        // the self-shadow command buffer uses only its matrices.
        selfShadowCamera.orthographicSize *= 0.5f;
        selfShadowCamera.enabled = false;
        selfShadowCamera.backgroundColor = clearDepthColor;

        clearCamGo = new GameObject("ShadowOcclusionClearCamera");
        clearCamGo.hideFlags = HideFlags.HideAndDontSave;
        clearCam = clearCamGo.AddComponent<Camera>();
        clearCam.clearFlags = CameraClearFlags.SolidColor;
        clearCam.backgroundColor = clearColor;
        clearCam.enabled = false;
        // A culling mask of 0 draws nothing, so Render only clears the target to backgroundColor.
        clearCam.cullingMask = 0;
        clearCam.allowHDR = false;
        clearCam.allowMSAA = false;

        CreateCameraRT();
    }

    /// <summary>
    /// Creates or re-creates the textures this instance needs: the four 256 occlusion textures
    /// unless it is a self-shadow object, and the self-shadow textures while selfShadow is on, then
    /// clears them. Existing textures are released and recreated at the same size, which restores
    /// any whose hardware resource was lost.
    /// </summary>
    protected void CreateCameraRT()
    {
        // Does nothing until CreateCameras has run, since clearing needs clearCam.
        if (shadowCamera == null)
        {
            return;
        }
        if (isSelfShadowObject == false)
        {
            int shadowRTSize = 256;	//调质量可调高到512(1.5.1)
            if (shadowRT == null)
            {
                shadowRT = CreateRenderTexture("ShadowOcclusionRT", shadowRTSize, shadowRTSize, 0);
                shadowBlurRT = CreateRenderTexture("ShadowOcclusionRT", shadowRTSize, shadowRTSize, 0);
                shadowOutlineRT = CreateRenderTexture("ShadowOcclusionRT", shadowRTSize, shadowRTSize, 0);
                shadowOutlineBlurRT = CreateRenderTexture("ShadowOcclusionRT", shadowRTSize, shadowRTSize, 0);
            }
            else
            {
                ResizeRenderTexture(shadowRT, shadowRTSize, shadowRTSize);
                ResizeRenderTexture(shadowBlurRT, shadowRTSize, shadowRTSize);
                ResizeRenderTexture(shadowOutlineRT, shadowRTSize, shadowRTSize);
                ResizeRenderTexture(shadowOutlineBlurRT, shadowRTSize, shadowRTSize);
            }
        }
        if (selfShadow == true)
        {
            // Local copy of the field; halving uses integer division, so 1024 gives 512 and 256.
            int selfShadowRTSize = this.selfShadowRTSize;
            if (selfShadowRT == null)
            {
                // Self-shadow textures get a 16-bit depth buffer, while the occlusion textures get
                // none.
                selfShadowRT = CreateRenderTexture("SelfShadowRT", selfShadowRTSize, selfShadowRTSize, 16);
                if (isSelfShadowObject == false)
                {
                    selfShadowRT2 = CreateRenderTexture("SelfShadowRT", selfShadowRTSize / 2, selfShadowRTSize / 2, 16);
                    selfShadowRT3 = CreateRenderTexture("SelfShadowRT", selfShadowRTSize / 4, selfShadowRTSize / 4, 16);
                }
            }
            else
            {
                ResizeRenderTexture(selfShadowRT, selfShadowRTSize, selfShadowRTSize);
                if (isSelfShadowObject == false)
                {
                    ResizeRenderTexture(selfShadowRT2, selfShadowRTSize / 2, selfShadowRTSize / 2);
                    ResizeRenderTexture(selfShadowRT3, selfShadowRTSize / 4, selfShadowRTSize / 4);
                }
            }
        }
        if (isSelfShadowObject == false)
        {
            // Only the raw textures are cleared; Blit overwrites the blur targets.
            ClearRenderTexture(shadowRT, clearColor, clearCam);
            ClearRenderTexture(shadowOutlineRT, clearColor, clearCam);
        }
        if (selfShadow == true)
        {
            ClearRenderTexture(selfShadowRT, clearDepthColor, clearCam);
            if (isSelfShadowObject == false)
            {
                ClearRenderTexture(selfShadowRT2, clearDepthColor, clearCam);
                ClearRenderTexture(selfShadowRT3, clearDepthColor, clearCam);
            }
        }

        // Detached so clearCam keeps no reference to the last cleared texture.
        clearCam.targetTexture = null;
    }

    /// <summary>
    /// Runs on every update: drops the self-shadow textures when selfShadow is off, and calls
    /// CreateCameraRT when any needed texture is missing or no longer created on the GPU.
    /// </summary>
    private void CheckShadowRenderTextures()
    {
        if (selfShadow == false)
        {
            DestroySelfShadowRT();
        }

        if (isSelfShadowObject == true)
        {//自阴影物体只用到selfShadowXX，不用管shadowXX
            // && binds tighter than ||, so both branches require selfShadow.
            if (selfShadow == true && selfShadowRT == null || (selfShadow == true && selfShadowRT != null && selfShadowRT.IsCreated() == false))
            {
                CreateCameraRT();
            }
            return;
        }

        // A missing or lost texture in either group triggers one rebuild of everything this
        // instance uses.
        if (shadowRT == null || shadowBlurRT == null || shadowOutlineRT == null || shadowOutlineBlurRT == null ||
            (selfShadow == true && (
            selfShadowRT == null ||
            selfShadowRT2 == null ||
            selfShadowRT3 == null)) ||
            (shadowRT != null && shadowRT.IsCreated() == false ||
                          (shadowBlurRT != null && shadowBlurRT.IsCreated() == false ||
                           (shadowOutlineRT != null && shadowOutlineRT.IsCreated() == false ||
                            (shadowOutlineBlurRT != null && shadowOutlineBlurRT.IsCreated() == false ||
                             (selfShadow == true &&
                                    (selfShadowRT != null && selfShadowRT.IsCreated() == false ||
                                     (selfShadowRT2 != null && selfShadowRT2.IsCreated() == false ||
                                      selfShadowRT3 != null && selfShadowRT3.IsCreated() == false))))))))
        {
            CreateCameraRT();
        }
    }

    /// <summary>
    /// Each frame it refreshes the light direction and makes sure the textures exist. It then
    /// publishes the occlusion globals and renders both occlusion cameras with their blur passes.
    /// Finally it picks, fills and binds the followed character's self-shadow texture, or turns
    /// that character's keyword off.
    /// </summary>
    private void UpdateShadowCamera()
    {
        UpdateLightDir();

        if (Application.isPlaying)
        {
            // In edit mode there is no guard, so every call does the full work.
            if (updateShadowCameraFlag == Time.frameCount)
            {
                return;
            }
            updateShadowCameraFlag = Time.frameCount;
        }

        if (shadowCamera != null)
        {
            CheckShadowRenderTextures();
            // Self-shadow objects bind white to the blurred globals and render no occlusion.
            if (isSelfShadowObject == true)
            {//自阴影相机暂时不使用模糊阴影
                Shader.SetGlobalTexture(shadowBlurRTPropId, Texture2D.whiteTexture);
                Shader.SetGlobalTexture(shadowOutlineBlurRTPropId, Texture2D.whiteTexture);
                Shader.SetGlobalFloat(shadowRTMarginPropId, shadowRTMargin);
            }
            else
            {//不是自阴影相机，则需要渲染模型阴影
                if (occlusionEnabled == true)
                {
                    Color shadowOcclusionColor = useHugeRTSizeForDebug ? Color.red : shadowColor;
                    if (DayNight.Instance != null)
                    {
                        // Below 0.001 the day colour stays, above 0.989 the night colour is used
                        // as it is, and between them the colour is linear: blend 0.25 gives a
                        // quarter of the way to night.
                        if (DayNight.Instance.blend >= 0.001f)
                        {
                            if (DayNight.Instance.blend > 0.989f)
                            {
                                shadowOcclusionColor = DayNight.Instance.nightShadowOcclusionColor;
                            }
                            else
                            {
                                shadowOcclusionColor = Color.Lerp(shadowOcclusionColor, DayNight.Instance.nightShadowOcclusionColor, DayNight.Instance.blend);
                            }
                        }
                    }
                    Shader.SetGlobalColor(shadowColorPropId, shadowOcclusionColor);
                    Shader.SetGlobalFloat(shadowRTMarginPropId, shadowRTMargin);

                    Shader.SetGlobalTexture(shadowRTPropId, shadowRT);
                    Shader.SetGlobalTexture(shadowBlurRTPropId, shadowBlurRT);
                    Shader.SetGlobalTexture(shadowOutlineRTPropId, shadowOutlineRT);
                    Shader.SetGlobalTexture(shadowOutlineBlurRTPropId, shadowOutlineBlurRT);
                    // Size and reciprocal, e.g. (256, 256, 0.00390625, 0.00390625).
                    Shader.SetGlobalVector(shadowRTSizePropId, new Vector4(shadowRT.width, shadowRT.height, 1f / shadowRT.width, 1f / shadowRT.height));
                    string renderTypeStr = "RenderType";
                    Matrix4x4 w2vMat = shadowCamera.worldToCameraMatrix;
                    Matrix4x4 projMat = shadowCamera.projectionMatrix;
                    // Projection times view maps a world position into this camera's clip space,
                    // so shaders get the same transform the camera renders with.
                    Shader.SetGlobalMatrix(shadowVPPropId, projMat * w2vMat);
                    shadowCamera.targetTexture = shadowRT;
                    // Replacement rendering keyed on the RenderType tag: objects whose tag value
                    // has no matching subshader in the caster shader are not drawn.
                    shadowCamera.RenderWithShader(shadowOcclusionCaster, renderTypeStr);
                    // The previous blur contents are not needed, since Blit rewrites every pixel.
                    shadowBlurRT.DiscardContents();
                    // Blur pass 0 serves the main map, and the outline map below uses pass 1.
                    Graphics.Blit(shadowRT, shadowBlurRT, shadowOcclusionBlurMtrl, 0);

                    w2vMat = outlineShadowCamera.worldToCameraMatrix;
                    projMat = outlineShadowCamera.projectionMatrix;
                    Shader.SetGlobalMatrix(shaowOutlineVPPropId, projMat * w2vMat);
                    outlineShadowCamera.targetTexture = shadowOutlineRT;
                    outlineShadowCamera.RenderWithShader(shadowOcclusionCaster, renderTypeStr);
                    shadowOutlineBlurRT.DiscardContents();
                    Graphics.Blit(shadowOutlineRT, shadowOutlineBlurRT, shadowOcclusionBlurMtrl, 1);
                }
            }

            // Self-shadow work needs a registered sharp target, so none of it happens until
            // SetMaterialData has run for one.
            if (followingTarget != null && playerMtrls != null && playerRenders != null)
            {
                if (selfShadow == true)
                {
                    Vector3 mainCamPos;
                    // Without a main camera, the self-shadow camera's own position is used, giving
                    // the distance from that camera to the target.
                    if (Camera.main == null || Camera.main.transform == null)
                    {
                        mainCamPos = selfShadowCameraTransform.position;
                    }
                    else
                    {
                        mainCamPos = Camera.main.transform.position;
                    }
                    // Squared distance, so the thresholds below are squared too: 35, 55 and 88
                    // correspond to about 5.9, 7.4 and 9.4 units.
                    float maxDeltaSqrMagnitude = (mainCamPos - followingTarget.position).sqrMagnitude;
                    if (isSelfShadowObject)
                    {
                        // Forcing zero selects the full-size texture and keeps the keyword on; the
                        // half and quarter textures are never created for these objects.
                        maxDeltaSqrMagnitude = 0;
                    }

                    const float nearCamDistThreshold = 35;
                    const float farCamDistThreshold = 55;
                    // At 5 units the value is 25, which selects selfShadowRT at 1024. At 7 units
                    // it is 49, giving selfShadowRT2 at 512. At 9 units it is 81, giving
                    // selfShadowRT3 at 256. At 10 units it is 100, which passes 88 and turns
                    // self-shadow off.
                    RenderTexture renderTexture = maxDeltaSqrMagnitude < nearCamDistThreshold ? selfShadowRT : (maxDeltaSqrMagnitude < farCamDistThreshold ? selfShadowRT2 : selfShadowRT3);

                    float cameraNoSelfShadowDist = 88; //比正常的远裁剪面距离小，优化性能
                    if (maxDeltaSqrMagnitude > cameraNoSelfShadowDist)
                    {//camera distance too far, disable self shadow
                        foreach (Material material in playerMtrls)
                        {
                            if (material != null)
                            {
                                material.DisableKeyword(KEYWORD_SELF_SHADOW);
                            }
                        }
                    }
                    else
                    {
                        foreach (Material material in playerMtrls)
                        {
                            if (material != null)
                            {
                                material.EnableKeyword(KEYWORD_SELF_SHADOW);
                            }
                        }
                        // Matrices of the self-shadow camera placed in LateUpdate, shared by the
                        // materials and the command buffer.
                        Matrix4x4 w2vMat = selfShadowCamera.worldToCameraMatrix;
                        Matrix4x4 projMat = selfShadowCamera.projectionMatrix;
                        Matrix4x4 vp = projMat * w2vMat;
                        Vector4 selfShadowRTSize = new Vector4(renderTexture.width, renderTexture.height, 1f / renderTexture.width, 1f / renderTexture.height);
                        foreach (Material material in playerMtrls)
                        {
                            if (material != null)
                            {
                                material.SetMatrix(selfShadowVPropId, w2vMat);
                                material.SetMatrix(selfShadowVPPropId, vp);
                                material.SetFloat(selfShadowFarClipPlanePropId, selfShadowCamera.farClipPlane);
                                material.SetTexture(selfShadowRTPropId, renderTexture);
                                material.SetVector(selfShadowRTSizePropId, selfShadowRTSize);
                                // 1 only for the full-size texture while soft shadows are on,
                                // using the singleton's setting when one exists.
                                material.SetFloat(selfSoftShadowPropId, (s_instance == null ? selfSoftShadow : s_instance.selfSoftShadow) && renderTexture == selfShadowRT ? 1 : 0);
                            }
                        }

                        #region DrawSelfShadowRt
                        // Clears the whole chosen texture to clearDepthColor, then limits drawing
                        // to the area inside the margin, matching the occlusion cameras' inset.
                        SetupCommandBuffer(selfShadowCB, renderTexture, clearDepthColor, w2vMat, projMat, shadowRTMargin);
                        selfShadowCB.SetGlobalMatrix(selfShadowVPropId, w2vMat);
                        selfShadowCB.SetGlobalFloat(selfShadowFarClipPlanePropId, selfShadowCamera.farClipPlane);
                        foreach (Renderer renderer in playerRenders)
                        {
                            Mesh sharedMesh = null;
                            // Only skinned renderers are drawn, and other renderer types in
                            // playerRenders are skipped.
                            if (renderer is SkinnedMeshRenderer)
                            {
                                sharedMesh = (renderer as SkinnedMeshRenderer).sharedMesh;
                            }
                            else
                            {
                                sharedMesh = null;
                            }
                            if (sharedMesh != null)
                            {
                                int subMeshCount = sharedMesh.subMeshCount;
                                for (int i = 0; i < subMeshCount; i++)
                                {
                                    // One draw per submesh with the self-shadow caster material,
                                    // so every submesh lands in the texture.
                                    selfShadowCB.DrawRenderer(renderer, selfShadowCasterMtrl, i);
                                }
                            }
                        }
                        renderTexture.DiscardContents();
                        // Runs at once instead of being attached to a camera, so the texture is
                        // filled before the rendering camera uses the materials bound above.
                        Graphics.ExecuteCommandBuffer(selfShadowCB);
                        #endregion
                    }
                }
                else
                {
                    // With selfShadow off, the keyword is removed from the tracked materials every
                    // frame.
                    foreach (Material material in playerMtrls)
                    {
                        if (material != null)
                        {
                            material.DisableKeyword(KEYWORD_SELF_SHADOW);
                        }
                    }
                }
            }
        }
    }
    #endregion
    #region Update
    /// <summary>
    /// Unity calls OnPreRender only on a script on a Camera's GameObject, just before that camera
    /// renders. When quality culling is active, the component disables itself, which runs OnDisable
    /// and frees the textures.
    /// </summary>
    protected void OnPreRender()
    {
        if (QualityCulling.ShadowOcclusionLOD.IsShadowOcclusionCulled() == true)
        {
            if (enabled == true)
            {
                enabled = false;
            }
            return;
        }
        UpdateShadowCamera();
    }

    /// <summary>
    /// Runs after gameplay movement, so the cameras follow the target's latest position; the light
    /// direction is the one read in the previous render.
    /// </summary>
    protected virtual void LateUpdate()
    {
        if (shadowCamera != null)
        {
            SetShadowCameraTransform(centerOffset, shadowCameraTransform);
            SetShadowCameraTransform(outlineCenterOffset, outlineShadowCameraTransform);
            if (selfShadow == true)
            {
                SetSelfShadowCameraTransform();
            }
        }
    }
    #endregion
    #region Util
    /// <summary>
    /// Draws the dynamic caster shader on top of what cam already holds: clearFlags Nothing keeps
    /// the existing contents for this render, and the old flags are restored afterwards.
    /// </summary>
    private void DrawDynamicCasters(Camera cam, string renderTypeStr)
    {
        if (QualityCulling.ShadowOcclusionLOD.IsDynamicCasterEnabled() == false)
        {
            return;
        }
        CameraClearFlags oldClearFlags = cam.clearFlags;
        cam.clearFlags = CameraClearFlags.Nothing;
        cam.RenderWithShader(shadowOcclusionDyniamicCaster, renderTypeStr);
        cam.clearFlags = oldClearFlags;
    }

    /// <summary>
    /// Needs a main camera, a target and the self-shadow camera; otherwise that camera keeps its
    /// last pose.
    /// </summary>
    private void SetSelfShadowCameraTransform()
    {
        Transform mainCamera = (Camera.main == null ? null : Camera.main.transform);
        if (followingTarget != null && mainCamera != null && selfShadowCameraTransform != null)
        {
            selfShadowCameraTransform.position = CalcSelfShadowCameraPos(mainCamera.position, mainCamera.right, cameraLookAtDelta, followingTarget.position, 1.0f, 1.0f);
            //目标始终要在相机的中间，在别的座位有问题
            selfShadowCameraTransform.LookAt(followingTarget.position + cameraLookAtDelta);
        }
    }

    /// <summary>
    /// Places the self-shadow camera 8 units from the aim point, on the main camera's side, nudged
    /// right by 0.5 * hTrack and raised to an elevation of atan(0.9 * vTrack), about 42 degrees at
    /// 1. With the camera at (0,2,10), the target at the origin and right (1,0,0), the flattened
    /// (0.5,0,10) normalizes to about (0.05,0,0.999). Setting y to 0.9 and normalizing gives
    /// (0.037,0.669,0.742), times 8 gives (0.30,5.35,5.94), and adding the aim point gives
    /// (0.30,6.15,5.94).
    /// </summary>
    protected Vector3 CalcSelfShadowCameraPos(Vector3 mainCamPos, Vector3 mainCamRight, Vector3 lookAtDelta,
                                              Vector3 followingTargetPos,
                                              float hTrack, float vTrack)
    {
        Vector3 pos = mainCamPos - followingTargetPos;
        // Added before normalizing, so the sideways angle shrinks as the main camera moves farther
        // away.
        pos += mainCamRight * 0.5f * hTrack;
        pos.y = 0;
        pos.Normalize();
        pos.y = 0.9f * vTrack;
        pos.Normalize();
        pos *= 8;
        Vector3 lookAtPos = followingTargetPos + lookAtDelta;
        return lookAtPos + pos;
    }

    /// <summary>
    /// Puts camTransform on the line through the aim point opposite the light direction, shifted in
    /// x and z, looking along the light.
    /// </summary>
    private void SetShadowCameraTransform(Vector2 centerOffset, Transform camTransform)
    {
        if (followingTarget != null && shadowCameraTransform != null && shadowCamera != null && camTransform != null)
        {
            Vector3 lookAtPoint = followingTarget.position + cameraLookAtDelta;
            // The distance is lightSourceNear plus half the main camera's far plane: 30 + 75 = 105
            // units after Awake, which keeps the aim point inside the 150-unit depth range of both
            // cameras.
            Vector3 rawPos = lookAtPoint - lightDir * (lightSourceNear + shadowCamera.farClipPlane * 0.5f);
            Vector2 centerOffset2D = TransformCenterOffset(centerOffset);
            rawPos.x += centerOffset2D.x;
            rawPos.z += centerOffset2D.y;
            camTransform.position = rawPos;
            // Setting forward derives the rotation from lightDir alone, with world up as the
            // reference for roll.
            camTransform.forward = lightDir;
        }
    }

    /// <summary>
    /// Builds, once, one world-space mesh from every readable mesh under the first
    /// ShadowOcclusionDummyRoot found; without a root the mesh is created empty.
    /// </summary>
    private void SetupShadowOcclusionCombinedMesh()
    {
        if (shadowOcclusionCombinedMesh == null)
        {
            shadowOcclusionCombinedMesh = new Mesh();
            shadowOcclusionCombinedMesh.name = "ShadowOcclusionCombinedMesh";
            List<Vector3> vertexList = new List<Vector3>();
            List<int> triangleList = new List<int>();
            // Vertex and index arrays are read once per shared mesh, since every read of vertices
            // or triangles returns a new copy.
            Dictionary<Mesh, MeshData> cache = new Dictionary<Mesh, MeshData>();
            ShadowOcclusionDummyRoot dummyRoot = FindObjectOfType<ShadowOcclusionDummyRoot>();
            if (dummyRoot != null && dummyRoot.transform != null)
            {
                Transform dummyTrans = dummyRoot.transform;
                MeshFilter[] meshFilters = dummyTrans.GetComponentsInChildren<MeshFilter>();
                foreach (MeshFilter meshFilter in meshFilters)
                {
                    // Meshes without CPU read access are skipped, since their vertices cannot be
                    // read.
                    if (meshFilter != null && meshFilter.sharedMesh && meshFilter.sharedMesh.isReadable)
                    {
                        MeshData meshData = null;
                        if (!cache.TryGetValue(meshFilter.sharedMesh, out meshData))
                        {
                            meshData = new MeshData();

                            meshData.vertices = meshFilter.sharedMesh.vertices;
                            meshData.triangles = meshFilter.sharedMesh.triangles;
                            cache[meshFilter.sharedMesh] = meshData;
                        }

                        Matrix4x4 mat = meshFilter.transform.localToWorldMatrix;
                        // Indices are shifted by the count already added: after a first mesh of 24
                        // vertices, index 0 of the next mesh becomes 24.
                        int vertexStartIndex = vertexList.Count;
                        foreach (Vector3 v in meshData.vertices)
                        {
                            vertexList.Add(mat.MultiplyPoint(v));
                        }
                        foreach (int t in meshData.triangles)
                        {
                            triangleList.Add(t + vertexStartIndex);
                        }
                    }
                }
            }

            shadowOcclusionCombinedMesh.vertices = vertexList.ToArray();
            shadowOcclusionCombinedMesh.triangles = triangleList.ToArray();
            // Passing true releases the CPU copy, so the combined mesh is no longer readable
            // afterwards.
            shadowOcclusionCombinedMesh.UploadMeshData(true);
        }
    }

    private void SetupCommandBuffer(CommandBuffer cb, RenderTexture rt, Color clearColor, Matrix4x4 viewMat, Matrix4x4 projMat, float viewPortMargin)
    {
        // The margin is in pixels: 0.01 of 1024 gives 10.24 per side.
        float margin = rt.width * viewPortMargin;
        cb.Clear();
        cb.SetRenderTarget(rt);
        cb.SetViewProjectionMatrices(viewMat, projMat);
        cb.SetViewport(new Rect(0f, 0f, rt.width, rt.height));
        cb.ClearRenderTarget(true, true, clearColor);
        cb.SetViewport(new Rect(margin, margin, rt.width - margin * 2f, rt.height - margin * 2f));
    }

    /// <summary>
    /// Scales each offset component by this object's horizontal forward. With forward (0,0,1),
    /// (23,23) becomes (0,23) and moves the camera 23 units along +z, and with forward (1,0,0) it
    /// becomes (23,0). A vertical forward normalizes to zero and cancels the offset.
    /// </summary>
    private Vector2 TransformCenterOffset(Vector2 centerOffset)
    {
        Vector2 forward = new Vector2(thisTransform.forward.x, thisTransform.forward.z);
        forward.Normalize();
        centerOffset.x = forward.x * centerOffset.x;
        centerOffset.y = forward.y * centerOffset.y;
        return centerOffset;
    }

    /// <summary>
    /// ARGB32 with clamp wrapping, so samples outside the texture repeat the edge texels, which the
    /// margin keeps at the clear colour. Create allocates the GPU resource at once.
    /// </summary>
    private RenderTexture CreateRenderTexture(string name, int width, int height, int depth)
    {
        RenderTexture rt = new RenderTexture(width, height, depth, RenderTextureFormat.ARGB32);
        rt.name = name;
        rt.wrapMode = TextureWrapMode.Clamp;
        rt.Create();
        return rt;
    }

    /// <summary>
    /// Expects a non-null texture; CreateCameraRT passes the current size so lost textures are
    /// rebuilt unchanged.
    /// </summary>
    private void ResizeRenderTexture(RenderTexture rt, int width, int height)
    {
        rt.Release();
        rt.width = width;
        rt.height = height;
        rt.Create();
    }

    /// <summary>
    /// Leaves clearCam's background and target set; CreateCameraRT resets the target afterwards.
    /// </summary>
    private void ClearRenderTexture(RenderTexture rt, Color clearColor, Camera clearCam)
    {
        clearCam.backgroundColor = clearColor;
        clearCam.targetTexture = rt;
        clearCam.Render();
    }

    /// <summary>
    /// Must run before the first UpdateShadowCamera; Start calls it before building the cameras.
    /// </summary>
    private void InitShaderAndMaterial()
    {
        shadowOcclusionCaster = Shader.Find("Hidden/ShadowOcclusion/ShadowOcclusionCaster");
        shadowOcclusionCasterMtrl = new Material(shadowOcclusionCaster);

        shadowOcclusionBlurMtrl = new Material(Shader.Find("Hidden/ShadowOcclusion/ShadowOcclusionBlur"));

        selfShadowCaster = Shader.Find("Hidden/NarutoShadow/ShadowOcclusionSelfCaster");
        selfShadowCasterMtrl = new Material(selfShadowCaster);

        shadowOcclusionDyniamicCaster = Shader.Find("Hidden/ShadowOcclusion/ShadowOcclusionCasterDynamic");
    }

    /// <summary>
    /// Shaders from Shader.Find are only dropped, while the materials made with new are destroyed
    /// at once.
    /// </summary>
    private void DestroyShaderAndMaterial()
    {
        shadowOcclusionCaster = null;
        selfShadowCaster = null;
        shadowOcclusionDyniamicCaster = null;
        if (shadowOcclusionBlurMtrl != null)
        {
            DestroyImmediate(shadowOcclusionBlurMtrl);
            shadowOcclusionBlurMtrl = null;
        }
        if (selfShadowCasterMtrl != null)
        {
            DestroyImmediate(selfShadowCasterMtrl);
            selfShadowCasterMtrl = null;
        }
        if (shadowOcclusionCasterMtrl != null)
        {
            DestroyImmediate(shadowOcclusionCasterMtrl);
            shadowOcclusionCasterMtrl = null;
        }
    }

    private void InitCommandBuffers()
    {
        selfShadowCB = new CommandBuffer();
        selfShadowCB.name = "SelfShadowCB";

        shadowOcclusionCB = new CommandBuffer();
        shadowOcclusionCB.name = "ShadowOcclusionCB";

        shadowOcclusionOutlineCB = new CommandBuffer();
        shadowOcclusionOutlineCB.name = "ShadowOcclusionOutlineCB";
    }

    /// <summary>
    /// Frees the three command buffers made in Awake; nulling each field makes a second call do
    /// nothing.
    /// </summary>
    private void DestroyCommandBuffers()
    {
        if (selfShadowCB != null)
        {
            selfShadowCB.Release();
            selfShadowCB.Dispose();
            selfShadowCB = null;
        }
        if (shadowOcclusionCB != null)
        {
            shadowOcclusionCB.Release();
            shadowOcclusionCB.Dispose();
            shadowOcclusionCB = null;
        }
        if (shadowOcclusionOutlineCB != null)
        {
            shadowOcclusionOutlineCB.Release();
            shadowOcclusionOutlineCB.Dispose();
            shadowOcclusionOutlineCB = null;
        }
    }

    /// <summary>
    /// Cameras drop their targets before the textures are destroyed, and DestroyObj defers the
    /// destruction to the end of the frame.
    /// </summary>
    private void DestroyShadowOcclusionRT()
    {
        if (shadowCamera != null)
        {
            shadowCamera.targetTexture = null;
        }
        if (outlineShadowCamera != null)
        {
            outlineShadowCamera.targetTexture = null;
        }
        if (shadowRT != null)
        {
            DestroyObj(shadowRT);
            shadowRT = null;
        }
        if (shadowBlurRT != null)
        {
            DestroyObj(shadowBlurRT);
            shadowBlurRT = null;
        }
        if (shadowOutlineRT != null)
        {
            DestroyObj(shadowOutlineRT);
            shadowOutlineRT = null;
        }
        if (shadowOutlineBlurRT != null)
        {
            DestroyObj(shadowOutlineBlurRT);
            shadowOutlineBlurRT = null;
        }
    }

    /// <summary>
    /// Same order as DestroyShadowOcclusionRT, for the three self-shadow textures.
    /// </summary>
    private void DestroySelfShadowRT()
    {
        if (selfShadowCamera != null)
        {
            selfShadowCamera.targetTexture = null;
        }
        if (selfShadowRT != null)
        {
            DestroyObj(selfShadowRT);
            selfShadowRT = null;
        }
        if (selfShadowRT2 != null)
        {
            DestroyObj(selfShadowRT2);
            selfShadowRT2 = null;
        }
        if (selfShadowRT3 != null)
        {
            DestroyObj(selfShadowRT3);
            selfShadowRT3 = null;
        }
    }
    #endregion
    #region Destroy
    /// <summary>
    /// Tears down in order: materials, the hidden camera objects, textures, unit keywords
    /// (singleton only), command buffers and the combined mesh, then the tracked lists and the
    /// singleton slot.
    /// </summary>
    protected virtual void OnDestroy()
    {
        DestroyShaderAndMaterial();
        if (shadowCameraTransform != null && shadowCameraTransform.gameObject != null)
        {
            DestroyObj(shadowCameraTransform.gameObject);
            shadowCameraTransform = null;
        }
        if (outlineShadowCameraTransform != null && outlineShadowCameraTransform.gameObject != null)
        {
            DestroyObj(outlineShadowCameraTransform.gameObject);
            outlineShadowCameraTransform = null;
        }
        if (selfShadowCameraTransform != null && selfShadowCameraTransform.gameObject != null)
        {
            DestroyObj(selfShadowCameraTransform.gameObject);
            selfShadowCameraTransform = null;
        }
        if (clearCamGo != null)
        {
            DestroyObj(clearCamGo);
            clearCamGo = null;
        }
        DestroyShadowOcclusionRT();
        DestroySelfShadowRT();
        if (s_instance == this)
        {
            UndoAllUnitObjectsMaterials();
        }
        DestroyCommandBuffers();
        if (shadowOcclusionCombinedMesh != null)
        {
            DestroyImmediate(shadowOcclusionCombinedMesh);
            shadowOcclusionCombinedMesh = null;
        }
        // Null lists stop SetMaterialData from recording materials and skip the self-shadow branch
        // of UpdateShadowCamera.
        playerMtrls = null;
        playerRenders = null;

        if (isSelfShadowObject == false && s_instance == this)
        {
            s_instance = null;
        }
    }

    /// <summary>
    /// Deferred Object.Destroy, unlike the DestroyImmediate used for materials and the mesh.
    /// </summary>
    private void DestroyObj(UnityEngine.Object obj)
    {
        Destroy(obj);
    }
    #endregion

    /// <summary>
    /// Cached vertex and index arrays of one shared mesh, used while building the combined mesh.
    /// </summary>
    private class MeshData
    {
        public Vector3[] vertices;
        public int[] triangles;
    }
}
