/*
 * Sets an item icon and a quality sprite on child UI components. A path given before Start is
 * stored and applied once Start finds the loader.
 */
using UnityEngine;

[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class ItemIconSetter : MonoBehaviour {
	UGUIImageLoader mLoader;
	UGUISpriteName mSpriteName;
	string iconPath;
	void Start () {
        mLoader = GetComponentInChildren<UGUIImageLoader>();
        mSpriteName = GetComponentInChildren<UGUISpriteName>();
		if (iconPath != null) 
		{
			mLoader.SetImagePath (iconPath, null);
		}
	}
	
	void OnDestroy(){
		mLoader = null;
		mSpriteName = null;
	}
	
	public void SetIconPath(string path){
		iconPath = path;
		if (mLoader != null && iconPath != null) 
		{
			mLoader.SetImagePath (iconPath, null);
		}
	}
	
	/// <summary>
	/// Needs Start to have run, since mSpriteName is found there.
	/// </summary>
	public void SetQualityColor(string color){
		mSpriteName.SpriteName = color;
	}

}
