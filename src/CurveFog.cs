/*
 * Builds a height fog and a ground color gradient from an AnimationCurve and a Gradient. Each is
 * sampled at evenly spaced times into a ComputeBuffer. Every frame, Update publishes both buffers
 * as global shader data, along with fog range parameters and a light direction rotated about Y. It
 * enables the CURVE_FOG keyword only while compute shaders are supported, the curve has at least
 * two keys, both buffers exist and a shadow-casting directional light is found. DayNight feeds
 * night values through UpdateDayNightData and UpdateDayNightGNDC, and the cached blend then drives
 * the current* properties. Awake must run before Update, because it fills the shader property IDs.
 */
using UnityEngine;

#pragma warning disable 1591

// 依赖CelShading 的 ComputeShaderChecker shader

/// <summary>
/// 还木有支持多相机（比如UI渲染时使用的独立相机）
/// </summary>
[ExecuteInEditMode]
public class CurveFog : MonoBehaviour
{
    #region Pub Settings
    /// <summary>
    /// Static offsets shared by every instance. The current* properties add them to both the day
    /// and the night values. fogColorAdditive is passed to the shader unchanged.
    /// </summary>
    public static float gradientRotationAdditive = 0f;
    public static int fogStartAdditive = 0;
    public static int fogEndAdditive   = 0;
    public static float hCurveMultiplyAdditive = 0f;
    public static Color fogColorAdditive = Color.white;
    #endregion

    #region Static
    /// <summary>
    /// Set by the first instance to run Awake; any later instance destroys itself.
    /// </summary>
    static CurveFog s_instance = null;

    public static CurveFog instance
    {
        get
        {
            return s_instance;
        }
    }
    #endregion

    #region Internal Classes / Structs
    /// <summary>
    /// Three floats per entry, matching the sizeof(float) * 3 stride of gndcCB, so arrays of this
    /// struct upload directly with SetData.
    /// </summary>
    public struct GndColor {
        public float r;
        public float g;
        public float b;
    }
    #endregion

    #region Private Fields
    /// <summary>
    /// hCB holds hResolution + 1 floats: hResolution sampled values plus one padding copy.
    /// </summary>
    [HideInInspector, SerializeField] int hResolution = 150; // 高度检测
    [HideInInspector, SerializeField] private AnimationCurve hCurve;
    [HideInInspector, SerializeField] private Gradient gradient;
    /// <summary>
    /// gndcCB and the three color arrays hold gndcResolution + 1 entries each.
    /// </summary>
    [HideInInspector, SerializeField] public int gndcResolution = 50; // 距离底部高度检测

    [HideInInspector, SerializeField] private int fogStart;
    [HideInInspector, SerializeField, Selbezo.ImageEffect.Min(1f)] private int fogEnd = 400;

    // Curve fog uniforms:
    private int hCurveUniform = -1;
    /// <summary>
    /// Shader property IDs, filled in Awake. They stay -1 until Awake has run.
    /// </summary>
    private int hResolutionUniform = -1;
    private int gndcUniform = -1;
    private int gndcResolutionUniform = -1;
    private int gndcLightDirUniform = -1;
    private int fogParamsUniform = -1;
    private int fogColorAdditiveUniform = -1;

    [HideInInspector, SerializeField, Range(0.5f, 2f)] private float hCurveMultiply = 1f;

    [HideInInspector, SerializeField, Range(0, 1)] private float gradientRotation;

    private ComputeBuffer hCB; // 基于高度混合_FogColor
    private ComputeBuffer gndcCB; // 1D High Map Gradient
    private GndColor[] _gndcCBdata;

    private const string CURVE_FOG_KEYWORD = "CURVE_FOG";
    #endregion

    #region Day night private vars

    /// <summary>
    /// A negative night value means day/night is off, and the matching current* property then
    /// returns the day value plus its additive.
    /// </summary>
    private float nightCurveMultiply  = -1f;
    private float nightGradientRotation = -1f;
    private int nightFogStart = -1;
    private int nightFogEnd = -1;

    private GndColor[] _nightGndcCBdata;
    private GndColor[] _blendGndcCBData;

    /// <summary>
    /// -1 is never approximately equal to a real blend in 0–1, so resetting to -1 forces the next
    /// UpdateDayNightGNDC to upload.
    /// </summary>
    private float dayNightBlendCache = -1f;

    #endregion

    #region Private Properties

    /// <summary>
    /// Lazily allocated with gndcResolution + 1 entries. The setter ignores the assigned value and
    /// only drops the cache, so the next read reallocates at the current resolution.
    /// </summary>
    private GndColor[] gndcCBdata
    {
        get
        {
            if (_gndcCBdata == null) {
                _gndcCBdata = new GndColor[gndcResolution + 1];
            }
            return _gndcCBdata;
        }
        set {
            _gndcCBdata = null;
        }
    }

    /// <summary>
    /// Example: day 0.2, night 0.6, additive 0 and blend 0.5 give 0.4.
    /// </summary>
    private float currentGradientRotation
    {
        get
        {
            if (nightGradientRotation < 0f) return gradientRotation + gradientRotationAdditive;
            else {
                return Mathf.Lerp(gradientRotation+gradientRotationAdditive, nightGradientRotation+gradientRotationAdditive, dayNightBlendCache);
            }
        }
    }

    private int currentFogStart
    {
        get
        {
            if (nightFogStart < 0) return fogStart + fogStartAdditive;
            else
            {
                // The cast truncates: start 10 by day, 25 by night and blend 0.5 give 17.5,
                // returned as 17.
                return (int)Mathf.Lerp(fogStart + fogStartAdditive, nightFogStart + fogStartAdditive, dayNightBlendCache);
            }
        }
    }

    private int currentFogEnd
    {
        get
        {
            if (nightFogEnd < 0) return fogEnd + fogEndAdditive;
            else
            {
                return (int)Mathf.Lerp(fogEnd + fogEndAdditive, nightFogEnd + fogEndAdditive, dayNightBlendCache);
            }
        }
    }

    private float currentCurveMultiply
    {
        get
        {
            // The result never drops below 0.1, even when the additive is negative.
            if (nightCurveMultiply < 0f)
                return Mathf.Max(hCurveMultiply + hCurveMultiplyAdditive, .1f);
            else
                return Mathf.Max(Mathf.Lerp(hCurveMultiply+hCurveMultiplyAdditive, nightCurveMultiply+hCurveMultiplyAdditive, dayNightBlendCache), .1f);
        }
    }

    /// <summary>
    /// Sized from gndcCBdata so the day, night and blend arrays share one length. Assigning null
    /// drops the cache.
    /// </summary>
    private GndColor[] nightGndcCBdata
    {
        get
        {
            if (_nightGndcCBdata == null) {
                _nightGndcCBdata = new GndColor[gndcCBdata.Length];
            }
            return _nightGndcCBdata;
        }
        set
        {
            _nightGndcCBdata = value;
        }
    }

    private GndColor[] blendGndcCBData
    {
        get
        {
            if (_blendGndcCBData == null) {
                _blendGndcCBData = new GndColor[nightGndcCBdata.Length];
            }
            return _blendGndcCBData;
        }
        set {
            _blendGndcCBData = null;
        }
    }


    private Shader _computeShaderChecker;

    private Shader computeShaderChecker
    {
        get
        {
            if (_computeShaderChecker == null)
            {
                // Returns null if the shader is not in the build, which makes IsSupported false.
                _computeShaderChecker = Shader.Find("Hidden/CelShading/CelShading_ComputeShaderChecker");
            }
            return _computeShaderChecker;
        }
    }

    private Transform _dirLight;

    private Transform dirLight
    {
        get
        {
            // The cache is reused until the light's transform is destroyed. If no enabled
            // directional light with shadows exists, this stays null and the search repeats on
            // every access.
            if (_dirLight == null)
            {
                var lights = Light.GetLights(LightType.Directional, 0);
                foreach (var light in lights) {
                    // Takes the first enabled directional light whose shadows are on.
                    if (light.enabled && light.shadows != LightShadows.None) {
                        _dirLight = light.transform;
                        break;
                    }
                }
            }
            return _dirLight;
        }
    }

    #endregion

    #region Pub Methods
    public bool IsSupported()
    {
        return computeShaderChecker != null && computeShaderChecker.isSupported == true && SystemInfo.supportsComputeShaders;
    }

    /// <summary>
    /// Frees and rebuilds both buffers from the serialized curve and gradient. Call it again after
    /// changing them or their resolutions. The keyword is turned off here and Update turns it back
    /// on.
    /// </summary>
    public void UpdateBuffers()
    {
        Shader.DisableKeyword(CURVE_FOG_KEYWORD);

        DestroyHCB();
        DestroyGndcCB();

        if (IsSupported() && IsCurveEnabled())
        {
            hCB = new ComputeBuffer(hResolution + 1, sizeof(float));
            SampleAndFillCurve(hCurve, hCB, hResolution);

            // Drops all three color caches so they reallocate at the current gndcResolution.
            // Resetting the cache makes the next day/night call upload again.
            gndcCBdata = null;
            nightGndcCBdata = null;
            blendGndcCBData = null;
            gndcCB = new ComputeBuffer(gndcResolution + 1, sizeof(float) * 3);
            FillGndcData(gradient, gndcCBdata);
            gndcCB.SetData(gndcCBdata);
            dayNightBlendCache = -1f;
        }
    }

    public void CloseDayNight()
    {
        nightCurveMultiply = -1f;
        nightFogStart = -1;
        nightFogEnd = -1;
        nightGradientRotation = -1f;
        dayNightBlendCache = -1f;
        // With the cache reset and blend 0, this uploads the day data again, provided gndcCB
        // exists.
        UpdateDayNightGNDC(gradient, 0f);
    }

    public void UpdateDayNightData(float nightGradientRotation, int nightFogStart, int nightFogEnd, float nightCurveMultiply)
    {
        this.nightCurveMultiply = nightCurveMultiply;
        this.nightGradientRotation = nightGradientRotation;
        // Keeps start below end. Example: arguments start 300 and end 200 store start min(300,
        // 199) = 199 and end max(200, 301) = 301.
        this.nightFogStart = Mathf.Min(nightFogStart, nightFogEnd-1);
        this.nightFogEnd = Mathf.Max(nightFogEnd, nightFogStart+1);
    }


    public void UpdateDayNightGNDC(Gradient nightGndc, float blend)
    {
        if (nightGndc == null) return;
        if (gndcCB == null) return;
        // Skips the upload when the blend has not changed since the last call.
        if (Mathf.Approximately(blend, dayNightBlendCache)) return;

        dayNightBlendCache = blend;

        // These thresholds match DayNight.DAY_THRESHOLD and NIGHT_THRESHOLD.
        if (blend < .001f)
        {
            gndcCB.SetData(gndcCBdata);
        }
        else if (blend > .989f)
        {
            FillGndcData(nightGndc, nightGndcCBdata);
            gndcCB.SetData(nightGndcCBdata);
        }
        else
        {
            // The night gradient is resampled on every call that is not in the day band.
            FillGndcData(nightGndc, nightGndcCBdata);
            for (int i = 0, lmt = blendGndcCBData.Length; i < lmt; i++)
            {
                var blendItem = blendGndcCBData[i];
                var daytimeItem = gndcCBdata[i];
                var nightItem = nightGndcCBdata[i];
                // Per-channel mix. Example: day r 0.2, night r 0.6 and blend 0.5 give 0.4.
                blendItem.r = Mathf.Lerp(daytimeItem.r, nightItem.r, blend);
                blendItem.g = Mathf.Lerp(daytimeItem.g, nightItem.g, blend);
                blendItem.b = Mathf.Lerp(daytimeItem.b, nightItem.b, blend);
                blendGndcCBData[i] = blendItem;
            }
            gndcCB.SetData(blendGndcCBData);
        }
    }

    /// <summary>
    /// 返回CurveFog是否开启
    /// </summary>
    private bool IsCurveEnabled() { return hCurve != null && hCurve.length > 1; }

    /// <summary>
    /// 1. 取出曲线第一帧和最后一帧的个数, 将一帧到最后一帧的时间均分"分辨率"份数, 采样整个曲线
    /// </summary>
    /// <param name="curve"></param>
    /// <param name="cb"></param>
    /// <param name="resolution"></param>
    private void SampleAndFillCurve(AnimationCurve curve, ComputeBuffer cb, int resolution)
    {
        // Fill curve buffer
        var keys = curve.keys;
        // Relies on at least two keys, which IsCurveEnabled checks before UpdateBuffers calls
        // this.
        Keyframe first = keys[0], last = keys[keys.Length - 1];
        float minTime = first.time, maxTime = last.time;
        var curveArr = new float[resolution + 1];

        for (int i = 0; i < resolution; i++)
        {
            // Maps i = 0 to the first key time and i = resolution - 1 to the last key time. With
            // resolution 150, i = 149 gives maxTime. Values are stored inverted as 1 - clamp01(y).
            float xk = minTime + ((maxTime - minTime) * (i / (resolution - 1f)));
            float yk = curve.Evaluate(xk);
            curveArr[i] = 1f - Mathf.Clamp01(yk);
        }
        // The extra last slot repeats the final sample.
        curveArr[curveArr.Length-1] = curveArr[curveArr.Length-2];
        cb.SetData(curveArr);
    }

    private void FillGndcData(Gradient gradient, GndColor[] data)
    {
        var keys = gradient.colorKeys;
        // With fewer than two color keys, the array keeps its previous contents.
        if (keys.Length < 2) return;
        GradientColorKey first = keys[0], last = keys[keys.Length - 1];
        float minTime = first.time, maxTime = last.time;

        for (int i = 0, count = data.Length-1; i < count; i++)
        {
            // count is data.Length - 1, that is gndcResolution, so sampling follows the same
            // mapping as the curve.
            float time = minTime + ((maxTime - minTime) * (i / (count - 1f)));
            Color col = gradient.Evaluate(time);
            GndColor item = data[i];
            item.r = col.r;
            item.g = col.g;
            item.b = col.b;
            data[i] = item;
        }
        data[data.Length - 1] = data[data.Length - 2];
    }

    private void Update()
    {
        if (hCB != null && gndcCB != null && IsSupported() && IsCurveEnabled() && dirLight != null)
        {
            Shader.EnableKeyword(CURVE_FOG_KEYWORD);

            // The shader receives the index of the last sampled entry, which is 149 when
            // hResolution is 150.
            Shader.SetGlobalFloat(hResolutionUniform, hResolution - 1);
            Shader.SetGlobalBuffer(hCurveUniform, hCB);

            Vector3 curveFogParams = Vector3.zero;
            float _fogEnd = currentFogEnd;
            float _fogStart = currentFogStart;
            // The clamps keep end - start at least 1, so the divisions below stay finite.
            _fogEnd = Mathf.Max(_fogEnd, _fogStart + 1f);
            _fogStart = Mathf.Min(_fogStart, _fogEnd - 1f);
            // These terms make x * d + y equal 1 at the start distance and 0 at the end. Example:
            // start 0 and end 400 give x = -0.0025 and y = 1.
            curveFogParams.x = -1f / (_fogEnd - _fogStart);
            curveFogParams.y = _fogEnd / (_fogEnd - _fogStart);
            curveFogParams.z = currentCurveMultiply;
            Shader.SetGlobalVector(fogParamsUniform, curveFogParams);

            Shader.SetGlobalFloat(gndcResolutionUniform, gndcResolution - 1);
            Shader.SetGlobalBuffer(gndcUniform, gndcCB);

            Vector3 gndcLightDir = dirLight.forward;
            // Rotation 0.25 turns the light's forward vector 90 degrees about Y. The negated
            // vector points back toward the light.
            gndcLightDir = Quaternion.Euler(0f, 360f * currentGradientRotation, 0f) * gndcLightDir;
            Shader.SetGlobalVector(gndcLightDirUniform, -gndcLightDir);

            Shader.SetGlobalColor(fogColorAdditiveUniform, fogColorAdditive);
        }
        else
        {
            Shader.DisableKeyword(CURVE_FOG_KEYWORD);
        }
    }

    private void OnEnable()
    {
        UpdateBuffers();
    }

    private void OnDisable()
    {
        ReleaseAll();
    }

    private void Awake()
    {
        if (s_instance != null)
        {
            // Only this component is removed, not its GameObject.
            GameObject.DestroyImmediate(this);
            return;
        }
        s_instance = this;

        // We should do it in Awake()
        // The main issue is, that PIDs are not the same on different platforms, and hardcoded int's are actually bind to a specific platform. Weird.
        hCurveUniform = Shader.PropertyToID("_CurveFogH");
        hResolutionUniform = Shader.PropertyToID("_CurveFogHResolution");
        gndcUniform = Shader.PropertyToID("_GndC");
        gndcResolutionUniform = Shader.PropertyToID("_GndCResolution");
        gndcLightDirUniform = Shader.PropertyToID("_GndCLightDir");
        fogParamsUniform = Shader.PropertyToID("_CurveFogParams");
        fogColorAdditiveUniform = Shader.PropertyToID("_CurveFogColorAdditive");
    }

    private void OnDestroy()
    {
        ReleaseAll();
        if (s_instance == this) s_instance = null;
    }
    #endregion

    #region Private Methods
    private void DestroyHCB()
    {
        if (hCB != null)
        {
            // Each buffer is nulled after release, so repeated calls and the null checks elsewhere
            // are harmless.
            hCB.Release();
            hCB.Dispose();
            hCB = null;
        }
    }

    private void DestroyGndcCB()
    {
        if (gndcCB != null)
        {
            gndcCB.Release();
            gndcCB.Dispose();
            gndcCB = null;
        }
    }

    private void ReleaseAll()
    {
        DestroyHCB();
        Shader.DisableKeyword(CURVE_FOG_KEYWORD);
        DestroyGndcCB();
        gndcCBdata = null;
        nightGndcCBdata = null;
        blendGndcCBData = null;
        // gndcCB is already null at this point, so this only resets the night values and the
        // cache.
        CloseDayNight();
    }
    #endregion
}
