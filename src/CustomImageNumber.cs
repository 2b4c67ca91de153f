using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// Shows a number as a row of digit images, in one of several styles (sets of ten digit sprites).
/// One child Image per digit, made from the first child as needed; extra children are hidden.
/// </summary>
[LuaCallCSharp]
public class CustomImageNumber : MonoBehaviour
{
    [Serializable]
    public class ImageNumstruct
    {
        // The sprites of the digits 0 to 9.
        public Sprite[] numbers = new Sprite[10];
    }

    public List<ImageNumstruct> styles = new List<ImageNumstruct>();

    private int mStyleIndex;
    private int mNumber;

    public int StyleIndex
    {
        get { return mStyleIndex; }
        set
        {
            mStyleIndex = value;
            SetNumber(mNumber);
        }
    }

    public void SetNumber(int number)
    {
        mNumber = number;
        string digits = Math.Abs((long)number).ToString();
        ImageNumstruct style = mStyleIndex >= 0 && mStyleIndex < styles.Count ? styles[mStyleIndex] : null;
        if (transform.childCount == 0)
        {
            GameObject first = new GameObject("0", typeof(RectTransform));
            first.AddComponent<Image>();
            first.transform.SetParent(transform, false);
        }
        while (transform.childCount < digits.Length)
        {
            GameObject copy = Instantiate(transform.GetChild(0).gameObject, transform, false);
            copy.name = transform.childCount.ToString();
        }
        for (int i = 0; i < transform.childCount; i++)
        {
            GameObject child = transform.GetChild(i).gameObject;
            bool show = i < digits.Length;
            if (child.activeSelf != show)
                child.SetActive(show);
            if (!show)
                continue;
            Image image = child.GetComponent<Image>();
            if (image != null && style != null && style.numbers != null && style.numbers.Length == 10)
                image.sprite = style.numbers[digits[i] - '0'];
        }
    }
}
