/*
 * Renders a camera's image through a shader material each frame, passing it a ramp texture and
 * ramp offset. The base class creates the material lazily, turns the component off in Start when
 * image effects or the shader are unsupported, and destroys the material on disable.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
public class FXMakerGrayscaleEffect : FXMakerImageEffectBase
{
	
	private void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		base.material.SetTexture("_RampTex", this.textureRamp);
		base.material.SetFloat("_RampOffset", this.rampOffset);
		Graphics.Blit(source, destination, base.material);
	}

	
	public Texture textureRamp;

	
	public float rampOffset;
}

[RequireComponent(typeof(Camera))]
[AddComponentMenu("")]
public class FXMakerImageEffectBase : MonoBehaviour
{
	
	
	protected Material material
	{
		get
		{
			// The material is built once, on first use, and reused until OnDisable destroys it.
			if (this.m_Material == null)
			{
				this.m_Material = new Material(this.shader);
				// HideAndDontSave keeps the material out of scenes and the hierarchy, so OnDisable
				// must destroy it.
				this.m_Material.hideFlags = HideFlags.HideAndDontSave;
			}
			return this.m_Material;
		}
	}

	
	protected void Start()
	{
		if (!SystemInfo.supportsImageEffects)
		{
			base.enabled = false;
		}
		else if (!this.shader || !this.shader.isSupported)
		{
			base.enabled = false;
		}
	}

	
	protected void OnDisable()
	{
		if (this.m_Material)
		{
			UnityEngine.Object.DestroyImmediate(this.m_Material);
		}
	}

	
	public Shader shader;

	
	private Material m_Material;
}
