/*
 * Turns a sprite name into the Image's sprite through the atlas, which cuts and caches each sprite
 * the first time it is asked for.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// Sets its Image's sprite by name from its atlas.
/// </summary>
[LuaCallCSharp]
[RequireComponent(typeof(Image))]
public class UGUISpriteName : MonoBehaviour
{
    public UGUIAtlas atlas;
    private string mSpriteName;

    public string SpriteName
    {
        get { return mSpriteName; }
        set
        {
            // A repeated name is skipped, so changing only the atlas does not refresh the Image.
            if (mSpriteName == value)
                return;
            mSpriteName = value;
            Image image = GetComponent<Image>();
            if (image != null)
                image.sprite = atlas != null ? atlas.GetSprite(value) : null;
        }
    }
}
