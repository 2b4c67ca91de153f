/*
 * Holds the per-instance state of the joystick panel view as fields. These cover the movement
 * stick, the attack button and thirteen skill buttons, and the images, texts and effect objects
 * around them. They also cover cooldown, buff and skill-level lookups, stamina costs, and a fixed
 * table that pairs summon skill ids with jade skill ids. The class is partial, implements IView,
 * and carries XLua attributes that set how Lua calls into it and how it can be hotfixed. That id
 * table is built for each instance by collection-initializer Add calls, so its keys must stay
 * distinct or constructing the panel throws.
 */
using static ClientConstDefine;
using SysUtils;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using XLua;
using UnityEngine.UI;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public partial class JoyStickPanel : IView
{

    /// <summary>
    /// Every ETCButton, Image, Text and GameObject reference in this class has no initializer, so
    /// each one reads null until something assigns it.
    /// </summary>
    private ETCJoystick mJoystick;
    private ETCButton mAttack;
    private ETCButton mSkill1;
    private ETCButton mSkill2;
    private ETCButton mSkill3;
    private ETCButton mSkill4;
    private ETCButton mSkill5;
    private ETCButton mSkill6;
    private ETCButton mSkill7;
    private ETCButton mSkill8;
    private ETCButton mSkill9;
    private ETCButton mSkill10;
    private ETCButton mSkill11;
    private ETCButton mSkill12;
    private ETCButton mSkill13;

    private GameObject mResetCameraBtn;

    private Image mJump;

    private ETCButton mThrowBtn;
    private ETCButton mTakeOff;
    private Transform mTTakeOff;       //下车的按钮
    private Image mFastRunTrigger;
    private RectTransform mFastRunRect;    //飞行按钮上的方向旋转组件
    private GameObject mFastEffectGo;
    private GameObject mJoyStickEffectGo;        //点击摇杆之后的后边圈圈

    private Image mSkillResume;

    private Image mHigh1; //技能光圈
    private Image mHigh2;
    private Image mHigh3;
    private Image mHigh4;

    private Image mAdd1;
    private Image mAdd2;

    private Image mCountDi1;
    private Image mCountDi2;
    private Text mCount1;
    private Text mCount2;
    private Image mPress1;
    private Image mPress2;
    private Image mSkill7Add;
    private Image mSkill8Add;

    private GameObject mParSkillEffect;
    private GameObject mSkillObj9;
    private GameObject mSkillObj10;

    /// <summary>
    /// Like every collection here except mMutiSkillId, mBanList has no initializer and stays null
    /// until assigned; only mMutiSkillId is created together with the object.
    /// </summary>
    private List<Transform> mBanList;
    //封印格式

    public long mFormatSkillId1;
    public long mFormatSkillId2;
    private GameObject mAttackPanel;
    /// <summary>
    /// mCDs is keyed by int while mCDDic is keyed by long, so the two maps cannot share keys
    /// without converting them.
    /// </summary>
    private Dictionary<int, RectTransform> mCDs;
    private Dictionary<long, CDAdepter> mCDDic;
    private GameObject mCDObj;
    private RectTransform mCDCache;
    private List<Image> mLocks;
    private List<ETCButton> mIcons;
    private List<Transform> mEnergys;
    private List<Image> mBlanks;
    public Dictionary<int, long> mSkillIds;
    public List<long> mAutoFightSkillIds;
    private ETCTouchPad mPad;
    private bool mPadMove = false;
    private List<SmallFightSkillData> mSmallFightSkills;
    private List<Text> mSmallFightSkillsNum;
    private List<Transform> mSmallFightSkillNumT;
    private Vector2 oldPosition1;
    private Vector2 oldPosition2;
    public float distance = 0f;
    /// <summary>
    /// mCanControl starts true, while every other bool flag in the class starts false.
    /// </summary>
    private bool mCanControl = true;
    private bool mOnJoyStickMove = false;
    private bool mOnKeyPress = false;
    private Image mAttackBg;
    private Image mJoyStickImage;
    private Image mJoyStickBg;
    private bool isNoRollBtn;
    private Transform mMoveDirect;
    private Image mExpProgress;
    private bool mIsMoving = false;
    private bool mIsChangeRole = false;
    /// <summary>
    /// These three defaults are 0.5, 1.5 and 5. They are instance fields, so each panel starts from
    /// these values and can change its own copies.
    /// </summary>
    private float mAllSkillCD = 0.5f;
    private float mAllSkillCDTrick = 1.5f;
    private float mAllSkillCDSkill = 5f;
    private UGUIImageLoader mSmallSkill;
    private UGUIImageLoader mBigSkill1;
    private UGUIImageLoader mBigSkill2;
    private Transform mDBM;

    private Dictionary<int, GameObject> mCdList;
    private List<UGUIImageLoader> mRoleBuffArr;
    private List<UGUITweenFill> mRoleBuffCDArr;
    private List<Text> mRoleBuffLayerArr;
    private RectTransform mBuffDesc;
    private UGUITweenColor mBloodImage;
    private UGUITweenColor mBloodDeadImage;

    //掉帧专用
    private CanvasGroup mCanvasGroup;

    //主角经验
    private RectTransform mExpRect;
    private Text mExpText;

    private RectTransform mSkillJoy;

    private Vector3 mLastPos;

    private ViewItem mRedItemData;
    private ViewItem mBlueItemData;

    //大招相关
    private Image mAngerImg; //大招遮罩
    private Image mAngerImgBg;
    private UGUIImageLoader mAngerIcon;
    private bool mAngerLock;
    private bool mAngerEquip;

    //拉车
    private Image mTrick; //拉车
    private Image mTrickBG;
    /// <summary>
    /// It starts at -1, which is below zero, so it matches no list index and no non-negative key
    /// until a real value is stored.
    /// </summary>
    private int mSelectSkill = -1;

    /// <summary>
    /// It starts at float.MinValue, which is lower than any real time value, so the gap from any
    /// current time is as large as a float allows.
    /// </summary>
    private float mLastFormatSkillTime = float.MinValue;   //上次封印操作的时间
    private float mResumeTime = 10f;     //恢复体力的时间
    //额外体力消耗
    private int StaminaJump = 20;     //被浮空
    private int StaminaJumpTwo = 30;   //浮空后
    private int StaminaFightJump = 20;      //PK被浮空
    private int StaminaFightJumpTwo = 30;   //PK浮空后
    /// <summary>
    /// Neither applied cost has an initializer, so both read 0 until assigned. The four base costs
    /// above pair up as 20 for the first case and 30 for the second, with equal values for the
    /// normal and the PK case.
    /// </summary>
    private int applyStaminaJump;      //被浮空对应的体力消耗
    private int applyStaminaJumpTwo;   //浮空后的体力消耗

    private Canvas thumpCanvas;

    private GameObject mJoyStickEff;    //摇杆默认UI效果
    private GameObject mJoyStickEff2;   //摇杆高亮UI效果
    private bool mIsMedRemove = false;  //药品是否已经清除

    #region 合击召唤技能相关

    //技能摇杆
    private ETCJoystick mSkillStickJoy;
    private ETCButton mSkillStickCancel;
    #endregion

    //计时器
    private float mJumpExecuteInterval = 2.0f;
    /// <summary>
    /// These anchored positions default to Vector2.zero, so reading one before it is stored gives
    /// the anchor origin rather than a recorded position.
    /// </summary>
    private Vector2 mSkill7AnchoredPos;
    private Vector2 mSkill8AnchoredPos;
    private Vector2 mSkill1AnchoredPos;
    private Vector2 mSkill2AnchoredPos;
    private Vector2 mSkill3AnchoredPos;
    //位置

    //副本
    private SceneMode mode;
    private long mSpecialSkillId;
    private Dictionary<long, int> mSkillLevels;
    private Text mSkill6NumTxt;
    private int mSkill6Num;
    private GameObject mSkill11Effect1;
    private GameObject mSkill11Effect2;
    private Transform mTSkill6;
    private Transform mTSkill7;
    private Transform mTSkill8;
    private Transform mTSkill9;
    private Transform mTSkill10;
    private Transform mTSkill11;
    private Transform mTSkill12;
    private Transform mTSkill13;
    private Transform mTSkillResum;
    private Transform mTAttack;
    private Transform mTBigSkill;
    private Transform mTSkill5CD;

    private bool mSkill6CDEffectPlaying;
    private float mAtkUpIndex = 0;
    private float mLastTrickTime;
    private bool mAutoFightAttack;
    private bool mIsCancelSkill = false;            //是否取消选中技能发放对话
    /// <summary>
    /// Like mLastFormatSkillTime, this starts at float.MinValue, below any real time value.
    /// </summary>
    private float mLastPartnerSkillTime = float.MinValue;
    #region UI特效

    //UI特效
    private string mAttackUIEffect;
    private string mSkill1UIEffect;
    private string mSkill2UIEffect;
    private string mSkill3UIEffect;
    private string mSkill4UIEffect;
    private string mSkill5UIEffect;
    private string mSkill6UIEffect;
    private string mResetCameraEffect;
    private string mSkill11UIEffect;
    private string mSkill12UIEffect;
    private string mSkill13UIEffect;
    private string mSkillResumeUIEffect;
    private string mJumpUIEffect;
    private string mFastRunEffect1;
    private string mFastRunEffect2;
    private string mUI_ZJM_NuqiOn;
    private string mUI_ZJM_NuqiOn_loop;
    private string UI_ZJM_timecd_shanbi;
    /// <summary>
    /// This map has no initializer and is null until assigned, like the other dictionaries apart
    /// from mMutiSkillId.
    /// </summary>
    private Dictionary<long, GameObject> mSkillUIEffectDic;

    private string mUIdefalutClickEffect;
    /// <summary>
    /// Both load flags start false and stay false until set, one flag for each of the two tracked
    /// loads.
    /// </summary>
    private bool mLoad1Complete;
    private bool mLoad2Complete;


    #endregion

    //合击怜玉和姬关玉
    //key->召唤技能id　value->玉技能id


    private Dictionary<long, long> mMutiSkillId = new Dictionary<long, long>()
    {
        {201604000501001,201604000501012},
        {201604000501011,201604000501012},

        {201604000501003,201604000501015},
        {201604000501013,201604000501015},
        {201604000501016,201604000501015},
        {201604000501017,201604000501015},

        {201604000501005,201604000501014},
        {201604000501014,201604000501014},
        {201604000501006,201604000501014},

        {201604000501002,201604000501016},
        {201604000501012,201604000501016},
        {201604000501004,201604000501016},
        {201604000501015,201604000501016},
    };
    private ObjID mMutiIdent;
}
