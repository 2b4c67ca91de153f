/*
 * Drives a global procedural snow look, also in the editor. Each frame it switches a shader
 * keyword and a global blend value from blend, shows or hides the snow particle objects, and moves
 * itself onto the role object plus an offset. Only one instance is kept, through a static field
 * set in Awake and cleared in OnDestroy.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SnowEffect : MonoBehaviour
{

    /// <summary>
    /// 程序的单件实例
    /// </summary>
    public static SnowEffect Instance
    {
        get
        {
            return s_instance;
        }
    }

    private static SnowEffect s_instance = null;

    /// <summary>
    /// 是否开启了
    /// </summary>
    public bool Enabled
    {
        get
        {
            // True only when the component is enabled and its object is active; a missing object
            // counts as active.
            return enabled && (gameObject == null ? true : gameObject.activeInHierarchy && gameObject.activeSelf);
        }
    }

    /// <summary>
    /// 混合
    /// </summary>
    [Range(0, 1)]
    public float blend;


    public bool particleSnow = true;
    public ParticleSystem[] particles;
    private int snowBlendPropId;

    private IUnitObject role;

    [Range(0, 1)]
    public float bloomAtten = 1;

    public Vector3 offset = Vector3.zero;

    private const string SNOW_ON_KEYWORD = "SNOW_ON_PROCEDURAL";
    public const float THRESHOLD = 0.001f;
    private int blendPropId;

    private void Awake()
    {
        if (s_instance != null)
        {
            // A second instance removes only this component and leaves the first one as Instance.
            DestroyImmediate(this);
            return;
        }
            

        s_instance = this;
        snowBlendPropId = Shader.PropertyToID("_SnowBlend");

        UpdateParticlesVisible();

        blendPropId = Shader.PropertyToID("_Blend");

    }


    private void Update()
    {
        // Below 0.001 the keyword is switched off. At or above it, the blend value is pushed
        // globally before the keyword is enabled.
        if (blend < THRESHOLD)
        {
            Shader.DisableKeyword(SNOW_ON_KEYWORD);
        }
        else
        {
            Shader.SetGlobalFloat(snowBlendPropId, blend);
            Shader.EnableKeyword(SNOW_ON_KEYWORD);
        }
        UpdateParticlesVisible();
        UpdatePosition();
    }

    private void OnDisable()
    {
        Shader.DisableKeyword(SNOW_ON_KEYWORD);
        UpdateParticlesVisible();
    }

    private void OnDestroy()
    {
        // A destroyed duplicate must not switch off the keyword that the live instance set.
        if (s_instance != this)
            return;
        Shader.DisableKeyword(SNOW_ON_KEYWORD);
        s_instance = null;
    }

    private void UpdatePosition()
    {
        // The role is looked up until found and then cached; while there is none, the position is
        // left unchanged.
        if (role == null && UnitObjectManager.Instance != null)
            role = UnitObjectManager.Instance.mRoleObject;

        if (role != null && role.Transform != null)
        {
            this.transform.position = role.Transform.position + offset;
            this.transform.localEulerAngles = Vector3.zero;
			this.transform.localScale = Vector3.one;
        }
    }

    private void UpdateParticlesVisible()
    {
        if (particles != null)
        {
            // This uses a strict greater-than, so at exactly 0.001 the keyword is on but the
            // particles stay hidden.
            bool show = Enabled && blend > THRESHOLD && particleSnow;

            foreach (ParticleSystem part in particles)
            {
                if (part != null && part.gameObject != null)
                {
                    // Particle materials get the blend only in play mode, not while the effect
                    // runs in the editor.
                    if (Application.isPlaying)
                    {
                        ParticleSystemRenderer renderer = part.GetComponent<ParticleSystemRenderer>();
                        if(renderer != null && renderer.material != null)
                        {
                            renderer.material.SetFloat(blendPropId, blend);
                        }
                    }

                    if (show)
                    {
                        if (!part.gameObject.activeSelf)
                            part.gameObject.SetActive(true);
                    }
                    else
                    {
                        if (part.gameObject.activeSelf)
                            part.gameObject.SetActive(false);
                    }
                }
            }
        }
    }
}
