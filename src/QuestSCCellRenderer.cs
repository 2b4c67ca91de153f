/*
 * A quest cell that finds its Title, Image and Condition children in Initialize without calling
 * the base. UpdateData writes the data's name into the title and sets the height so the cell ends
 * at the bottom of the condition text. A click hides the icon and then asks the owner to select
 * this cell.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class QuestSCCellRenderer : CustomCellRenderer
{
    private Text mTitle;
    private Image mIcon;
    private List<Text> mConditions = new List<Text>();
    [Hotfix]
    protected override void Initialize()
    {
        mRect = this.GetComponent<RectTransform>();
        mTitle = mRect.Find("Title").GetComponent<Text>();
        mIcon = mRect.Find("Image").GetComponent<Image>();
        // Only one Condition text is collected, so ComputeHeight reads index 0.
        mConditions.Add(mRect.Find("Condition").GetComponent<Text>());
    }

    [Hotfix]
    protected override void OnClickItem()
    {
        if (mIcon.gameObject.activeSelf)
        {
            mIcon.gameObject.SetActive(false);
        }
        Owner.SelectItem(this);
    }

    [Hotfix]
    public void UpdateData()
    {
        if (this.Data != null)
        {
            this.mTitle.text = this.Data.Name;
        }
        this.mRect.sizeDelta = new Vector2(this.mRect.sizeDelta.x, ComputeHeight());
    }

    [Hotfix]
    public float Width()
    {
        return this.mRect.sizeDelta.x;
    }

    [Hotfix]
    public float Height()
    {
        return this.mRect.sizeDelta.y;
    }

    [Hotfix]
    private float ComputeHeight()
    {
        float height = 0;
        // Height is the absolute anchored y plus the preferred height, e.g. y -40 and preferred
        // height 60 give 100.
        height = Mathf.Abs(mConditions[0].rectTransform.anchoredPosition.y) + mConditions[0].preferredHeight;
        return height;
    }
}
