using System;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// The initer's entries whose wrappers are not in the build yet, because the classes they wrap are
    /// not. This part builds once they all do; until then those types are reached through reflection.
    /// </summary>
    public partial class XLua_Gen_Initer_Register__
    {
        static partial void __RegisterNotBuilt(LuaEnv luaenv, ObjectTranslator translator)
        {
            translator.DelayWrapLoader(typeof(IAttachment), IAttachmentWrap.__Register);
            translator.DelayWrapLoader(typeof(CGEffect), CGEffectWrap.__Register);
            translator.DelayWrapLoader(typeof(GuildData), GuildDataWrap.__Register);
            translator.DelayWrapLoader(typeof(NewActivityStarItem), NewActivityStarItemWrap.__Register);
            translator.DelayWrapLoader(typeof(NinjaDelegaAwardItem), NinjaDelegaAwardItemWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillData), SkillDataWrap.__Register);
            translator.DelayWrapLoader(typeof(NinjaDelegaDataItem), NinjaDelegaDataItemWrap.__Register);
            translator.DelayWrapLoader(typeof(ItemPickUpManager), ItemPickUpManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(EmptyController), EmptyControllerWrap.__Register);
            translator.DelayWrapLoader(typeof(HurtController), HurtControllerWrap.__Register);
            translator.DelayWrapLoader(typeof(IdleController), IdleControllerWrap.__Register);
            translator.DelayWrapLoader(typeof(RunController), RunControllerWrap.__Register);
            translator.DelayWrapLoader(typeof(BuffInvincible), BuffInvincibleWrap.__Register);
            translator.DelayWrapLoader(typeof(BuffNineChakra), BuffNineChakraWrap.__Register);
            translator.DelayWrapLoader(typeof(BuffRoleInvisible), BuffRoleInvisibleWrap.__Register);
            translator.DelayWrapLoader(typeof(BuffShield), BuffShieldWrap.__Register);
            translator.DelayWrapLoader(typeof(BuffSpeedAdd), BuffSpeedAddWrap.__Register);
            translator.DelayWrapLoader(typeof(BuffSpeedDel), BuffSpeedDelWrap.__Register);
            translator.DelayWrapLoader(typeof(BuffStone), BuffStoneWrap.__Register);
            translator.DelayWrapLoader(typeof(BuffYOffset), BuffYOffsetWrap.__Register);
            translator.DelayWrapLoader(typeof(AutoFightComponent), AutoFightComponentWrap.__Register);
            translator.DelayWrapLoader(typeof(MoveComponent), MoveComponentWrap.__Register);
            translator.DelayWrapLoader(typeof(LineEffect1), LineEffect1Wrap.__Register);
            translator.DelayWrapLoader(typeof(LineEffect2), LineEffect2Wrap.__Register);
            translator.DelayWrapLoader(typeof(ISkillEffect), ISkillEffectWrap.__Register);
            translator.DelayWrapLoader(typeof(Mingren_Skill2_Step_3), Mingren_Skill2_Step_3Wrap.__Register);
            translator.DelayWrapLoader(typeof(Mingren_Skill2_Step_4), Mingren_Skill2_Step_4Wrap.__Register);
            translator.DelayWrapLoader(typeof(Mingren_Spiralpill_Step_1), Mingren_Spiralpill_Step_1Wrap.__Register);
            translator.DelayWrapLoader(typeof(Mingren_Spiralpill_Step_2), Mingren_Spiralpill_Step_2Wrap.__Register);
            translator.DelayWrapLoader(typeof(Mingren_Stunt_Step_2), Mingren_Stunt_Step_2Wrap.__Register);
            translator.DelayWrapLoader(typeof(Mingren_Swordhand_Step_1), Mingren_Swordhand_Step_1Wrap.__Register);
            translator.DelayWrapLoader(typeof(Mingren_Swordhand_Step_2), Mingren_Swordhand_Step_2Wrap.__Register);
            translator.DelayWrapLoader(typeof(LocalUnitObject), LocalUnitObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(TrajactoryNpcObject), TrajactoryNpcObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(TrapNpcObject), TrapNpcObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(HUD), HUDWrap.__Register);
            translator.DelayWrapLoader(typeof(HUDImageNumber), HUDImageNumberWrap.__Register);
            translator.DelayWrapLoader(typeof(HUDRole), HUDRoleWrap.__Register);
            translator.DelayWrapLoader(typeof(LookAtCamera), LookAtCameraWrap.__Register);
            translator.DelayWrapLoader(typeof(HUDManager), HUDManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(HUDSort), HUDSortWrap.__Register);
            translator.DelayWrapLoader(typeof(GameSceneManager), GameSceneManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(LoadingManager), LoadingManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(LoginSceneManager), LoginSceneManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(MoviePlayerManager), MoviePlayerManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(MovieFullScreenMovieControlMode), MovieFullScreenMovieControlModeWrap.__Register);
            translator.DelayWrapLoader(typeof(PlayerBehaviourManager), PlayerBehaviourManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(PlayerPrefsManager), PlayerPrefsManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(ResourcesUpdater), ResourcesUpdaterWrap.__Register);
            translator.DelayWrapLoader(typeof(StoryPlayManager), StoryPlayManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(TaskNpcManager), TaskNpcManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(UnitObjectManager), UnitObjectManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(ViewItem), ViewItemWrap.__Register);
            translator.DelayWrapLoader(typeof(ViewPortData), ViewPortDataWrap.__Register);
            translator.DelayWrapLoader(typeof(VisualObject), VisualObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(VisualObjectManager), VisualObjectManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(System.Collections.Generic.Dictionary<int, ViewItem>), SystemCollectionsGenericDictionary_2_SystemInt32ViewItem_Wrap.__Register);
            translator.DelayWrapLoader(typeof(ViewSystem), ViewSystemWrap.__Register);
            translator.DelayWrapLoader(typeof(AdventureManualNinjaLevelItem), AdventureManualNinjaLevelItemWrap.__Register);
            translator.DelayWrapLoader(typeof(EquipmentBaptize), EquipmentBaptizeWrap.__Register);
            translator.DelayWrapLoader(typeof(LinkItem), LinkItemWrap.__Register);
            translator.DelayWrapLoader(typeof(MagatamaItem), MagatamaItemWrap.__Register);
            translator.DelayWrapLoader(typeof(QuestCriteriaItem), QuestCriteriaItemWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillRoleLibraryItem), SkillRoleLibraryItemWrap.__Register);
            translator.DelayWrapLoader(typeof(TowerQuestionHelpData), TowerQuestionHelpDataWrap.__Register);
            translator.DelayWrapLoader(typeof(ClientConstDefine), ClientConstDefineWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillRangeInfo), SkillRangeInfoWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillSoundInfo), SkillSoundInfoWrap.__Register);
            translator.DelayWrapLoader(typeof(FindPathFlag), FindPathFlagWrap.__Register);
            translator.DelayWrapLoader(typeof(PointWalkableData), PointWalkableDataWrap.__Register);
            translator.DelayWrapLoader(typeof(GUIPopEnum), GUIPopEnumWrap.__Register);
            translator.DelayWrapLoader(typeof(IUnitObject), IUnitObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(HUDAnimType), HUDAnimTypeWrap.__Register);
            translator.DelayWrapLoader(typeof(CameraRotateMode), CameraRotateModeWrap.__Register);
            translator.DelayWrapLoader(typeof(QFileUtils), QFileUtilsWrap.__Register);
            translator.DelayWrapLoader(typeof(InlineManager), InlineManagerWrap.__Register);
        }
    }
}
