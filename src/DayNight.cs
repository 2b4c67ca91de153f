/*
 * Drives a day-to-night transition from one blend value, where 0 is day and 1 is night. Each
 * Update pushes global shader parameters and puts the scene into one of three bands: day below
 * 0.001, night above 0.989, or blending in between. Each band sets the keywords, which object
 * lists and rootGo are active, night lights and, outside day, night lightmaps and skybox. It then
 * lerps RenderSettings fog from values captured in Awake and forwards the blend and night settings
 * to CurveFog. When disabled or destroyed, the active instance restores the captured fog, clears
 * the keywords and closes CurveFog's night mode.
 */
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 1591

public class DayNight : MonoBehaviour
{
    #region Static
    /// <summary>
    /// Set by the first instance to run Awake; a later instance destroys itself.
    /// </summary>
    private static DayNight s_instance = null;
    public static DayNight Instance
    {
        get
        {
            return s_instance;
        }
    }
    #endregion
    #region Constants
    public const string NIGHT_KEYWORD = "NIGHT_LIGHTMAP";
    public const string DAY_NIGHT_BLENDING = "DAY_NIGHT_BLENDING";
    public const float DAY_THRESHOLD = .001f;
    public const float NIGHT_THRESHOLD = .989f;
    #endregion
    #region Pub Properites
    public bool Enabled
    {
        get
        {
            // True only when the component is enabled and its GameObject is both active in the
            // hierarchy and active itself.
            return this.enabled && (gameObject == null ? true : (gameObject.activeInHierarchy && gameObject.activeSelf));
        }
    }
    #endregion
    #region Pub Fields

    [Header("夜晚 Lightmap"), Space]
    public Texture2D[] nightLightmaps;

    [Header("夜晚 Cubmap"), Space]
    public Cubemap nightCube = null;
    
    public int nightFogStart;

    // 使用CurveFog(effect)时才生效
    [Space, Header("夜晚 CurveFog")]
    public Gradient nightCurveFogGradient;
    public int nightCurveFogStart;
    [Range(0,1)] public float nightCurveFogRotation;

    [Header("白天显示的物体")]
    public GameObject[] dayObjects;

    [Header("夜晚显示的物体")]
    public GameObject[] nightObjects;

    /// <summary>
    /// Written from outside; read every frame by Update and by DayNightAlphaBlendCrossFade.
    /// </summary>
    [Range(0, 1), HideInInspector]
    [SerializeField] public float blend;

    #endregion
    #region Pub Fields: HideInInspector

    /// <summary>
    /// Materials and lightmaps are paired by index. Entries past the shorter list are ignored.
    /// </summary>
    [HideInInspector, SerializeField] public List<Material> objMaterials;
    [HideInInspector, SerializeField] public List<Texture2D> objLightmaps;
    [HideInInspector, SerializeField] public Material skyboxMtrl;

    /// <summary>
    /// 因为在非加载状态下切换Day、Night不会运行，所以需要手动性的调用rootGameObject的SetActive状态
    /// </summary>
    [System.NonSerialized, HideInInspector] public GameObject rootGo;
    #endregion

    #region Private Fields

    private int dayNightParamsPropId;
    private int dayNightParams2PropId;
    private int dayNightRoleColorPropId;
    private int dayNightLmapPropId;
    private int dayNightSkyboxPropId; // 主要是为了覆盖白天，为了简单，统一命名skybox night name

    [Header("夜晚线性雾"), Space]
    public Color nightFogColor = Color.black;
    public int nightFogEnd = 200;
    public int nightCurveFogEnd = 200;
    [Range(0.5f, 2f)] public float nightCurveMultiply = 1f;

    /// <summary>
    /// Day fog captured in Awake. It is the lerp origin in Update and is restored by _Reset.
    /// </summary>
    private Color dayFogColor = Color.black;
    private float dayFogStart;
    private float dayFogEnd;


    [Header("夜晚角色颜色叠加"), Space]
    public Color nightRoleColor = Color.gray;

    [Range(0, 2), Header("夜晚树SSS强度")]
    public float nightSSSIntensity = .25f;

    [Range(0, 3), Header("夜晚建筑地面高光强度")]
    public float nightSpecularIntensity = 2f; 

    [Header("夜晚ShadowOcclusion颜色")]
    public Color nightShadowOcclusionColor = Color.white;

    [Header("夜晚动态光照强度"), Range(0, 6)]
    public float nightDynamicLitIntensity = 2;
    #endregion
    #region Mono Methods
	private void Awake()
	{
        if (s_instance != null) {
            GameObject.DestroyImmediate(this);
            return;
        }
        s_instance = this;

		// Captured before any day/night change so the scene's own fog can be restored later.
		dayFogColor = RenderSettings.fogColor;
		dayFogStart = RenderSettings.fogStartDistance;
		dayFogEnd = RenderSettings.fogEndDistance;

		dayNightParamsPropId = Shader.PropertyToID("_DayNightParams");
		dayNightParams2PropId = Shader.PropertyToID("_DayNightParams2");
		dayNightRoleColorPropId = Shader.PropertyToID("_DayNightRoleColor");
		dayNightLmapPropId = Shader.PropertyToID("_NightLightmap");
        dayNightSkyboxPropId = Shader.PropertyToID("_TexNight");
		DisableKeywords();
	}

    private void Update()
    {
        // Without night lightmaps nothing below runs, so fog and CurveFog are left untouched as
        // well.
        if (nightLightmaps == null || nightLightmaps.Length == 0) {
            return;
        }

        // Packs the blend and the night SSS and specular intensities into one global vector.
        Shader.SetGlobalVector(dayNightParamsPropId, new Vector4(blend, nightSSSIntensity, nightSpecularIntensity, 789));
        Shader.SetGlobalVector(dayNightParams2PropId, new Vector4(nightDynamicLitIntensity, 0, 0, 0));
        Shader.SetGlobalColor(dayNightRoleColorPropId, nightRoleColor);

		if (blend < DAY_THRESHOLD)
		{
			DisableKeywords();
			SetGameObjectActive(dayObjects, true);
			SetGameObjectActive(nightObjects, false);
			// rootGo is active only in the day band.
			SetGameObjectActive(rootGo, true);
			ShadowOcclusionDynamic.SetNightLightsVisible(false);
		}
		else if (blend > NIGHT_THRESHOLD)
		{
			UpdateObjectsLightmaps();
			UpdateSkybox();
            Shader.DisableKeyword(DAY_NIGHT_BLENDING);
            Shader.EnableKeyword(NIGHT_KEYWORD);
            SetGameObjectActive(dayObjects, false);
            SetGameObjectActive(nightObjects, true);
            SetGameObjectActive(rootGo, false);
			ShadowOcclusionDynamic.SetNightLightsVisible(true);
		}
		else
		{
        	UpdateObjectsLightmaps();
            UpdateSkybox();
            Shader.DisableKeyword(NIGHT_KEYWORD);
            Shader.EnableKeyword(DAY_NIGHT_BLENDING);
            SetGameObjectActive(dayObjects, false);
            SetGameObjectActive(nightObjects, false);
            SetGameObjectActive(rootGo, false);
			ShadowOcclusionDynamic.SetNightLightsVisible(true);
			// Water reflection and refraction are flagged for refresh on every frame of the
			// transition.
			SelbezoWater.SetRefractionNeedUpdate();
            SelbezoWater.SetReflectionNeedUpdate();
		}

        // Example: day fog start 50, night start 10 and blend 0.25 give 40.
        RenderSettings.fogColor = Color.Lerp(dayFogColor, nightFogColor, blend);
        RenderSettings.fogStartDistance = Mathf.Lerp(dayFogStart, nightFogStart, blend);
        RenderSettings.fogEndDistance = Mathf.Lerp(dayFogEnd, nightFogEnd, blend);

        if (CurveFog.instance != null && CurveFog.instance.enabled) {
            // This call stores the blend that CurveFog's current* properties lerp with. The next
            // call supplies the night scalar values.
            CurveFog.instance.UpdateDayNightGNDC(nightCurveFogGradient, blend);
            CurveFog.instance.UpdateDayNightData(nightCurveFogRotation, nightCurveFogStart, nightCurveFogEnd, nightCurveMultiply);
        }

        if (BoxRain.Instance != null && BoxRain.Instance.Enabled) {
            // While rain is active, rootGo is hidden in every band.
            SetGameObjectActive(rootGo, false);
        }
    }

	void OnDisable()
	{
		// Only the registered instance restores state, so a duplicate destroyed in Awake changes
		// nothing.
		if (s_instance == this) _Reset();
	}

	void OnDestroy()
	{
		if (s_instance != this) return;
		_Reset();
		s_instance = null;
	}
    #endregion
    #region Private Methods
    #region Shader Keywords

    private void UpdateObjectsLightmaps()
    {
        if (objMaterials != null && objLightmaps != null)
        {
            int count = Mathf.Min(objMaterials.Count, objLightmaps.Count);
            for (int i = 0; i < count; ++i)
            {
                Material mtrl = objMaterials[i];
                Texture2D tex = objLightmaps[i];
                // Missing materials or textures in the lists are skipped without error.
                if (mtrl != null && tex != null) mtrl.SetTexture(dayNightLmapPropId, tex);
            }
        }
    }

    private void UpdateSkybox() {
        if (skyboxMtrl != null && nightCube != null) {
            skyboxMtrl.SetTexture(dayNightSkyboxPropId, nightCube);
        }
    }

    private void _Reset() {
        Shader.SetGlobalVector(dayNightParamsPropId, Vector4.zero);
        DisableKeywords();
        if (CurveFog.instance != null && CurveFog.instance.enabled) {
            CurveFog.instance.CloseDayNight();
        }
        RenderSettings.fogColor = dayFogColor;
        RenderSettings.fogStartDistance = dayFogStart;
        RenderSettings.fogEndDistance = dayFogEnd;
    }

    private void DisableKeywords()
    {
        Shader.DisableKeyword(NIGHT_KEYWORD);
        Shader.DisableKeyword(DAY_NIGHT_BLENDING);
    }

    public static void SetGameObjectActive(GameObject go, bool active)
    {
        if (go == null) return;
        if (active == true)
        {
            if (go.activeSelf == false)
            {
                go.SetActive(true);
            }
        }
        else
        {
            if (go.activeSelf == true)
            {
                go.SetActive(false);
            }
        }
    }

    public static void SetGameObjectActive(GameObject[] goList, bool active)
    {
        if (goList == null) return;
        foreach (var go in goList)
        {
            SetGameObjectActive(go, active);
        }
    }
    #endregion
    #endregion
}
