/*
 * Applies lightmap settings to the MeshRenderer on the same object when the component wakes, in
 * edit mode as well as play mode. The values come either from the index and scale-offset stored on
 * this component or from another renderer.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LightmapRestorer : MonoBehaviour {
	[SerializeField][HideInInspector]
	public int row;
	[SerializeField][HideInInspector]
	public int col;

	[SerializeField][HideInInspector]
	public bool isSubObj = false;

	[SerializeField][HideInInspector]
	public MeshRenderer srcMR = null;

	[SerializeField][HideInInspector]
	public int lightmapIndex = -1;
	[SerializeField][HideInInspector]
	public Vector4 lightmapScaleOffset = Vector4.zero;

	private void UpdateLightmapData() {
		if (lightmapIndex != -1 || srcMR != null)
			UpdateMeshRenderer();
	}

	void Awake() {
		UpdateLightmapData();
	}

	void UpdateMeshRenderer() {
		var mr = GetComponent<MeshRenderer>();

		if (mr != null)
		{
			if (lightmapIndex != -1)
			{
				mr.lightmapIndex = lightmapIndex;
				mr.lightmapScaleOffset = lightmapScaleOffset;
			}

			// Runs after the stored values, so a set srcMR overrides lightmapIndex and
			// lightmapScaleOffset.
			if (srcMR != null)
			{
				mr.lightmapIndex = srcMR.lightmapIndex;
				mr.lightmapScaleOffset = srcMR.lightmapScaleOffset;
			}
		}
	}
}
