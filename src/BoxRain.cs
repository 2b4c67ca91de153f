/*
 * Drives a box of rain particles that follows the player's role, together with ground splash
 * sprites, screen rain on the main camera, and global puddle, rain skybox and fog overrides. Awake
 * registers one static instance and caches the particle modules. In play mode it also creates two
 * hidden helpers, PuddleDeamon and BoxRainDeamom, which OnEnable and OnDisable fade in or out; in
 * edit mode the same effects are switched at once through their static methods. Update moves the
 * box onto the role, spawns splashes from a reuse pool and drives screen rain, while FixedUpdate
 * blends wind and gravity toward role-facing values.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 雨盒子效果
/// </summary>
[ExecuteInEditMode]
public class BoxRain : MonoBehaviour
{
    #region 输入组件
	#region 下雨Box属性
	/// <summary>
	/// Copied into the emission module only when Refresh() runs (Awake calls it), so a change here
	/// shows only after another Refresh call.
	/// </summary>
	[HideInInspector][SerializeField][Range(0.0f, 9999.0f)]
	public float rateOverTime = 300.0f;
	
	[HideInInspector][SerializeField][Range(0.0f, 9999.0f)]
	public int maxParticles = 999;
	
	/// <summary>
	/// Base gravity multiplier: FixedUpdate lerps from this toward role_gravityModifier by
	/// roleSpeed, so this is the value in use while the role stands still.
	/// </summary>
	[HideInInspector][SerializeField][Range(0, 20)]
    public float gravityModifier = 0.0f;

	/// <summary>
	/// Written to the particle renderer's lengthScale every frame by UpdateFadeDistance.
	/// </summary>
	[HideInInspector][SerializeField][Range(1, 30)]
	public int lengthScale = 9;

    [HideInInspector]
    [SerializeField]
    public bool fadeEnabled = true;

    /// <summary>
    /// Sent to the material's _FadeDistance only in play mode, and only while fadeEnabled is set
    /// and screen rain is not enabled.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    [Range(0.05f, 0.5f)]
    public float fadeDistance = 0.2f;

	/// <summary>
	/// Emitter box size. Refresh takes the absolute value of each axis, so (-6, 6, 6) gives the
	/// same box as (6, 6, 6), and splash positions are drawn from the same shape.scale.
	/// </summary>
	[SerializeField]
	[HideInInspector]
	public Vector3 boxScale = new Vector3(6, 6, 6);

	/// <summary>
	/// Base wind force used at roleSpeed 0; FixedUpdate lerps it toward the role-facing force.
	/// </summary>
	[SerializeField]
	[HideInInspector]
	public Vector3 forceOverLifetime = Vector3.zero;
	#endregion

	#region 下雨水花属性
	/// <summary>
	/// Number of splash sprites started in every play-mode Update, so the splash count grows with
	/// the frame rate.
	/// </summary>
	[SerializeField][Range(0, 20)][HideInInspector]
	public int splatRate = 2;

	/// <summary>
	/// Min and max of one random scale applied to a splash's local x and y, floored at 0.1.
	/// </summary>
	[SerializeField][HideInInspector]
	public Vector2 splatScale = Vector2.one;

	/// <summary>
	/// Min and max of each splash's random rainAlpha, floored at 0.
	/// </summary>
	[SerializeField][HideInInspector]
	public Vector2 splatAlpha = new Vector2(0.5f, 0.5f);
	#endregion

	#region 下雨grounddeamon属性
	/// <summary>
	/// Added to the role's position each Update to place the rain box.
	/// </summary>
	[SerializeField][HideInInspector]
	public Vector3 role_boxPosOffset = Vector3.zero;
	#endregion

	#region 跟随界面
	/// <summary>
	/// Full wind strength per axis at roleSpeed 1. The x and z values are scaled by the role's flat
	/// facing, and y is multiplied by 0 in FixedUpdate, so it has no effect.
	/// </summary>
	[HideInInspector][SerializeField]
	public Vector3 role_forceOverLifetime = new Vector3(10, 10, 10);
	
	[HideInInspector][SerializeField]
	public float role_gravityModifier = 1.0f;
	
	/// <summary>
	/// Rate per second at which roleSpeed climbs toward 1 while the role moves; 0.5 goes from 0 to
	/// 1 in 2 seconds.
	/// </summary>
	[HideInInspector][SerializeField][Range(0.01f, 10)]
	public float role_speedOn = 0.5f;
	
	/// <summary>
	/// Rate per second at which roleSpeed falls while the role is still; 0.1 takes 10 seconds to go
	/// from 1 to 0.
	/// </summary>
	[HideInInspector][SerializeField][Range(0.01f, 10)]
	public float role_speedOff = 0.1f;
    #endregion

    #region 下雨雾效叠加
    [Header("下雨雾效叠加（CurveFog）")]
    public Color rainCurveFogColor = Color.white;
    public int rainCurveFogStart = -50;
    public int rainCurveFogEnd = -50;
    /// <summary>
    /// While DayNight is active, fades the colour toward white (the value DisableRainFog resets to)
    /// as DayNight.blend goes from 0 to 1; otherwise returns the raw colour.
    /// </summary>
    public Color rainCurveFogColor_dayNight
    {
        get
        {
            if (DayNight.Instance != null && DayNight.Instance.Enabled)
            {
                return Color.Lerp(this.rainCurveFogColor, Color.white, DayNight.Instance.blend);
            }
            else
            {
                return this.rainCurveFogColor;
            }
        }
    }
    /// <summary>
    /// Same DayNight fade toward 0, truncated to int. With a start of -50 and blend 0.3, Lerp gives
    /// -35.
    /// </summary>
    public int rainCurveFogStart_dayNight
    {
        get
        {
            if (DayNight.Instance != null && DayNight.Instance.Enabled)
            {
                return (int)Mathf.Lerp(this.rainCurveFogStart, 0, DayNight.Instance.blend);
            }
            else
            {
                return this.rainCurveFogStart;
            }
        }
    }
    public int rainCurveFogEnd_dayNight
    {
        get
        {
            if (DayNight.Instance != null && DayNight.Instance.Enabled)
            {
                return (int)Mathf.Lerp(this.rainCurveFogEnd, 0, DayNight.Instance.blend);
            }
            else
            {
                return this.rainCurveFogEnd;
            }
        }
    }
    /// <summary>
    /// Float version of the same fade, with no truncation.
    /// </summary>
    public float rainCurveFogRotation_dayNight
    {
        get
        {
            if (DayNight.Instance != null && DayNight.Instance.Enabled)
            {
                return Mathf.Lerp(this.rainCurveFogRotation, 0, DayNight.Instance.blend);
            }
            else
            {
                return this.rainCurveFogRotation;
            }
        }
    }
    public float rainCurveMultiply_dayNight
    {
        get
        {
            if (DayNight.Instance != null && DayNight.Instance.Enabled)
            {
                return Mathf.Lerp(this.rainCurveMultiply, 0, DayNight.Instance.blend);
            }
            else
            {
                return this.rainCurveMultiply;
            }
        }
    }
    public float rainCurveFogRotation;
    public float rainCurveMultiply;



    /// <summary>
    /// 线性雾颜色
    /// 支持昼夜
    /// </summary>
    [Header("下雨雾效叠加（线性雾）")]
    public Color rainFogColor = Color.white;
    /// <summary>
    /// 线性雾开始距离
    /// 支持昼夜
    /// </summary>
    public int rainFogStart = -50;
    /// <summary>
    /// 线性雾结束距离
    /// 支持昼夜
    /// </summary>
    public int rainFogEnd = -50;

    /// <summary>
    /// Linear-fog counterpart of the curve fog colour fade, again toward white.
    /// </summary>
    public Color rainFogColor_dayNight
    {
        get
        {
            if (DayNight.Instance != null && DayNight.Instance.Enabled)
            {
                return Color.Lerp(this.rainFogColor, Color.white, DayNight.Instance.blend);
            }
            else
            {
                return this.rainFogColor;
            }
        }
    }
    /// <summary>
    /// Faded to 0 by DayNight.blend and truncated here; BoxRainDeamom lerps the result again by its
    /// own blend.
    /// </summary>
    public int rainFogStart_dayNight
    {
        get
        {
            if (DayNight.Instance != null && DayNight.Instance.Enabled)
            {
                return (int)Mathf.Lerp(rainFogStart, 0, DayNight.Instance.blend);
            }
            else
            {
                return rainFogStart;
            }
        }
    }
    public int rainFogEnd_dayNight
    {
        get
        {
            if(DayNight.Instance != null && DayNight.Instance.Enabled)
            {
                return (int)Mathf.Lerp(rainFogEnd, 0, DayNight.Instance.blend);
            }
            else
            {
                return rainFogEnd;
            }
        }
    }
    #endregion
    #endregion

	/// <summary>
	/// Activated in every play-mode Update and deactivated in OnDisable; norainObjects get the
	/// opposite.
	/// </summary>
	[Header("下雨显示的物体")]
	[SerializeField]
	public GameObject[] rainObjects;

	[Header("雨停显示的物体")]
	[SerializeField]
	public GameObject[] norainObjects;

	/// <summary>
	/// Fed to the global _RainCube. While it is null, the rain skybox keyword stays off.
	/// </summary>
	[Header("下雨Cubmap")]
	[Space]
	public Cubemap rainCube;


	#region Box部分

    private ParticleSystem particleSys;
    /// <summary>
    /// Module handles are taken once in Awake; setting their properties writes through to the
    /// particle system.
    /// </summary>
    private ParticleSystem.EmissionModule emission;
    private ParticleSystem.MainModule main;
    private ParticleSystem.ShapeModule shape;
    private ParticleSystem.ForceOverLifetimeModule force;
    private ParticleSystemRenderer particleRenderer;
    /// <summary>
    /// Inactive splashes ready for reuse. OnEndAnimation moves finished sprites here from
    /// workingRainPool, and Update takes them from the end.
    /// </summary>
    private List<NcSpriteAnimation> freeRainPool = new List<NcSpriteAnimation>();
    private List<NcSpriteAnimation> workingRainPool = new List<NcSpriteAnimation>();
    /// <summary>
    /// Template splash found among the children; its clones are created hidden and are not saved.
    /// </summary>
    private NcSpriteAnimation rainPrefab;

	private IUnitObject role;
	/// <summary>
	/// Blend from 0 to 1 between base and role-facing wind and gravity, built up in FixedUpdate.
	/// </summary>
	private float roleSpeed;

    private int fadeDistancePropId;
    private string fadeKeyword = "FADE_ENABLED";

	private PuddleDeamon puddleDeamon;
	private GameObject puddleDeamonGo;

	private BoxRainDeamom boxRainDeamon;
	private GameObject boxRainDeamonGo;

	/// <summary>
	/// Fade from 0 to 1 for ScreenRain, rising or falling by 3 per second depending on camera
	/// pitch.
	/// </summary>
	private float screenRainFactor;
	private ScreenRain screenRain;

	private AudioSource mAudio;

	/// <summary>
	/// Counts the frames in which the blow-rain event was eligible; the event waits until this
	/// exceeds LockPaizPanelMax.
	/// </summary>
	private int LockPaizPanelIndex = 0;

	private int LockPaizPanelMax = 0;

	/// <summary>
	/// Restarts the frame counter. With frame = 30, OnGoBlowRainState can fire no sooner than the
	/// 31st counted frame, and only once screenRainFactor is 1.
	/// </summary>
	public void SetPaizPanelLock(int frame)
	{
		this.LockPaizPanelMax = frame;
		this.LockPaizPanelIndex = 0;
	}
	

	private Transform mMainCameraTrans = null;

    #region 获取昼夜归属
    public static BoxRain Instance
	{
		get
		{ 
			return s_instance;
		}
	}

	/// <summary>
	/// Reports true only when the component is enabled and its object is active. Setting it also
	/// toggles the AudioSource. Because the object is deactivated first, setting true on an active
	/// object makes Unity run OnDisable and then OnEnable, which restarts the blend-in.
	/// </summary>
	public bool Enabled
	{
		get
		{
			return enabled && (gameObject == null ? true: gameObject.activeInHierarchy && gameObject.activeSelf);
		}

		set
		{
			enabled = value;

			if (mAudio != null)
			{
				mAudio.enabled = value;
			}

			if (gameObject == null)
			{
				return;
			}

			gameObject.SetActive(false);

			if (value != gameObject.activeSelf)
			{
				gameObject.SetActive(value);
			}
		}
	}

    private static BoxRain s_instance = null;

    /// <summary>
    /// Latch set when OnGoBlowRainState is dispatched and cleared only when screenRainFactor falls
    /// to 0, so the event fires once for each time the camera looks up.
    /// </summary>
    private static bool IsCreatBlowRainPanel = false;

	#endregion

	/// <summary>
	/// Keeps the first instance. A second BoxRain destroys only its own component, and that
	/// component's OnDestroy returns early because s_instance is not it. The helper objects exist
	/// only in play mode; in edit mode OnEnable and OnDisable use the static switches instead.
	/// </summary>
	void Awake()
    {
		if (s_instance != null)
		{
			DestroyImmediate(this);
			return;
		}
		s_instance = this;

        fadeDistancePropId = Shader.PropertyToID("_FadeDistance");

        mAudio = GetComponent<AudioSource>();

		// Includes inactive children, so a particle object left disabled is still found; OnEnable
		// reactivates it.
		particleSys = GetComponentInChildren<ParticleSystem>(true);
		if(particleSys != null)
		{
            emission = particleSys.emission;
            main = particleSys.main;
            shape = particleSys.shape;
            force = particleSys.forceOverLifetime;
			particleRenderer = particleSys.GetComponent<ParticleSystemRenderer>();
		}
		
		// 挂点肯定在下面
        rainPrefab = GetComponentInChildren<NcSpriteAnimation>(true);
		// Must come after the module caching above, because Refresh writes through those handles.
		Refresh();

		if (Application.isPlaying)
		{
			puddleDeamonGo = new GameObject();
			puddleDeamonGo.hideFlags = HideFlags.HideAndDontSave;
			puddleDeamon = puddleDeamonGo.AddComponent<PuddleDeamon>();

			boxRainDeamonGo = new GameObject();
			boxRainDeamonGo.hideFlags = HideFlags.HideAndDontSave;
			boxRainDeamon = boxRainDeamonGo.AddComponent<BoxRainDeamom>();
			boxRainDeamon.boxRain = this;
        }
    }

	/// <summary>
	/// Unity runs Awake before the first OnEnable, so the helpers already exist here in play mode.
	/// </summary>
	void OnEnable()
	{
        // 有时启用失败 强制再启用
        if (particleSys != null && particleSys.gameObject != null && particleSys.gameObject.activeSelf == false)
        {
            particleSys.gameObject.SetActive(true);
        }

        #region Puddle
        if (Application.isPlaying)
		{
			if (puddleDeamon != null)
			{
                puddleDeamon.BlendIn();
			}
			if(boxRainDeamon != null)
			{
				boxRainDeamon.BlendIn();
			}
		}
		else
		{
            PuddleDeamon.EnablePuddle();
			BoxRainDeamom.EnableRainSkybox(this);
			BoxRainDeamom.EnableRainFog(this);
		}
		#endregion
	}

	/// <summary>
	/// Only starts the fade-out: the helpers keep running and ramp the globals down over time.
	/// Splashes and screen rain are destroyed at once, so the next enable instantiates new
	/// splashes.
	/// </summary>
	void OnDisable()
	{
		if (Application.isPlaying)
		{
			if (puddleDeamon != null)
			{
                puddleDeamon.BlendOut();
			}
			if(boxRainDeamon != null)
			{
				boxRainDeamon.BlendOut();
			}
        }
		else
		{
            PuddleDeamon.DisablePuddle();
			BoxRainDeamom.DisableRainSkybox();
			BoxRainDeamom.DisableRainFog();
		}

        // 清除所有启动雨雪特效
        DestroyScreenRain();
		DestroyAllRain();
		
        // box被关闭的话 移除盒子
        if (particleSys != null && particleSys.gameObject != null && particleSys.gameObject.activeSelf)
        {
            particleSys.gameObject.SetActive(false);
        }

		if (UnityEngine.Application.isPlaying)
		{
			DayNight.SetGameObjectActive(rainObjects, false);
			DayNight.SetGameObjectActive(norainObjects, true);
		}
    }

	/// <summary>
	/// Only the registered instance tears down the helpers and global shader state. The static
	/// Disable calls switch the effects off at once instead of fading them.
	/// </summary>
	void OnDestroy()
	{
		if (s_instance != this)
		{
			return;
		}

		if(puddleDeamonGo)
		{
			Destroy(puddleDeamonGo);
			puddleDeamonGo = null;
		}

		if(boxRainDeamonGo != null)
		{
			Destroy(boxRainDeamonGo);
			boxRainDeamonGo = null;
		}

        PuddleDeamon.DisablePuddle();
		BoxRainDeamom.DisableRainSkybox();
		BoxRainDeamom.DisableRainFog();

        s_instance = null;
    }

 
    /// <summary>
    /// The indoor check returns before the box is moved, splashes are spawned, screen rain is
    /// updated and UpdateFadeDistance runs. rainObjects are still activated indoors, because that
    /// step comes first.
    /// </summary>
    void Update()
	{
		// 当编辑器中修改的时候
		if (!Application.isPlaying)
		{
			// Keeps puddles at full strength in the editor, where no PuddleDeamon exists to
			// animate the blend.
			PuddleDeamon.SetBlendAs1();
		} 
		// only in runtime 
		if (Application.isPlaying)
		{
			DayNight.SetGameObjectActive(rainObjects, true);
			DayNight.SetGameObjectActive(norainObjects, false);
		}

		if (Application.isPlaying)
		{
            // Once found, the role is cached and not looked up again.
            if (role == null && UnitObjectManager.Instance != null)
			{
				role = UnitObjectManager.Instance.mRoleObject;
			}
			if (role != null)
			{
				if (role is RoleObject && (role as RoleObject).InDoor)
				{
					// 进门状态下不处理雨的计算
					return;
				}
			}

			if (role != null && role.Transform != null)
			{
				// Local rotation and scale are forced to identity every frame, so splash placement
				// through localToWorldMatrix depends only on position and parent.
				transform.position = role.Transform.position + role_boxPosOffset;
				transform.localEulerAngles = Vector3.zero;
				transform.localScale = Vector3.one;
			}

			for (int i = 0; i < splatRate; i++)
			{
				// get or create
				NcSpriteAnimation spriteAnimation = null;
				if (freeRainPool.Count > 0)
				{
					// Taking from the end means RemoveAt does not shift the list.
					spriteAnimation = freeRainPool[freeRainPool.Count - 1];
					freeRainPool.RemoveAt(freeRainPool.Count - 1);
				}
				else if (rainPrefab != null && rainPrefab.gameObject != null)
				{
					var go = GameObject.Instantiate(rainPrefab.gameObject) as GameObject;
					if (go != null)
					{
						spriteAnimation = go.GetComponent<NcSpriteAnimation>();
						// The end callback is wired only at creation. Pooled sprites keep it, and
						// DestroyAllRain clears it before destroying them.
						spriteAnimation.onEndAnimation = OnEndAnimation;
						go.hideFlags = HideFlags.HideAndDontSave;
					}
				}

				// Setup invoke
				if (spriteAnimation != null)
				{
					if (!spriteAnimation.gameObject.activeSelf)
					{
						spriteAnimation.gameObject.SetActive(true);
					}
                    spriteAnimation.isRain = true;
					spriteAnimation.rainAlpha = Mathf.Max(UnityEngine.Random.Range(this.splatAlpha.x, splatAlpha.y), 0.0f);
					workingRainPool.Add(spriteAnimation);
					spriteAnimation.ResetAnimation();

					// random rotation / position / scale
					Transform tail = spriteAnimation.transform;
					if (tail != null)
					{
						Vector3 localEulerAngles = tail.localEulerAngles;
						localEulerAngles.y = UnityEngine.Random.Range(0, 360);
						tail.localEulerAngles = localEulerAngles;

						Vector3 localPos = Vector3.zero;
						// Half of shape.scale gives the box extents. The z half-extent sets the
						// bottom face (negative local y), and the y half-extent sets the spread
						// along local z. With boxScale (6, 6, 6), a splash lands at y = -3 with x
						// and z in [-3, 3].
						Vector3 scale = shape.scale * 0.5f;
						localPos.x = UnityEngine.Random.Range(-scale.x, scale.x);
						localPos.y = -scale.z;	// 盒子底部射出
						localPos.z = UnityEngine.Random.Range(-scale.y, scale.y);

						Vector3 worldPos = this.transform.localToWorldMatrix.MultiplyPoint(localPos);
						// During gameplay the splash keeps its random x and z but is snapped to
						// the navmesh ground height plus 0.1.
						if (NavMeshDataManager.Instance != null && QualityCulling.IsGamePlaying())
						{
							float groundHeight = NavMeshDataManager.Instance.GetGroundHeight(worldPos, 200f);
							worldPos.y = groundHeight + 0.1f;
						}
						tail.position = worldPos;

						Vector3 localScale = tail.localScale;
						// One random value scales both axes so the splash keeps its shape; z keeps
						// the prefab's value.
						float scaleValue = UnityEngine.Random.Range(this.splatScale.x, splatScale.y);
						localScale.x = Mathf.Max(0.1f, scaleValue);
						localScale.y = Mathf.Max(0.1f, scaleValue);
						tail.localScale = localScale;
					}
				}
			}

			ScreenRainUpdate();
		}

		UpdateFadeDistance();
	}

	/// <summary>
	/// roleSpeed is integrated with Time.deltaTime, which equals the fixed step inside FixedUpdate,
	/// so role_speedOn and role_speedOff are per second.
	/// </summary>
	void FixedUpdate()
	{
		if (role != null)
		{
			if (role.IsMoving)
			{
				roleSpeed += role_speedOn * Time.deltaTime;
			}
			else
			{
				roleSpeed -= role_speedOff * Time.deltaTime;
			}
			roleSpeed = Mathf.Clamp01(roleSpeed);
		}

		// variable
		if (role != null && role.Transform != null)
		{
			Vector3 forward = role.Transform.forward;
			forward.y = 0;
			forward.Normalize();

			// The negated flat forward makes the wind blow against the facing. Facing +z gives f1
			// = -1 and f2 = 0, so at full blend the force is (0, 0, -role_forceOverLifetime.z). A
			// role facing straight up has a zero flat forward, which gives no wind.
			float f1 = -Vector3.Dot(forward, Vector3.forward);
			float f2 = -Vector3.Dot(forward, Vector3.right);

			Refresh(new Vector3(f2 * role_forceOverLifetime.x, 0 * role_forceOverLifetime.y, f1 * role_forceOverLifetime.z), role_gravityModifier, roleSpeed);
		}
	}

    void LateUpdate()
    {
        if(Application.isPlaying)
        {
            // Resets the flag after Update has repositioned the box, so the box's own per-frame
            // move does not leave it set.
            transform.hasChanged = false;
        }
    }

	private void UpdateFadeDistance()
	{
		if (particleRenderer != null)
		{
			particleRenderer.lengthScale = lengthScale;
			if (Application.isPlaying)
			{
				var material = particleRenderer.material;
				if (material != null)
				{
					// Fade is turned off whenever screen rain is enabled on the camera.
					if (fadeEnabled && (screenRain == null || !screenRain.enabled))
					{
						material.EnableKeyword(fadeKeyword);
						material.SetFloat(fadeDistancePropId, fadeDistance);
					}
					else
					{
						material.DisableKeyword(fadeKeyword);
					}
				}
			}
		}
	}

	/// <summary>
	/// Caches the main camera's transform when first found. ScreenRain is added to that camera on
	/// first use and removed only by DestroyScreenRain.
	/// </summary>
	private void ScreenRainUpdate()
	{
		if (mMainCameraTrans == null && Camera.main != null)
		{
			mMainCameraTrans = Camera.main.transform;
		}
		if (mMainCameraTrans != null)
		{
			// Screen rain builds while the camera looks upward. Above 0.35 the factor rises by 3
			// per second, going from 0 to 1 in about a third of a second; otherwise it falls at
			// the same rate.
			float dot = Vector2.Dot(mMainCameraTrans.forward, Vector3.up);
			screenRainFactor += dot > 0.35f ? Time.deltaTime * 3.0f : -Time.deltaTime * 3.0f;
			screenRainFactor = Mathf.Clamp01(screenRainFactor);

			if (screenRain == null)
			{
				screenRain = mMainCameraTrans.gameObject.AddComponent<ScreenRain>();
			}

			// Shown only on the High quality setting while the factor is above 0.
			screenRain.enabled = screenRainFactor > 0 && PlayerPrefsManager.Instance != null && PlayerPrefsManager.Instance.GameOptions_Quality == "High";

			if (screenRainFactor <= 0)
			{
				IsCreatBlowRainPanel = false;
			}

			// The blow-rain event needs screen rain on, SetCamRainState at 1, the latch clear and
			// no act animation. The camera-animation and panel checks return early, which for that
			// frame also skips the paizPanel removal and the blend update below.
			if (screenRain.enabled == true && 
				PlayerPrefsManager.Instance.SetCamRainState == 1 && 
				IsCreatBlowRainPanel == false && 
				CameraManager.Instance.GetInActAnimation() == false)
			{
				if (CameraManager.Instance.IsCameraAnimation || GUIManager.Instance.HasView("StoryPlotPanel") || GUIManager.Instance.HasView("VideoPlayerPanel") || GUIManager.Instance.HasView("TalkDialogPanel"))
					return;

				LockPaizPanelIndex++;
                
				if (screenRainFactor >= 1.0f && LockPaizPanelIndex > LockPaizPanelMax)
				{
					IsCreatBlowRainPanel = true;
					ClientEventManager.Instance.DispatchEvent("OnGoBlowRainState", null);
				}
				
			}

			// paizPanel is removed during an act animation or whenever the main camera has a
			// parent.
			if (CameraManager.Instance.GetInActAnimation() || mMainCameraTrans.parent != null)
			{
				if (GUIManager.Instance.HasView("paizPanel"))
				{
					GUIManager.Instance.DestroyView("paizPanel");
				}
			}

			// 每一帧都执行
			if (screenRain != null)
			{
				screenRain.blend = screenRainFactor;
			}
		}
	}

	/// <summary>
	/// Clears each callback before destroying, so destroyed sprites no longer call OnEndAnimation;
	/// the template rainPrefab is kept.
	/// </summary>
	private void DestroyAllRain()
	{
		// free
		if (freeRainPool != null)
		{
			foreach (var rain in freeRainPool)
			{
				if (rain != null && rain.gameObject != null)
				{
					rain.onEndAnimation = null;
					Destroy(rain.gameObject);
				}
			}
			freeRainPool.Clear();
		}

		// working
		if (workingRainPool != null)
		{
			foreach (var rain in workingRainPool)
			{
				if (rain != null && rain.gameObject != null)
				{
					rain.onEndAnimation = null;
					Destroy(rain.gameObject);
				}
			}
			workingRainPool.Clear();
		}
	}

    private void DestroyScreenRain()
	{
		if (screenRain != null)
		{
			Destroy(screenRain);
			screenRain = null;
		}
	}

	/// <summary>
	/// Returns a finished splash to the free pool. It is hidden here, and Update's SetActive(true)
	/// brings it back on reuse.
	/// </summary>
	private void OnEndAnimation(NcEffectAniBehaviour nc)
	{
		var spriteAnimation = nc as NcSpriteAnimation;
		if (spriteAnimation != null)
		{
			spriteAnimation.gameObject.SetActive(false);
			workingRainPool.Remove(spriteAnimation);
			freeRainPool.Add(spriteAnimation);
		}
	}

    /// <summary>
    /// Pushes every base inspector value into the particle modules and renderer; does nothing
    /// without a particle system.
    /// </summary>
    public void Refresh()
    {
        if (particleSys != null)
        {
            emission.rateOverTime = rateOverTime;
            main.maxParticles = maxParticles;
			main.gravityModifierMultiplier = gravityModifier;

			Vector3 abs = boxScale;
			abs.x = Mathf.Abs(abs.x);
			abs.y = Mathf.Abs(abs.y);
			abs.z = Mathf.Abs(abs.z);
            shape.scale = abs;

            force.xMultiplier = forceOverLifetime.x;
            force.yMultiplier = forceOverLifetime.y;
            force.zMultiplier = forceOverLifetime.z;

            UpdateFadeDistance();
        }
    }

	/// <summary>
	/// A blend of 0 keeps the base values and 1 uses the arguments. For example, base gravity 0,
	/// role gravity 1 and blend 0.5 give 0.5. Emission and shape keep what Refresh() set.
	/// </summary>
	public void Refresh(Vector3 forceOverLifetime, float gravityModifier, float blend)
	{
		main.gravityModifierMultiplier = Mathf.Lerp(this.gravityModifier, gravityModifier, blend);
		force.xMultiplier = Mathf.Lerp(this.forceOverLifetime.x, forceOverLifetime.x, blend);
		force.yMultiplier = Mathf.Lerp(this.forceOverLifetime.y, forceOverLifetime.y, blend);
		force.zMultiplier = Mathf.Lerp(this.forceOverLifetime.z, forceOverLifetime.z, blend);
	}
	#endregion
}
