/*
 * Fades procedural puddles in play mode. BlendIn and BlendOut set a direction, and Update moves
 * blend at 0.45 per second, writes it to the global _PuddleBlend, and turns PUDDLE_PROCEDURAL off
 * below 0.01. The static methods switch the keyword directly.
 */
using UnityEngine;

public class PuddleDeamon : MonoBehaviour
{
	private const string puddleKeyword = "PUDDLE_PROCEDURAL";
    private float blend = 0.0f;
    private int puddleBlendPropId;
    private float flag = 0f;

    void Awake()
    {
        puddleBlendPropId = Shader.PropertyToID("_PuddleBlend");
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
	public static void EnablePuddle()
	{
		Shader.EnableKeyword(puddleKeyword);
	}

	public static void DisablePuddle()
	{
		Shader.DisableKeyword(puddleKeyword);
	}

	public static void SetBlendAs1()
	{
		Shader.SetGlobalFloat("_PuddleBlend", 1.0f);
	}
	#endregion

	void Update()
	{
		// Going from 0 to 1 takes about 2.2 seconds.
		blend += flag * Time.deltaTime * 0.45f;

		blend = Mathf.Clamp01(blend);
        Shader.SetGlobalFloat(puddleBlendPropId, blend);
		if (blend <= 0.01f)
		{
			DisablePuddle();
		}
		else
		{
			EnablePuddle();
		}
	}
}
