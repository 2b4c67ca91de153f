/*
 * Static helpers that write role and rim-light shader properties on materials, touching each
 * property only when the material's shader declares it. The rim setters write their values and
 * then call UpdateRimKeyword, which reads intensity and color back from the material to switch the
 * CEL_SHADING_RIM keyword, so the keyword follows the stored values rather than only the arguments
 * just passed.
 */
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class MaterialUtil
{
	/// <summary>
	/// 设置角色材质禁用昼夜效果
	/// </summary>
	/// <param name="go">角色对象</param>
	public static void SetRoleAsModelViewer(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		Renderer[] renderers = go.GetComponentsInChildren<Renderer>();
		foreach (Renderer rend in renderers)
		{
			if (rend != null)
			{
				// Renderer.materials hands back this renderer's own material instances, so the
				// flag changes only this object and not the shared material assets.
				Material[] mats = rend.materials;
				if (mats != null)
				{
					foreach (Material mat in mats)
					{
						if (mat != null && mat.HasProperty("_RoleDisableDayNight"))
						{
							mat.SetFloat("_RoleDisableDayNight", 1.0f);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// 调整Rim强度
	/// </summary>
	public static void SetRimIntensity(Material material, float rimIntensity)
	{
		if (material == null)
		{
			return;
		}

		if (material.HasProperty("_RimIntensity"))
		{
			material.SetFloat("_RimIntensity", rimIntensity);
			UpdateRimKeyword(material);
		}
	}

	/// <summary>
	/// 调整Rim Power
	/// </summary>
	public static void SetRimPower(Material material, float rimPower)
	{
		if (material == null)
		{
			return;
		}

		if (material.HasProperty("_RimPower"))
		{
			// Power plays no part in the keyword decision, so no keyword update follows here.
			material.SetFloat("_RimPower", rimPower);
		}
	}

	/// <summary>
	/// 调整Rim 颜色
	/// </summary>
	public static void SetRimColor(Material material, Color rimColor)
	{
		if (material == null)
		{
			return;
		}

		if (material.HasProperty("_RimColor"))
		{
			material.SetColor("_RimColor", rimColor);
			UpdateRimKeyword(material);
		}
	}

	/// <summary>
	/// 调整Rim 参数
	/// </summary>
	public static void SetRim(Material material, float rimIntensity, float rimPower, Color rimColor)
	{
		if (material == null)
		{
			return;
		}

		if (material.HasProperty("_RimIntensity"))
		{
			material.SetFloat("_RimIntensity", rimIntensity);
		}

		if (material.HasProperty("_RimPower"))
		{
			material.SetFloat("_RimPower", rimPower);
		}

		if (material.HasProperty("_RimColor"))
		{
			material.SetColor("_RimColor", rimColor);
		}

		// Runs even when none of the three properties exist; the keyword is then disabled because
		// the intensity reads as zero.
		UpdateRimKeyword(material);
	}

    /// <summary>
    /// 更新Rim KeyWord
    /// </summary>
    private static void UpdateRimKeyword(Material material)
    {
        string rimKeyword = "CEL_SHADING_RIM";
        float rimIntensity = 0f;
        if (material.HasProperty("_RimIntensity"))
        {
            rimIntensity = material.GetFloat("_RimIntensity");
        }

        // A zero or missing intensity turns the rim off whatever the color is; for example,
        // intensity 0.5 with red enables the keyword and 0.5 with black disables it, while a
        // nonzero intensity without a _RimColor property leaves the keyword as it was.
        if (Mathf.Approximately(rimIntensity, 0f))
        {
            material.DisableKeyword(rimKeyword);
        }
        else if (material.HasProperty("_RimColor"))
        {
            Color rimColor = material.GetColor("_RimColor");
            if (rimColor == Color.black)
            {
                material.DisableKeyword(rimKeyword);
            }
            else
            {
                material.EnableKeyword(rimKeyword);
            }
        }
    }
}
