/*
 * Holds linear fog settings and reapplies them to RenderSettings every frame. Awake captures the
 * scene fog, Blend moves the target toward other values, and Update applies the target with the
 * static color multiplier and start/end offsets. Init creates a hidden, unsaved host object when
 * there is no instance. OnDestroy restores the captured fog in play mode.
 */
using UnityEngine;

#pragma warning disable 1591

public class LinearFogController : MonoBehaviour
{
	public static LinearFogController Instance
	{
		get
		{
			return s_instance;
		}
	}

	#region Public Settings(mostly by code to read)
	public static Color fogColorAdditive = Color.white;
	public static float fogStartAdditive = 0f;
	public static float fogEndAdditive = 0f;
	/// <summary>
	/// AddComponent runs Awake immediately, which sets s_instance. HideAndDontSave keeps the object
	/// out of the hierarchy and out of saved scenes.
	/// </summary>
	public static void Init()
	{
		if (s_instance == null)
		{
			var go = new GameObject();
			go.AddComponent<LinearFogController>();
			go.hideFlags = HideFlags.HideAndDontSave;
		}
	}
	#endregion
	#region Statics
	private static LinearFogController s_instance = null;
	#endregion

	#region Private Fileds
	private Color dayFogColor = Color.black;
	private float dayFogStart;
	private float dayFogEnd;
	#endregion

	#region Private Properties
	private Color currentDayFogColor { get; set; }
    private float currentDayFogStart { get; set; }
    private float currentDayFogEnd { get; set; }
	#endregion

	#region Pub Methods

	/// <summary>
	/// Only stores the target. Blend 0 keeps the captured fog and 1 gives the arguments, and Update
	/// applies the result on the next frame.
	/// </summary>
	public void Blend(Color c, int fogStart, int fogEnd, float blend)
	{
        currentDayFogColor = Color.Lerp(dayFogColor, c, blend);
        currentDayFogStart = Mathf.Lerp(dayFogStart, fogStart, blend);
        currentDayFogEnd = Mathf.Lerp(dayFogEnd, fogEnd, blend);
    }

	/// <summary>
	/// 关闭DayNight后，直接调用此方法将fog信息复原
	/// </summary>
	public void ResetZero() {
        RenderSettings.fogColor = dayFogColor;
        RenderSettings.fogStartDistance = dayFogStart;
        RenderSettings.fogEndDistance = dayFogEnd;
    }

	private void Update()
	{
        // The color is multiplied per channel, so the default white leaves it unchanged.
        RenderSettings.fogColor = currentDayFogColor * fogColorAdditive;
        RenderSettings.fogStartDistance = currentDayFogStart + fogStartAdditive;
        RenderSettings.fogEndDistance = currentDayFogEnd + fogEndAdditive;
	}
	#endregion

	#region Mono Methods
	void Awake()
	{
		// Awake always overwrites s_instance, even when another instance already exists.
		s_instance = this;
        dayFogColor = RenderSettings.fogColor;
        dayFogStart = RenderSettings.fogStartDistance;
        dayFogEnd = RenderSettings.fogEndDistance;
        currentDayFogColor = dayFogColor;
        currentDayFogStart = dayFogStart;
        currentDayFogEnd = dayFogEnd;
	}

	void OnDestroy()
	{
		s_instance = null;
		if (Application.isPlaying)
		{
			ResetZero();
		}
	}
	#endregion
}
