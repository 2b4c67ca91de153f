// Stands in for the inline-sprite text component (TextInlineSprite / EmojiText), in the game's
// customised form: InlineText (a Text with links and emoji sprites), InlineManager (the sprite
// and link tables shared by the texts under it) and their data types, with the members that the
// xLua wrappers and the HUD code use. Links are written <a href=VALUE>TEXT</a>; the text helpers
// parse that form. Drawing the sprites is not rebuilt: the draw lists only hold what is set.
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public delegate void HrefClickDelegate(string hrefValue);
public delegate void BlankClickDelegate();

public class HrefClickEvent : UnityEvent<string>
{
}

public class BlankClickEvent : UnityEvent
{
}

/// <summary>One sprite of an emoji or icon set.</summary>
public class SpriteInfor
{
    public string name;
    public Sprite sprite;
}

/// <summary>The frames of one emoji, found by its tag.</summary>
public class SpriteInforGroup
{
    public string tag = string.Empty;
    public List<SpriteInfor> listSpriteInfor = new List<SpriteInfor>();
}

/// <summary>One link kind: its tag and the text shown for it.</summary>
public class HrefInfor
{
    public string tag = string.Empty;
    public string text = string.Empty;
}

public class HrefAsset : ScriptableObject
{
    public List<HrefInfor> listHrefInfor = new List<HrefInfor>();
}

public class InlineText : Text, IPointerClickHandler
{
    /// <summary>One link in the text: its character range, its value and its shown text.</summary>
    public class HrefInfo
    {
        public int startIndex;
        public int endIndex;
        public string name;
        public string text;
        public string param;
    }

    static readonly Regex sLinkRegex = new Regex("<a href=([^>\\n\\s]+)>(.*?)(</a>)", RegexOptions.Singleline);

    public float TextIndent;
    public bool TextDirty;
    public bool UnShow;
    public PositionDelegate TextPosSetCall;
    public HrefClickEvent OnWorldClick = new HrefClickEvent();
    public BlankClickEvent OnBlankClick = new BlankClickEvent();

    readonly List<HrefInfo> mHrefInfos = new List<HrefInfo>();
    readonly List<SpriteTagInfo> mDrawSpriteInfos = new List<SpriteTagInfo>();
    HrefClickDelegate mHrefClick;
    BlankClickDelegate mBlankClick;

    public float unitsPerPixel
    {
        get { return 1f; }
    }

    public List<SpriteTagInfo> DrawSpriteInfos
    {
        get { return mDrawSpriteInfos; }
    }

    public List<HrefInfo> HreInfos
    {
        get { return mHrefInfos; }
    }

    /// <summary>The text with every link written as its shown text.</summary>
    public static string ClearLinkFormat(string text)
    {
        return string.IsNullOrEmpty(text) ? text : sLinkRegex.Replace(text, "$2");
    }

    public static string ClearMailLinkFormat(string text)
    {
        return ClearLinkFormat(text);
    }

    public void AddHrefClickEvent(HrefClickDelegate call)
    {
        mHrefClick += call;
    }

    public void AddBlankClickEvent(BlankClickDelegate call)
    {
        mBlankClick += call;
    }

    public void ClearHrefClickEvent()
    {
        mHrefClick = null;
    }

    public void ClearBlankClickEvent()
    {
        mBlankClick = null;
    }

    /// <summary>The links of a text, with their ranges in the text as shown.</summary>
    public List<HrefInfo> GetTextLinkData(string text)
    {
        List<HrefInfo> links = new List<HrefInfo>();
        if (string.IsNullOrEmpty(text))
        {
            return links;
        }
        int removed = 0;
        foreach (Match match in sLinkRegex.Matches(text))
        {
            HrefInfo info = new HrefInfo();
            info.name = match.Groups[1].Value;
            info.text = match.Groups[2].Value;
            info.startIndex = match.Index - removed;
            info.endIndex = info.startIndex + info.text.Length;
            removed += match.Length - info.text.Length;
            links.Add(info);
        }
        return links;
    }

    public List<string> GetTextLinkText(string text)
    {
        List<string> texts = new List<string>();
        foreach (HrefInfo info in GetTextLinkData(text))
        {
            texts.Add(info.text);
        }
        return texts;
    }

    public string GetSimpleFormalText(string text)
    {
        return ClearLinkFormat(text);
    }

    /// <summary>The text with the links left out.</summary>
    public string GetSimpleHideHrefText(string text)
    {
        return string.IsNullOrEmpty(text) ? text : sLinkRegex.Replace(text, string.Empty);
    }

    public string GetLinkForamlText(string text)
    {
        return ClearLinkFormat(text);
    }

    public void AddHrefInfo(int startIndex, int endIndex, string name, string text, string param)
    {
        HrefInfo info = new HrefInfo();
        info.startIndex = startIndex;
        info.endIndex = endIndex;
        info.name = name;
        info.text = text;
        info.param = param;
        AddHrefInfoItem(info);
    }

    public void AddHrefInfoItem(HrefInfo info)
    {
        mHrefInfos.Add(info);
    }

    /// <summary>A click goes to the first link when the text has links, else to the blank handlers.</summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (mHrefInfos.Count > 0)
        {
            string value = mHrefInfos[0].name;
            if (mHrefClick != null) mHrefClick(value);
            OnWorldClick.Invoke(value);
            return;
        }
        if (mBlankClick != null) mBlankClick();
        OnBlankClick.Invoke();
    }

    /// <summary>Takes the links of the current text when it has changed.</summary>
    public void Update()
    {
        if (!TextDirty)
        {
            return;
        }
        TextDirty = false;
        mHrefInfos.Clear();
        mHrefInfos.AddRange(GetTextLinkData(text));
        if (TextPosSetCall != null)
        {
            TextPosSetCall(TextIndent);
        }
    }

    public void ShowGameObi()
    {
        UnShow = false;
        gameObject.SetActive(true);
    }

    public void DisableObj()
    {
        UnShow = true;
        gameObject.SetActive(false);
    }

    public void ActiveText()
    {
        TextDirty = true;
    }

    /// <summary>Width of a text at a font size, one em per character (no font is measured).</summary>
    public float TextPreferreWidth(int size, string content)
    {
        return string.IsNullOrEmpty(content) ? 0f : ClearLinkFormat(content).Length * size;
    }

    public float TextPreferreHeight(int size, string content)
    {
        return string.IsNullOrEmpty(content) ? 0f : size * (ClearLinkFormat(content).Split('\n').Length);
    }

    public void TestPreferreWidth()
    {
        Debug.Log("InlineText preferred width " + TextPreferreWidth(fontSize, text));
    }

    /// <summary>The width, kept between minWidth and maxWidth.</summary>
    public float TextPreferreWidthSuit(int size, float minWidth, float maxWidth, string content)
    {
        return Mathf.Clamp(TextPreferreWidth(size, content), minWidth, maxWidth);
    }

    /// <summary>The height of the text wrapped at maxWidth, at least minHeight.</summary>
    public float TextPreferreHeighSuit(int size, float minHeight, float maxWidth, string content)
    {
        float width = TextPreferreWidth(size, content);
        int lines = maxWidth > 0f ? Mathf.Max(1, Mathf.CeilToInt(width / maxWidth)) : 1;
        return Mathf.Max(minHeight, lines * size);
    }
}

public class InlineManager : MonoBehaviour
{
    public Dictionary<int, Dictionary<string, SpriteInforGroup>> _IndexSpriteInfo = new Dictionary<int, Dictionary<string, SpriteInforGroup>>();
    public HrefAsset _Herfs;

    readonly List<InlineText> mTexts = new List<InlineText>();
    readonly Dictionary<int, Dictionary<InlineText, List<SpriteTagInfo>>> mTextSprites = new Dictionary<int, Dictionary<InlineText, List<SpriteTagInfo>>>();

    public void AddTextInfo(InlineText text)
    {
        if (text != null && !mTexts.Contains(text))
        {
            mTexts.Add(text);
        }
    }

    public void RemoveTextInfo(InlineText text)
    {
        mTexts.Remove(text);
        foreach (Dictionary<InlineText, List<SpriteTagInfo>> byText in mTextSprites.Values)
        {
            byText.Remove(text);
        }
    }

    public void UpDateAllTextInfo()
    {
        foreach (InlineText text in mTexts)
        {
            text.TextDirty = true;
        }
    }

    /// <summary>Keeps the sprites a text draws from the set hashID.</summary>
    public void UpdateTextInfo(int hashID, InlineText text, List<SpriteTagInfo> infos)
    {
        Dictionary<InlineText, List<SpriteTagInfo>> byText;
        if (!mTextSprites.TryGetValue(hashID, out byText))
        {
            byText = new Dictionary<InlineText, List<SpriteTagInfo>>();
            mTextSprites[hashID] = byText;
        }
        if (infos == null || infos.Count == 0)
        {
            byText.Remove(text);
        }
        else
        {
            byText[text] = infos;
        }
    }

    /// <summary>The link kind with this tag, or null.</summary>
    public HrefInfor GetHerfInfoByTag(int hashID, string tagRange)
    {
        if (_Herfs == null)
        {
            return null;
        }
        foreach (HrefInfor info in _Herfs.listHrefInfor)
        {
            if (info.tag == tagRange)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>The text without link markup, cut to outputTextMaxSize characters.</summary>
    public string GetSimpleOutputText(int hashID, int outputTextMaxSize, string srcText)
    {
        string plain = InlineText.ClearLinkFormat(srcText) ?? string.Empty;
        if (outputTextMaxSize > 0 && plain.Length > outputTextMaxSize)
        {
            plain = plain.Substring(0, outputTextMaxSize);
        }
        return plain;
    }

    /// <summary>The emoji groups of a sprite set, or null when there is no such set.</summary>
    public List<SpriteInforGroup> GetSpritListByTag(int tag)
    {
        Dictionary<string, SpriteInforGroup> groups;
        if (!_IndexSpriteInfo.TryGetValue(tag, out groups))
        {
            return null;
        }
        return new List<SpriteInforGroup>(groups.Values);
    }

    /// <summary>An emoji as Lua takes it: its code, its tag and its frame names.</summary>
    public static ArrayList GetEmojiData(long code, SpriteInforGroup infor)
    {
        ArrayList data = new ArrayList();
        data.Add(code);
        if (infor != null)
        {
            data.Add(infor.tag);
            foreach (SpriteInfor sprite in infor.listSpriteInfor)
            {
                data.Add(sprite.name);
            }
        }
        return data;
    }

    public static ArrayList MakeEmojiData(long code, byte round, string key)
    {
        return MakeEmojiData(code, round, key, false);
    }

    /// <summary>An emoji entry as Lua takes it: code, round and key (key first when initFirst).</summary>
    public static ArrayList MakeEmojiData(long code, byte round, string key, bool initFirst)
    {
        ArrayList data = new ArrayList();
        if (initFirst)
        {
            data.Add(key);
        }
        data.Add(code);
        data.Add(round);
        if (!initFirst)
        {
            data.Add(key);
        }
        return data;
    }
}
