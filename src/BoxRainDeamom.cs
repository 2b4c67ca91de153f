/*
 * Fades the rain skybox and rain fog in play mode. BoxRain calls BlendIn or BlendOut to set a
 * direction, and Update moves blend toward 1 or 0 at 0.7 per second. It then writes the global
 * skybox shader state and the additive fog values of CurveFog and LinearFogController. The static
 * methods apply or clear the same effects at once, for edit mode and teardown.
 */
using UnityEngine;

public class BoxRainDeamom : MonoBehaviour
{
	public BoxRain boxRain;
	
	#region rainSkyboxBlend
	private const string skyboxBlendPropName = "_RainSkyboxBlend";
	private const string skyboxCubePropName = "_RainCube";
	private int skyboxBlendPropId;
	private int skyboxCubePropId;
	#endregion

	#region blend
	/// <summary>
	/// flag stays 0 until BlendIn or BlendOut is called, so blend holds still until then; going
	/// from 0 to 1 takes about 1.4 seconds.
	/// </summary>
	private float blend = 0;
	private float flag = 0;
	#endregion

	#region rainSkyboxKeyword
	private const string rainSkyboxKeyword = "RAIN_SKYBOX";
	#endregion

	private void Awake()
	{
		skyboxBlendPropId = Shader.PropertyToID(skyboxBlendPropName);
		skyboxCubePropId = Shader.PropertyToID(skyboxCubePropName);
		LinearFogController.Init();
	}

	#region Update相关
	public void BlendIn()
	{
		this.flag = 1.0f;
	}

	public void BlendOut()
	{
		this.flag = -1.0f;
	}
	#endregion

	#region 静态函数
	/// <summary>
	/// Edit-mode switch: the skybox goes to full blend at once, or the keyword is turned off when
	/// there is no cubemap.
	/// </summary>
	public static void EnableRainSkybox(BoxRain boxRain)
	{
		if(boxRain == null || boxRain.rainCube == null)
		{
			DisableRainSkybox();
		}
		else
		{
			Shader.EnableKeyword(rainSkyboxKeyword);
			Shader.SetGlobalFloat(skyboxBlendPropName, 1.0f);
			Shader.SetGlobalTexture(skyboxCubePropName, boxRain.rainCube);
		}
	}

	/// <summary>
	/// Applies the day/night-adjusted fog offsets at full strength with no blend; boxRain is
	/// dereferenced without a null check.
	/// </summary>
	public static void EnableRainFog(BoxRain boxRain)
	{
        // xCurveFog
        CurveFog.fogStartAdditive = boxRain.rainCurveFogStart_dayNight;
        CurveFog.fogEndAdditive = boxRain.rainCurveFogEnd_dayNight;
        CurveFog.gradientRotationAdditive = boxRain.rainCurveFogRotation_dayNight;
        CurveFog.hCurveMultiplyAdditive = boxRain.rainCurveMultiply_dayNight;
        CurveFog.fogColorAdditive = boxRain.rainCurveFogColor_dayNight;

        // linear
        LinearFogController.fogStartAdditive = boxRain.rainFogStart_dayNight;
        LinearFogController.fogEndAdditive = boxRain.rainFogEnd_dayNight;
        LinearFogController.fogColorAdditive = boxRain.rainFogColor_dayNight;
    }

	public static void DisableRainSkybox()
	{
		Shader.DisableKeyword(rainSkyboxKeyword);
	}

	public static void DisableRainFog()
	{
        // xCurveFog
        CurveFog.fogStartAdditive = 0;
        CurveFog.fogEndAdditive = 0;
        CurveFog.gradientRotationAdditive = 0;
        CurveFog.hCurveMultiplyAdditive = 0;
        CurveFog.fogColorAdditive = Color.white;

        // linear
        LinearFogController.fogStartAdditive = 0;
        LinearFogController.fogEndAdditive = 0;
        LinearFogController.fogColorAdditive = Color.white;
    }
    #endregion

    #region Update
    private void Update()
	{
        // set rain skybox blend 
        blend += this.flag * 0.7f * Time.deltaTime;
		blend = Mathf.Clamp01(blend);

		// Below 0.01 the keyword is dropped, but the fog code below still runs with that small
		// blend.
		if(blend <= 0.01f || boxRain == null || boxRain.rainCube == null)
		{
			Shader.DisableKeyword(rainSkyboxKeyword);
		}
		else
		{
			Shader.SetGlobalFloat(skyboxBlendPropId, blend);
			Shader.SetGlobalTexture(skyboxCubePropId, boxRain.rainCube);
			Shader.EnableKeyword(rainSkyboxKeyword);
            // 需要刷新缓存
            if(blend < 0.98f)
            {
                NarutoWater.SetRefractionNeedUpdate();
                NarutoWater.SetReflectionNeedUpdate();
            }
		}

		// set rain curve fog and linear fog
		if(boxRain == null)
		{
			DisableRainFog();
		}
		else
		{
			// xcurveFog
			CurveFog.fogStartAdditive = (int)Mathf.Lerp(0, boxRain.rainCurveFogStart_dayNight, blend);
			CurveFog.fogEndAdditive = (int)Mathf.Lerp(0, boxRain.rainCurveFogEnd_dayNight, blend);
			CurveFog.gradientRotationAdditive = Mathf.Lerp(0, boxRain.rainCurveFogRotation_dayNight, blend);
			CurveFog.hCurveMultiplyAdditive = Mathf.Lerp(0, boxRain.rainCurveMultiply_dayNight, blend);
			CurveFog.fogColorAdditive = Color.Lerp(Color.white, boxRain.rainCurveFogColor_dayNight, blend);

			// linear
			LinearFogController.fogStartAdditive = Mathf.Lerp(0, boxRain.rainFogStart_dayNight, blend);
			LinearFogController.fogEndAdditive = Mathf.Lerp(0, boxRain.rainFogEnd_dayNight, blend);
			LinearFogController.fogColorAdditive = Color.Lerp(Color.white, boxRain.rainFogColor_dayNight, blend);
		}
    }
    #endregion

}
