/*
 * Plays a sprite sheet by stepping the texture offset and scale. With 24x1 tiles at 10 fps, at 3 s
 * the frame is 30 mod 24 = 6, giving offset (0.25, 0).
 */
using UnityEngine;

public class UvAnimator : MonoBehaviour {

	public float tileX = 24f;
	public float tileY = 1f;
	public float fps = 10f;



	void Update () {
		int index = (int)(Time.time * fps);
		index = index % (int)(tileX * tileY);

		Vector2 size = new Vector2(1.0f/tileX, 1.0f/tileY);

		int u = (int)(index % tileX);
		int v = (int)(index / tileX);

		Vector2 offset = new Vector2(u*size.x,v*size.y);

		GetComponent<Renderer>().material.SetTextureOffset("_MainTex",offset);
		GetComponent<Renderer>().material.SetTextureScale("_MainTex", size);

	}
}
