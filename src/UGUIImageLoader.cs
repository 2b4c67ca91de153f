using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// Loads an image by path through IResManager and sets it as its Image's override sprite, then
/// calls the caller back. Loaded sprites are shared by path until UnLoad.
/// </summary>
[LuaCallCSharp]
[RequireComponent(typeof(Image))]
public class UGUIImageLoader : MonoBehaviour
{
    private static Dictionary<string, Sprite> sLoaded = new Dictionary<string, Sprite>();

    private Image mImage;
    private string mPath;
    private VoidDelegate mOnLoaded;

    public Image GetImage()
    {
        if (mImage == null)
            mImage = GetComponent<Image>();
        return mImage;
    }

    /// <summary>
    /// Only the last path asked for is shown: a load that ends after another path was set is kept
    /// for later but not shown.
    /// </summary>
    public void SetImagePath(string path, VoidDelegate onLoaded = null)
    {
        mPath = path;
        mOnLoaded = onLoaded;
        if (string.IsNullOrEmpty(path))
        {
            Apply(null);
            return;
        }
        Sprite sprite;
        if (sLoaded.TryGetValue(path, out sprite) && sprite != null)
        {
            Apply(sprite);
            return;
        }
        IResManager.Instance.LoadAsset(path, OnLoadComplete, path, ".png");
    }

    private void OnLoadComplete(Object res, object args)
    {
        string path = args as string;
        Sprite sprite = res as Sprite;
        Texture2D texture = res as Texture2D;
        if (sprite == null && texture != null)
            sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        if (sprite != null && path != null)
            sLoaded[path] = sprite;
        if (this == null || path != mPath)
            return;
        Apply(sprite);
    }

    private void Apply(Sprite sprite)
    {
        Image image = GetImage();
        if (image != null)
            image.overrideSprite = sprite;
        VoidDelegate onLoaded = mOnLoaded;
        mOnLoaded = null;
        if (onLoaded != null)
            onLoaded();
    }

    /// <summary>
    /// Sizes the Image to its sprite.
    /// </summary>
    public void AdaptImageSize()
    {
        Image image = GetImage();
        if (image != null)
            image.SetNativeSize();
    }

    public static void UnLoad()
    {
        sLoaded.Clear();
    }
}
