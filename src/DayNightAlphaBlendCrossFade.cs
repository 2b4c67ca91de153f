/*
 * Fades the _TintColor alpha on this object's MeshRenderer material in step with DayNight.blend.
 * It scales the alpha read in Awake and hides the renderer when the factor falls below the day
 * threshold. The component disables itself if the renderer, material or _TintColor is missing, or
 * when no enabled DayNight exists.
 */
using UnityEngine;

#pragma warning disable 1591

/// <summary>
/// (之所以要自定义一个脚本来实现，因为原生AlphaBlend模拟不出来)
/// 挂载到“MeshRenderer“的物体上，此脚本会将材质上的”_TintColor“的Alpha属性设置为本脚本原有alpha为基础叠加DayNight的blend属性
/// </summary>
public class DayNightAlphaBlendCrossFade : MonoBehaviour
{
    public bool flip = false ;
    private Material mtrl;
    private MeshRenderer mr;
    private int colorPorpId;

    private float alpha;


	private void Awake()
	{
        mr = GetComponent<MeshRenderer>();
        if (mr == null) {
            enabled = false;
            return;
        }
		// Renderer.material returns a per-renderer instance, which OnDestroy destroys.
		mtrl = mr.material;
		if (mtrl == null)
		{
			enabled = false;
			return;
		}
		colorPorpId = Shader.PropertyToID("_TintColor");
		if (!mtrl.HasProperty(colorPorpId))
		{
			enabled = false;
			return;
		}
        alpha = mtrl.GetColor(colorPorpId).a;
	}

	/// <summary>
	/// 获取Day或Night的进度
	/// </summary>
	void Update()
    {
		if (DayNight.Instance == null || !DayNight.Instance.Enabled || mtrl == null || mr == null)
		{
			enabled = false;
			return;
		}

        float newBlend = DayNight.Instance.blend;
        // With flip false the factor is 1 - blend (blend 0.3 gives 0.7), so the object shows by
        // day. With flip true it is blend.
        if (!flip) {
            newBlend = Mathf.Abs((flip ? 0 : 1) - DayNight.Instance.blend);
        }

        if(newBlend < DayNight.DAY_THRESHOLD) {
            if (mr.enabled) {
                mr.enabled = false;
            }
        }
        else
        {
            if (!mr.enabled)
            {
                mr.enabled = true;
            }
            var color = mtrl.GetColor(colorPorpId);
            // Example: base alpha 0.8 and factor 0.7 give 0.56.
            color.a = alpha * newBlend;
            mtrl.SetColor(colorPorpId, color);
        }
    }

	private void OnDestroy()
	{
		if (mtrl != null)
		{
			Destroy(mtrl);
			mtrl = null;
		}
	}
}
