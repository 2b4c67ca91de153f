using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// A packed sprite sheet: one texture and, per sprite, the text "name,x,y,width,height,borderL,
/// borderB,borderR,borderT" (read by AtlasManager.GetUVData).
/// </summary>
[LuaCallCSharp]
public class UGUIAtlas : MonoBehaviour
{
    public Texture2D texture;
    public List<string> UVS = new List<string>();

    private Dictionary<string, Sprite> mSprites = new Dictionary<string, Sprite>();

    /// <summary>
    /// The sprite of that name cut from the sheet, or null.
    /// </summary>
    public Sprite GetSprite(string spriteName)
    {
        if (string.IsNullOrEmpty(spriteName) || texture == null || AtlasManager.Instance == null)
            return null;
        Sprite sprite;
        if (mSprites.TryGetValue(spriteName, out sprite))
            return sprite;
        UVData uv = AtlasManager.Instance.GetUVData(this, spriteName);
        if (uv == null)
            return null;
        sprite = Sprite.Create(texture, new Rect(uv.x, uv.y, uv.width, uv.height), new Vector2(0.5f, 0.5f), 100f);
        sprite.name = spriteName;
        mSprites[spriteName] = sprite;
        return sprite;
    }
}
