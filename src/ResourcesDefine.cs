/// <summary>
/// Where the game's assets live, relative to the resource root (Resources, or the asset bundles
/// under StreamingAssets / the persistent folder). The folders end with "/" so a name is appended
/// directly. The int values are ids: effect ids into the skill-effect table and sound ids into
/// the sound table.
/// </summary>
public static class ResourcesDefine
{
    #region folders
    /// <summary>
    /// Each folder here is joined to an asset name by plain concatenation, so a folder without its
    /// closing "/" would merge into the name that follows it.
    /// </summary>
    public const string mConfigPath = "Config/";
    public const string mScenePath = "Scene/";
    public const string mHUDPath = "UI/HUD/";
    public const string mUIItemPath = "UI/Item/";
    public const string mBuffIconPath = "UI/Icon/Buff/";
    public const string mUIEffectPath = "Effect/UI/";
    public const string mSkillEffectPath = "Effect/Skill/";
    public const string mCommonEffectPath = "Effect/Common/";
    /// <summary>
    /// Unlike the folders around it, this ends in a file-name prefix rather than a folder, so a
    /// suffix completes the name; mCSEffectPartner is this prefix followed by "Partner".
    /// </summary>
    public const string mCSEffect = "Effect/CS/E_CS_";
    public const string mCharacterRolePath = "Character/Role/";
    public const string mCharacterRoleArrowPath = "Character/RoleArrow/";
    public const string mCharacterNpcPath = "Character/Npc/";
    public const string mCharacterPartnerPath = "Character/Partner/";
    /// <summary>
    /// The single assets CircleShadow and SkillRange below sit in this folder, though their paths
    /// are written out in full rather than built from it.
    /// </summary>
    public const string mCharacterOtherPath = "Character/Other/";
    public const string mCharacterWeaponPath = "Character/Weapon/";
    public const string mCharacterBgPath = "Character/Bg/";
    public const string mCharacterLiveToolPath = "Character/LiveTool/";
    public const string mFashionColorPath = "Character/FashionColor/";
    public const string mAttachmentPath = "Character/Attachment/";
    public const string mSkillCameraAnimationPath = "Camera/SkillAnimation/";
    public const string mSkillSoundPath = "Sound/Skill/";
    public const string mUINewSoundPath = "Sound/UI/";
    /// <summary>
    /// mCutscene_Role is the general cutscene folder; the three after it each hold one named set of
    /// cutscenes.
    /// </summary>
    public const string mCutscene_Role = "Cutscene/Role/";
    public const string mCutscene_LunaFantasy = "Cutscene/LunaFantasy/";
    public const string mCutscene_RockHunter = "Cutscene/RockHunter/";
    public const string mCutscene_ShadowBlade = "Cutscene/ShadowBlade/";
    #endregion

    #region single assets
    public const string mCharacterLowConfCircleShadowPath = "Character/Other/CircleShadow";
    public const string mCharacterSkillRangePath = "Character/Other/SkillRange";
    /// <summary>
    /// No folder constant covers "Character/Material/", so this path stands on its own.
    /// </summary>
    public const string mCharacterMatEffectStone = "Character/Material/EffectStone";
    public const string mCollisionCubePath = "Common/CollisionCube";
    public const string mCollisionSpherePath = "Common/CollisionSphere";
    public const string mModelViewerCamera = "Common/ModelViewerCamera";
    public const string mCSEffectPartner = "Effect/CS/E_CS_Partner";
    /// <summary>
    /// These paths fall under mCommonEffectPath but are spelled out whole, so a change to that
    /// folder does not reach them.
    /// </summary>
    public const string mTargetEffect = "Effect/Common/E_Common_Target";
    public const string mAlertEffect = "Effect/Common/E_Common_Alert";
    public const string mGuideNpcEffect = "Effect/Common/E_Common_GuideNpc";
    public const string mWillLoopEffect = "Effect/Common/E_Common_WillLoop";
    public const string mConvoyLordFastRunEffect = "Effect/Common/E_Common_ConvoyFastRun";
    /// <summary>
    /// The four quick-run and quick-water effects are separate assets: feet, loop and start for
    /// running, and a start for water.
    /// </summary>
    public const string mQuickRunBandFeet = "Effect/Common/E_QuickRun_Feet";
    public const string mQuickRunLoop = "Effect/Common/E_QuickRun_Loop";
    public const string mQuickRunStart = "Effect/Common/E_QuickRun_Start";
    public const string mQuickWaterStart = "Effect/Common/E_QuickWater_Start";
    /// <summary>
    /// Idle and move effects each have a plain asset and a rain variant; the move effect also has
    /// one asset for each ground kind.
    /// </summary>
    public const string mIdleEffectPath = "Effect/Common/E_Idle";
    public const string mIdleEffectPathRain = "Effect/Common/E_Idle_Rain";
    public const string mMoveEffectPath = "Effect/Common/E_Move";
    public const string mMoveEffectCement = "Effect/Common/E_Move_Cement";
    public const string mMoveEffectGrass = "Effect/Common/E_Move_Grass";
    public const string mMoveEffectSand = "Effect/Common/E_Move_Sand";
    public const string mMoveEffectWater = "Effect/Common/E_Move_Water";
    public const string mMoveEffectRain = "Effect/Common/E_Move_Rain";
    /// <summary>
    /// A UI effect name, under mUIEffectPath.
    /// </summary>
    public const string mRoleInvisableEffect = "E_UI_Invisible";
    /// <summary>
    /// Model ids holding this mark use the archer role models (mCharacterRoleArrowPath).
    /// </summary>
    public const string mArrowFlag = "Arrow";
    #endregion

    #region effect ids (skill-effect table)
    /// <summary>
    /// The jump effects come in start and end pairs: 90001 and 90002 for water, 90003 and 90004 for
    /// rain. Their names end in Path, but they hold table ids, not asset paths.
    /// </summary>
    public const int mJumpStartEffectPathWater = 90001;
    public const int mJumpEndEffectPathWater = 90002;
    public const int mJumpStartEffectPathRain = 90003;
    public const int mJumpEndEffectPathRain = 90004;
    /// <summary>
    /// 90011 to 90017 run in sequence; 90015 and 90016 are the player versions of will effects.
    /// </summary>
    public const int mSecKillEffect = 90011;
    public const int mShieldEffect = 90012;
    public const int mTauntEffect = 90013;
    public const int mWillBreakEffect = 90014;
    public const int mWillBreakEffectPlayer = 90015;
    public const int mWillMaxEffectPlayer = 90016;
    public const int mWeaponHideEffect = 90017;
    #endregion

    #region sound ids (sound table)
    /// <summary>
    /// Sound ids use a separate range from the effect ids above, in the 9000s.
    /// </summary>
    public const int mWillSoundPath = 9001;
    /// <summary>
    /// Each ground kind has two move sound ids. The ground kinds step by 10 (9101, 9111, 9121,
    /// 9131), and the two ids of a kind differ by 1.
    /// </summary>
    public static readonly int[] mMoveSoundPathGround = { 9101, 9102 };
    public static readonly int[] mMoveSoundPathGrass = { 9111, 9112 };
    public static readonly int[] mMoveSoundPathSand = { 9121, 9122 };
    public static readonly int[] mMoveSoundPathWater = { 9131, 9132 };
    #endregion
}
