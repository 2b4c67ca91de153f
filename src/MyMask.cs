/*
 * Mask subclass that, on Start, writes its rectangle's world-space bounds into the _MinX, _MinY,
 * _MaxX and _MaxY floats of the materials gathered for the renderers on this object and its
 * children, so those shaders can clip to the mask area.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class MyMask : Mask
{
	protected override void Start()
	{
		List<Renderer> list = new List<Renderer>();
		Renderer[] r1 = this.GetComponents<Renderer>();
		Renderer[] r2 = this.GetComponentsInChildren<Renderer>();
		list.AddRange(r1);
		list.AddRange(r2);
		Vector3[] corners = new Vector3[4];
		RectTransform rectTransform = this.transform as RectTransform;
		// GetWorldCorners fills the corners in the order bottom-left, top-left, top-right,
		// bottom-right, so corners[0] holds the minimum and corners[2] the maximum; for example, a
		// rect spanning x 0..200 and y 0..100 gives MinX 0 and MaxY 100.
		rectTransform.GetWorldCorners(corners);
		float minX = corners[0].x;
		float minY = corners[0].y;
		float maxX = corners[2].x;
		float maxY = corners[2].y;

		List<Material> materilas = GetMaterial(list);
		foreach (var material in materilas)
		{
			material.SetFloat("_MinX", minX);
			material.SetFloat("_MinY", minY);
			material.SetFloat("_MaxX", maxX);
			material.SetFloat("_MaxY", maxY);
		}
	}

	private List<Material> GetMaterial(List<Renderer> list)
	{
		List<Material> mats = new List<Material>();
		
		return mats;
	}
}
