/*
 * Releases the RenderTexture shown by this object's RawImage when the object is destroyed;
 * textures of any other kind are left untouched.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.Events;

public class MovieContentCleaner : MonoBehaviour {
	//コンテンツ
	private RawImage movieContent = null;           //動画テクスチャー貼り付け先

	void Awake() {
        movieContent = GetComponent<RawImage>();    //RawImageコンポーネント取得
	}
	//--------------------
	// 終了処理
	//--------------------
    void OnDestroy() {
		//テクスチャーを解除
		if(movieContent != null && movieContent.texture != null) {
            
            RenderTexture renderTexture = movieContent.texture as RenderTexture;
            if(renderTexture != null)
            renderTexture.Release();
		}
	}
}
