/*
 * Drives the overhead label for a guild-building NPC, showing a colored name, a guild name and an
 * optional title rendered either as text or as an image. InitHUD and UpdateHudName store the name
 * and rebuild the colored name string through ReBuildName, then UpdateTextColor copies name, guild
 * name and title into the Text children. UpdateTextColor does nothing while the owner unit or its
 * data object is missing. The title comes from the owner's "DisplayRoleTitle" property, and
 * SetTtiltData picks text or image by whether its PhotoPath is empty. Awake must run before the
 * other methods, since it resolves every child component.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;
using DG.Tweening;


/// <summary>
/// 公会建设npc的HUD，相比一般的NPC的HUD，有名称头衔和公会名称
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class HUDGuildWorldNpc : HUD
{
    //公会名称
    private Text mGuildNameTex;
    //头衔
    private Text mTitleText;
    //名称
    private Text mNameTex;

    /// <summary>
    /// Reused by ScaleIcon, which writes one uniform value into x, y and z.
    /// </summary>
    private Vector3 mIconScale = Vector3.one;

    private string mGuildName = string.Empty;
    private long mTitle;

    private GameObject mTitleObj;
    private UGUIImageLoader mTtilteImaLoder;
    private Image mTitleIma;
    private RectTransform mTitleTextRectTransform;

    protected override void Awake()
    {
        base.Awake();
        // Children are found by fixed paths under this HUD, so renaming a node in the prefab
        // breaks these lookups.
        mGuildNameTex = mTransform.Find("guildName").GetComponent<Text>();
        mTitleText = mTransform.Find("TitleObj/TitleText").GetComponent<Text>();
        mNameTex = mTransform.Find("name").GetComponent<Text>();
        mTitleObj = mTransform.Find("TitleObj").gameObject;
        mTtilteImaLoder = mTransform.Find("TitleObj/TitleImage").GetComponent<UGUIImageLoader>();
        mTitleIma = mTransform.Find("TitleObj/TitleImage").GetComponent<Image>();
        mTitleTextRectTransform = mTitleText.GetComponent<RectTransform>();
        hudType = HUDManager.HUDType.GUILDWORLDNPC;
    }

    public override void ShowNpcState(int arg)
    {
        base.ShowNpcState(arg);
    }

    public override void UpdateHudName(Transform owner, string sName)
    {
        // The comparison runs before an empty name becomes "unknown", so an empty name repeated
        // after "unknown" is stored still goes through the rebuild.
        if (mName == sName)
            return;

        if (string.IsNullOrEmpty(sName))
            sName = "unknown";
        mName = sName;

        // ReBuildName must run before UpdateTextColor, because the latter copies mConnectedStr
        // into the name label.
        ReBuildName();

        //更新人物名称颜色
        UpdateTextColor();
    }

    public override void UpdateHudTaskFlag(Transform owner, string taskFlag)
    {
        //静态公会NPC不需要该标识
    }

    public override void InitHUD(Transform owner, string guildName, long title, string name, HUDManager.HUDType type)
    {
        // The base call runs first, then the local fields are set and the labels are refreshed
        // from them.
        base.InitHUD(owner, guildName, title, name, type);
        mGuildName = guildName;
        mTitle = title;
        mName = name;
        ReBuildName();
        UpdateTextColor();
    }


    void ReBuildName()
    {
        // Wraps the name in a fixed light-blue rich-text tag, so "Smith" becomes
        // "<color=#4dd2ff>Smith</color>".
        mConnectedStr = GameTools.StringBuilder("<color=#4dd2ff>", mName, "</color>");
    }

    void UpdateTextColor()
    {
        // Without owner data the labels keep whatever text they already had.
        if (ownerUnit == null || ownerUnit.DataObject == null)
            return;

        mNameTex.text = mConnectedStr;
        mGuildNameTex.text = mGuildName;

        //更新称号
        if (ownerUnit != null && ownerUnit.DataObject != null)
        {
            // A null result means the owner has no displayable title.
            TitleItem titleData = AchievementData.GetTitleItem(ownerUnit.DataObject.QueryPropInt64("DisplayRoleTitle"));
            if (titleData != null)
            {
                SetTtiltData(titleData);
            }
            else
            {
                //无称号时隐藏称号框
                mTitleObj.gameObject.SetActive(false);
                mTitleText.text = string.Empty;
            }
        }
        else
        {
            mTitleText.text = string.Empty;
            mGuildName = string.Empty;
        }
    }

    void SetTtiltData(TitleItem titleData)
    {
        mTitleObj.gameObject.SetActive(true);
        if (string.IsNullOrEmpty(titleData.PhotoPath)) //文字类型
        {
            mTtilteImaLoder.gameObject.SetActive(false);
            mTitleText.gameObject.SetActive(true);
            string title = string.Empty;
            if (titleData.Subtype == 1)
            {
                //师徒
                string mstudentName = ownerUnit.DataObject.QueryPropString("StudentName");
                // StudentName is a comma-separated list and HaveStudents picks a 1-based entry, so
                // "A,B,C" with HaveStudents 2 passes "B" to the format string.
                string[] mstudent = mstudentName.Split(new char[] { ',' });
                title = string.Format(TextData.GetCharacterText(titleData.Name), mstudent[titleData.HaveStudents - 1]);
            }
            else if (titleData.Subtype == 2)
            {
                //师徒
                string teacherName = ownerUnit.DataObject.QueryPropString("TeacherName");
                title = string.Format(TextData.GetCharacterText(titleData.Name), teacherName);
            }
            else if (titleData.Subtype == 3)
            {
                //公会
                string guildName = ownerUnit.DataObject.QueryPropString("GuildName");
                // With no guild name the title stays empty but is still bracketed and shown.
                if (!string.IsNullOrEmpty(guildName))
                    title = string.Format(TextData.GetCharacterText(titleData.Name), guildName);
            }
            else if (titleData.Subtype == 4)
            {
                //情侣
                if (UnitObjectManager.Instance.mRoleObject != null)
                {
                    string otherName = ownerUnit.DataObject.QueryPropString("MarriagePalyerName");
                    title = string.Format(TextData.GetCharacterText(titleData.Name), otherName);
                }
            }
            else if (titleData.Subtype == 5)
            {
                //战友
                int comradeTeamMemberCount = ownerUnit.DataObject.QueryPropInt("ComradeTeamMemberCount");                // 战队成员个数
                string comradeTitle = ownerUnit.DataObject.QueryPropString("ComradeTitle");                                // 战友称号
                // The stored color is offset by one before it is used as a Title_color_ key.
                int comradeTitleColor = ownerUnit.DataObject.QueryPropInt("ComradeTitleColor") + 1;                        // 战友称号颜色

                // The pieces are joined without separators, and the third piece is replaced by the
                // team-size text. For example, "Iron,Wolf,x" with a member count of 3 gives "Iron"
                // + "Wolf" + the TeammateTitle3 text.
                string[] temp = comradeTitle.Split(new char[] { ',' });
                string tempString = TextData.GetText("TeammateTitle" + comradeTeamMemberCount);

                string title_j = string.Empty;
                for (int i = 0; i < temp.Length; i++)
                {
                    if (i == 2)
                        temp[i] = tempString;

                    title_j += temp[i];
                }

                title = title_j;

                // This is written onto titleData so that the color lookup below uses the combatant
                // color.
                titleData.Color = comradeTitleColor;
            }
            else
            {
                title = TextData.GetCharacterText(titleData.Name);
            }

            string colorString = TextData.GetText("Title_color_" + titleData.Color);

            title = GameTools.StringBuilder("【 ", title, " 】");

            // The format text receives the color string and the title, already wrapped in 【 】.
            mTitleText.text = string.Format(TextData.GetCSharpText("UI_Title_007"), colorString, title);
        }
        else//图片类型
        {
            mTtilteImaLoder.gameObject.SetActive(true);
            mTitleText.gameObject.SetActive(false);
            mTtilteImaLoder.SetImagePath(titleData.PhotoPath, null);
            // Resizes the Image to the native size of its sprite.
            mTitleIma.SetNativeSize();
        }
    }

    public override void Release()
    {
        base.Release();

        // Clearing mName makes the next UpdateHudName call pass its same-name check after the HUD
        // is reused.
        mShow = true;
        mName = string.Empty;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void ShowChildrenStatus(bool val)
    {
        base.ShowChildrenStatus(val);
        //子类处理对子节点的操作
        mGuildNameTex.gameObject.SetActive(val);
        mNameTex.gameObject.SetActive(val);
        mTitleObj.gameObject.SetActive(val);

        // Content is refreshed on show, because it may have changed while the HUD was hidden.
        if (val)
            UpdateTextColor();
    }

    public override void ShowFuncIconStatus(bool val)
    {
        base.ShowFuncIconStatus(val);
    }

    protected override void LateUpdate()
    {
        base.LateUpdate();
    }

    void ScaleIcon(Transform tf)
    {
        if (CameraManager.Instance != null && CameraManager.Instance.mCurrentCamerTransform != null)
        {
            float distance = Vector3.Distance(mOwner.position, CameraManager.Instance.mCurrentCamerTransform.position);
            // The scale follows camera distance. With funcIconDistance 10, a distance of 5 gives
            // 0.5 - 0.1 = 0.4 and a scale of 0.6. A distance of 0 gives 1.1, clamped to 1, and a
            // distance of 20 clamps to 0.5.
            float scalar = distance / funcIconDistance;
            //当距离小于0.1时，重新计算，否则UI会检视不出来，导致刚好缩小到0.5的尴尬问题，现象是在玩家锁敌显示图标时候，缩小变动很明显
            scalar -= 0.1f;
            scalar = Mathf.Clamp(1 - scalar, 0.5f, 1);
            mIconScale.x = mIconScale.y = mIconScale.z = scalar;
            tf.localScale = mIconScale;
        }
        else
        {
            // With no current camera, the icon falls back to full size.
            tf.localScale = Vector3.one;
        }
    }
}
