/*
 * A bloom-like soft light camera effect that shrinks the image, blurs it with repeated vertical
 * and horizontal passes, and blends the blur back over the original. Start looks up the shader.
 * When the shader is missing, OnRenderImage copies source to destination unchanged. The material
 * is built on demand by the material property. Later direct uses of CurMaterial in OnRenderImage
 * rely on that getter having already run at the first SetFloat. Every intermediate buffer is a
 * pooled temporary texture, released as soon as the next one replaces it.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(Camera))]
[ImageEffectAllowedInSceneView]
[ExecuteInEditMode]
//相当于一个变种的bloom效果
//这个脚本仿照了bloom的效果，写的效果
public class SoftLightEffect : MonoBehaviour
{
	Shader CurShader;
	Material CurMaterial;
	string ShaderName = "Hidden/SoftLightEffect";


	[Range(0, 6)]
	[Tooltip("[降采样次数]向下采样的次数。此值越大,则采样间隔越大,需要处理的像素点越少,运行速度越快。")]
	public int DownSampleNum = 2;

	[Tooltip("[模糊扩散度]进行高斯模糊时，相邻像素点的间隔。此值越大相邻像素间隔越远，图像越模糊。但过大的值会导致失真。")]
	[Range(0.0f, 20.0f)]
	public float BlurSpreadSize = 3;

	[Range(0, 8)]
	[Tooltip("[迭代次数]此值越大,则模糊操作的迭代次数越多，模糊效果越好，但消耗越大。")]
	public int BlurIterations = 3;

	[Range(0.0f, 1.0f)]
	public float BlendFactor = 0.7f;

	/// <summary>
	/// HideAndDontSave keeps the generated material out of the hierarchy and out of saved scenes.
	/// </summary>
	Material material
	{
		get
		{
			if (CurMaterial == null)
			{
				CurMaterial = new Material(CurShader);
				CurMaterial.hideFlags = HideFlags.HideAndDontSave;
			}
			return CurMaterial;
		}
	}



	// Start is called before the first frame update
	void Start()
	{

		CurShader = Shader.Find(ShaderName);
		if (!SystemInfo.supportsImageEffects)
		{
			enabled = false;
			return;
		}

	}

	void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
	{
		if (CurShader != null)
		{
			// RtScale is 1 / 2^DownSampleNum; for example, 2 gives 0.25, so a spread of 3 becomes
			// 0.75.
			float RtScale = 1.0f / (1.0f * (1 << DownSampleNum));

			material.SetFloat("_DownSampleValue", BlurSpreadSize * RtScale);

			sourceTexture.filterMode = FilterMode.Bilinear;
			// Example: 1920×1080 with DownSampleNum 2 gives 480×270.
			var renderWidth = sourceTexture.width >> DownSampleNum;
			var renderHeight = sourceTexture.height >> DownSampleNum;

			RenderTexture renderBuffer = RenderTexture.GetTemporary(renderWidth, renderHeight, 0, sourceTexture.format);
			renderBuffer.filterMode = FilterMode.Bilinear;

			//降采样--首先降采样，将buffer进行橫向的模糊，起到降采样的效果
			Graphics.Blit(sourceTexture, renderBuffer, material, 0);



			for (int i = 0; i < BlurIterations; i++)
			{
				float iterationOffs = (i * 1.0f);
				// Each iteration widens the offset by one, giving 0.75, 1.75 and 2.75 over three
				// iterations with the defaults.
				material.SetFloat("_DownSampleValue", BlurSpreadSize * RtScale + iterationOffs);

				//垂直方向进行模糊运算
				var temBuffer = RenderTexture.GetTemporary(renderWidth, renderHeight, 0, sourceTexture.format);
				Graphics.Blit(renderBuffer, temBuffer, material, 1);
				// Released only after the blit has read it; renderBuffer then points at the newer
				// result.
				RenderTexture.ReleaseTemporary(renderBuffer);
				renderBuffer = temBuffer;

				//水平方向进行模糊运算
				temBuffer = RenderTexture.GetTemporary(renderWidth, renderHeight, 0, sourceTexture.format);
				Graphics.Blit(renderBuffer, temBuffer, CurMaterial, 2);
				RenderTexture.ReleaseTemporary(renderBuffer);
				renderBuffer = temBuffer;
			}

			//合并

			CurMaterial.SetTexture("_SourceTex", sourceTexture);
			// Halved, so the slider's maximum of 1 reaches the shader as 0.5.
			CurMaterial.SetFloat("_BlendFactor", BlendFactor * 0.5f);
			Graphics.Blit(renderBuffer, destTexture, CurMaterial, 3);

			// With BlurIterations 0, this is the first downsampled buffer and no blur passes run.
			RenderTexture.ReleaseTemporary(renderBuffer);
		}
		else
		{
			Graphics.Blit(sourceTexture, destTexture);
		}
	}
}
