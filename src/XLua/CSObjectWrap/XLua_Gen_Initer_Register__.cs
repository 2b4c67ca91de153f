/*
 * Registers one callback with xLua that tells a Lua environment's translator how C# types and
 * interfaces reach Lua. The static constructor passes a lambda to LuaEnv.AddIniter, and that
 * lambda is what makes every registration, once it is called with a Lua environment and its
 * translator. Most lines call DelayWrapLoader, which pairs a System.Type with the static
 * __Register method of its wrap class so Lua can reach that type's members. The last group calls
 * AddInterfaceBridgeCreator, which pairs an interface with a __Create factory so the translator
 * can build a C# object that implements it on top of Lua code. The class keeps no state of its
 * own, and every entry lands in the translator handed to the lambda.
 */
using System;
using System.Collections.Generic;
using XLua;
using System.Reflection;

namespace XLua.CSObjectWrap
{    
    public partial class XLua_Gen_Initer_Register__
    {
        
        
		/// <summary>
		/// A C# static constructor runs at most once, before the class is first used. So the lambda
		/// below is passed to AddIniter a single time, however often this class is touched
		/// afterwards. Until something touches XLua_Gen_Initer_Register__, nothing in this file has
		/// run.
		/// </summary>
		static XLua_Gen_Initer_Register__()
        {
            
            // The lambda body does not run here. AddIniter receives it as a delegate and supplies
            // luaenv and translator when it calls it later. The body never reads luaenv. Every
            // call goes to translator, so the registrations end up in whatever translator is
            // passed in, and none are kept in this class.
            LuaEnv.AddIniter((luaenv, translator) => {
                
                // DelayWrapLoader only records the loader for the type. The wrap's __Register is
                // not run until Lua first touches the type, so startup cost does not grow with the
                // length of this list.
                // The key is the System.Type itself, not a name. Each typeof here must be the
                // exact type that its wrap class was built for, or Lua will reach the type through
                // a mismatched member table.
                translator.DelayWrapLoader(typeof(BrilaNo.ErrCode), BrilaNoErrCodeWrap.__Register);
                // The compiler checks both arguments on every line. typeof needs the type to
                // exist, and __Register must be a static method that DelayWrapLoader accepts.
                // Renaming or deleting a listed type, or its wrap class, therefore breaks the
                // build of this file rather than failing later, when Lua first reaches the type.
                translator.DelayWrapLoader(typeof(BrilaNo.GameRecord), BrilaNoGameRecordWrap.__Register);
                translator.DelayWrapLoader(typeof(BrilaNo.GameRule), BrilaNoGameRuleWrap.__Register);
                translator.DelayWrapLoader(typeof(BrilaNo.GameScene), BrilaNoGameSceneWrap.__Register);
                // These lines are independent of each other. If one wrap's __Register throws on
                // the first Lua access to its type, the entries recorded by the other lines are
                // already in the translator, because this lambda only records loaders and calls
                // none of them.
                translator.DelayWrapLoader(typeof(BrilaNo.GameView), BrilaNoGameViewWrap.__Register);
                translator.DelayWrapLoader(typeof(BrilaNo.GameViewObj), BrilaNoGameViewObjWrap.__Register);
                translator.DelayWrapLoader(typeof(BrilaNo.GameReceiver), BrilaNoGameReceiverWrap.__Register);
                // ViewSystem is written without a namespace, so typeof resolves it through the
                // usings and the enclosing namespaces. It shows the naming rule used on every
                // line: take the type's dotted name, drop the dots and append Wrap. So
                // BrilaNo.GameView becomes BrilaNoGameViewWrap, and ViewSystem becomes
                // ViewSystemWrap.
                translator.DelayWrapLoader(typeof(ViewSystem), ViewSystemWrap.__Register);
                // An interface takes a member wrap here just as a class does. Through it, Lua can
                // call IGameView's members on a C# object it was given as that interface. This
                // differs from the bridge creators at the end, which work the other way and let
                // Lua code stand behind an interface that C# calls.
                translator.DelayWrapLoader(typeof(BrilaNo.Interface.IGameView), BrilaNoInterfaceIGameViewWrap.__Register);
                translator.DelayWrapLoader(typeof(BrilaNo.Interface.IGameViewObj), BrilaNoInterfaceIGameViewObjWrap.__Register);
                translator.DelayWrapLoader(typeof(SysUtils.ObjID), SysUtilsObjIDWrap.__Register);
                translator.DelayWrapLoader(typeof(SysUtils.VarType), SysUtilsVarTypeWrap.__Register);
                // Every dotted part of the name goes into the wrap name: SysUtils.VarList.VarData
                // maps to SysUtilsVarListVarDataWrap. This line registers VarData only.
                // Registering it does not bring in a wrap for any other type named along its path.
                translator.DelayWrapLoader(typeof(SysUtils.VarList.VarData), SysUtilsVarListVarDataWrap.__Register);
                translator.DelayWrapLoader(typeof(IAttachment), IAttachmentWrap.__Register);
                translator.DelayWrapLoader(typeof(AttachmentType), AttachmentTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(CGEffect), CGEffectWrap.__Register);
                translator.DelayWrapLoader(typeof(CGMultipleRoleDataManager), CGMultipleRoleDataManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(AdventureManualNinjaLevelItem), AdventureManualNinjaLevelItemWrap.__Register);
                translator.DelayWrapLoader(typeof(CgCondition), CgConditionWrap.__Register);
                translator.DelayWrapLoader(typeof(AuctionEquipRandomPropInfo), AuctionEquipRandomPropInfoWrap.__Register);
                translator.DelayWrapLoader(typeof(TalkFontKey), TalkFontKeyWrap.__Register);
                // The position of a line in this list sets no priority. Lookup goes by the Type
                // key, so moving a line changes nothing Lua sees, as long as the type still
                // appears once.
                translator.DelayWrapLoader(typeof(CameraParams), CameraParamsWrap.__Register);
                translator.DelayWrapLoader(typeof(CraftGuideData), CraftGuideDataWrap.__Register);
                translator.DelayWrapLoader(typeof(CraftGuideInfo), CraftGuideInfoWrap.__Register);
                translator.DelayWrapLoader(typeof(EndureWorldMap), EndureWorldMapWrap.__Register);
                translator.DelayWrapLoader(typeof(EndureWorldDefencesMapItem), EndureWorldDefencesMapItemWrap.__Register);
                translator.DelayWrapLoader(typeof(CostMaterial), CostMaterialWrap.__Register);
                translator.DelayWrapLoader(typeof(PropRange), PropRangeWrap.__Register);
                translator.DelayWrapLoader(typeof(EquipmentBaptize), EquipmentBaptizeWrap.__Register);
                translator.DelayWrapLoader(typeof(EquipType), EquipTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(DefaultTalkItem), DefaultTalkItemWrap.__Register);
                translator.DelayWrapLoader(typeof(NpcFunctionItem), NpcFunctionItemWrap.__Register);
                translator.DelayWrapLoader(typeof(GameQuestionDynamic), GameQuestionDynamicWrap.__Register);
                translator.DelayWrapLoader(typeof(GameQuestionDynamicItem), GameQuestionDynamicItemWrap.__Register);
                translator.DelayWrapLoader(typeof(GoldDropPackData), GoldDropPackDataWrap.__Register);
                translator.DelayWrapLoader(typeof(GoldDropPackItem), GoldDropPackItemWrap.__Register);
                translator.DelayWrapLoader(typeof(GuideData), GuideDataWrap.__Register);
                translator.DelayWrapLoader(typeof(GuildData), GuildDataWrap.__Register);
                translator.DelayWrapLoader(typeof(IConfigData), IConfigDataWrap.__Register);
                translator.DelayWrapLoader(typeof(ItemButton), ItemButtonWrap.__Register);
                translator.DelayWrapLoader(typeof(ItemCost), ItemCostWrap.__Register);
                translator.DelayWrapLoader(typeof(LevelAward), LevelAwardWrap.__Register);
                translator.DelayWrapLoader(typeof(LevelData), LevelDataWrap.__Register);
                translator.DelayWrapLoader(typeof(LevelBreak), LevelBreakWrap.__Register);
                translator.DelayWrapLoader(typeof(LinkItem), LinkItemWrap.__Register);
                translator.DelayWrapLoader(typeof(MagatamaItem), MagatamaItemWrap.__Register);
                translator.DelayWrapLoader(typeof(MagatamaPosItem), MagatamaPosItemWrap.__Register);
                translator.DelayWrapLoader(typeof(MagatamaPosTypeData), MagatamaPosTypeDataWrap.__Register);
                translator.DelayWrapLoader(typeof(NewActivityStarItem), NewActivityStarItemWrap.__Register);
                translator.DelayWrapLoader(typeof(NinjaDelegaAwardItem), NinjaDelegaAwardItemWrap.__Register);
                translator.DelayWrapLoader(typeof(NpcData), NpcDataWrap.__Register);
                translator.DelayWrapLoader(typeof(NpcItem), NpcItemWrap.__Register);
                translator.DelayWrapLoader(typeof(TrapNpcItem), TrapNpcItemWrap.__Register);
                translator.DelayWrapLoader(typeof(PartnerData), PartnerDataWrap.__Register);
                translator.DelayWrapLoader(typeof(PKModeData), PKModeDataWrap.__Register);
                translator.DelayWrapLoader(typeof(PlayerInfoData), PlayerInfoDataWrap.__Register);
                translator.DelayWrapLoader(typeof(PlayerInfoItem), PlayerInfoItemWrap.__Register);
                translator.DelayWrapLoader(typeof(QuestCriteriaItem), QuestCriteriaItemWrap.__Register);
                translator.DelayWrapLoader(typeof(QuestItemCount), QuestItemCountWrap.__Register);
                translator.DelayWrapLoader(typeof(RewardData), RewardDataWrap.__Register);
                translator.DelayWrapLoader(typeof(SettingData), SettingDataWrap.__Register);
                translator.DelayWrapLoader(typeof(ShenqiLevel), ShenqiLevelWrap.__Register);
                translator.DelayWrapLoader(typeof(ShinobidoData), ShinobidoDataWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillData), SkillDataWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillRoleLibraryItem), SkillRoleLibraryItemWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillPointData), SkillPointDataWrap.__Register);
                translator.DelayWrapLoader(typeof(StaticDataType), StaticDataTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(SubMenu), SubMenuWrap.__Register);
                translator.DelayWrapLoader(typeof(StrongTypeItem), StrongTypeItemWrap.__Register);
                translator.DelayWrapLoader(typeof(StrongStrategySubItem), StrongStrategySubItemWrap.__Register);
                translator.DelayWrapLoader(typeof(StrategyItem), StrategyItemWrap.__Register);
                translator.DelayWrapLoader(typeof(TalkData), TalkDataWrap.__Register);
                translator.DelayWrapLoader(typeof(TowerItem), TowerItemWrap.__Register);
                translator.DelayWrapLoader(typeof(TowerQuestionHelpData), TowerQuestionHelpDataWrap.__Register);
                translator.DelayWrapLoader(typeof(TowerQuestionHelpItem), TowerQuestionHelpItemWrap.__Register);
                translator.DelayWrapLoader(typeof(TreasureData), TreasureDataWrap.__Register);
                translator.DelayWrapLoader(typeof(VipRightData), VipRightDataWrap.__Register);
                translator.DelayWrapLoader(typeof(NinjaDelegaDataItem), NinjaDelegaDataItemWrap.__Register);
                translator.DelayWrapLoader(typeof(ClientConstDefine), ClientConstDefineWrap.__Register);
                translator.DelayWrapLoader(typeof(ClientEventDefine), ClientEventDefineWrap.__Register);
                // GameDefine.SceneInfo follows the same rule as the dotted names above. Dropping
                // the dot gives GameDefineSceneInfoWrap, and GameDefine itself gets no wrap from
                // this line.
                translator.DelayWrapLoader(typeof(GameDefine.SceneInfo), GameDefineSceneInfoWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillType), SkillTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillFuncType), SkillFuncTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(BuffType), BuffTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(AnimatorTimeScaleType), AnimatorTimeScaleTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillHurtType), SkillHurtTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillSrcType), SkillSrcTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillRangeType), SkillRangeTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillConsumeType), SkillConsumeTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillTargetType), SkillTargetTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillHitType), SkillHitTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillRangeInfo), SkillRangeInfoWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillSoundInfo), SkillSoundInfoWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillPSEffect), SkillPSEffectWrap.__Register);
                translator.DelayWrapLoader(typeof(SkillModifyInfo), SkillModifyInfoWrap.__Register);
                // typeof yields only the Type object. No instance of ItemPickUpManager or of any
                // other listed type is created, and no static initializer of a listed type runs
                // just because it appears in this lambda.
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
                // Digits in a type name carry over unchanged. LineEffect1 and LineEffect2 are two
                // distinct Types with two separate wrap classes, and a similar name added later
                // would share neither wrap.
                translator.DelayWrapLoader(typeof(LineEffect1), LineEffect1Wrap.__Register);
                translator.DelayWrapLoader(typeof(LineEffect2), LineEffect2Wrap.__Register);
                translator.DelayWrapLoader(typeof(ISkillEffect), ISkillEffectWrap.__Register);
                translator.DelayWrapLoader(typeof(ISkillStepSound), ISkillStepSoundWrap.__Register);
                // Underscores are kept as they stand, and only Wrap is appended:
                // Mingren_Skill2_Step_3 maps to Mingren_Skill2_Step_3Wrap. Each step type below is
                // a separate key, so a new step type that Lua must reach needs its own line here
                // and its own wrap class.
                translator.DelayWrapLoader(typeof(Mingren_Skill2_Step_3), Mingren_Skill2_Step_3Wrap.__Register);
                translator.DelayWrapLoader(typeof(Mingren_Skill2_Step_4), Mingren_Skill2_Step_4Wrap.__Register);
                translator.DelayWrapLoader(typeof(Mingren_Spiralpill_Step_1), Mingren_Spiralpill_Step_1Wrap.__Register);
                translator.DelayWrapLoader(typeof(Mingren_Spiralpill_Step_2), Mingren_Spiralpill_Step_2Wrap.__Register);
                translator.DelayWrapLoader(typeof(Mingren_Stunt_Step_2), Mingren_Stunt_Step_2Wrap.__Register);
                translator.DelayWrapLoader(typeof(Mingren_Swordhand_Step_1), Mingren_Swordhand_Step_1Wrap.__Register);
                translator.DelayWrapLoader(typeof(Mingren_Swordhand_Step_2), Mingren_Swordhand_Step_2Wrap.__Register);
                translator.DelayWrapLoader(typeof(LinkState), LinkStateWrap.__Register);
                translator.DelayWrapLoader(typeof(LinkType), LinkTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(FindPathFlag), FindPathFlagWrap.__Register);
                translator.DelayWrapLoader(typeof(PointWalkableData), PointWalkableDataWrap.__Register);
                translator.DelayWrapLoader(typeof(ServerStatusManager), ServerStatusManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(GUIPopEnum), GUIPopEnumWrap.__Register);
                translator.DelayWrapLoader(typeof(GUILayerDepth), GUILayerDepthWrap.__Register);
                translator.DelayWrapLoader(typeof(Avatar2DViewer), Avatar2DViewerWrap.__Register);
                translator.DelayWrapLoader(typeof(SmartGridEx), SmartGridExWrap.__Register);
                translator.DelayWrapLoader(typeof(TabButtonGroupController), TabButtonGroupControllerWrap.__Register);
                translator.DelayWrapLoader(typeof(UGUIImageCD), UGUIImageCDWrap.__Register);
                translator.DelayWrapLoader(typeof(UGUIImageProg), UGUIImageProgWrap.__Register);
                translator.DelayWrapLoader(typeof(UGUIImageSlider), UGUIImageSliderWrap.__Register);
                translator.DelayWrapLoader(typeof(UGUINoDrawingRayCast), UGUINoDrawingRayCastWrap.__Register);
                translator.DelayWrapLoader(typeof(UGUITweenColor), UGUITweenColorWrap.__Register);
                translator.DelayWrapLoader(typeof(UGUITweenFill), UGUITweenFillWrap.__Register);
                translator.DelayWrapLoader(typeof(UGUITweenTop), UGUITweenTopWrap.__Register);
                translator.DelayWrapLoader(typeof(UGUIVideoPlayer), UGUIVideoPlayerWrap.__Register);
                // The underscore rule holds for these short names too. S_CB maps to S_CBWrap, and
                // S_CC, S_CT, S_LB and S_LC map the same way.
                translator.DelayWrapLoader(typeof(S_CB), S_CBWrap.__Register);
                translator.DelayWrapLoader(typeof(S_CC), S_CCWrap.__Register);
                translator.DelayWrapLoader(typeof(S_CT), S_CTWrap.__Register);
                translator.DelayWrapLoader(typeof(S_LB), S_LBWrap.__Register);
                translator.DelayWrapLoader(typeof(S_LC), S_LCWrap.__Register);
                translator.DelayWrapLoader(typeof(ListenerType), ListenerTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(IUnitObject), IUnitObjectWrap.__Register);
                translator.DelayWrapLoader(typeof(LocalUnitObject), LocalUnitObjectWrap.__Register);
                translator.DelayWrapLoader(typeof(TrajactoryNpcObject), TrajactoryNpcObjectWrap.__Register);
                translator.DelayWrapLoader(typeof(TrapNpcObject), TrapNpcObjectWrap.__Register);
                translator.DelayWrapLoader(typeof(HUD), HUDWrap.__Register);
                translator.DelayWrapLoader(typeof(HUDAnimType), HUDAnimTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(HUDImageNumber), HUDImageNumberWrap.__Register);
                translator.DelayWrapLoader(typeof(HUDRole), HUDRoleWrap.__Register);
                translator.DelayWrapLoader(typeof(LookAtCamera), LookAtCameraWrap.__Register);
                translator.DelayWrapLoader(typeof(HUDManager), HUDManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(HUDSort), HUDSortWrap.__Register);
                translator.DelayWrapLoader(typeof(CacheManager), CacheManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(CameraMode), CameraModeWrap.__Register);
                translator.DelayWrapLoader(typeof(CameraAction), CameraActionWrap.__Register);
                translator.DelayWrapLoader(typeof(CameraRotateMode), CameraRotateModeWrap.__Register);
                translator.DelayWrapLoader(typeof(LookAtSide), LookAtSideWrap.__Register);
                translator.DelayWrapLoader(typeof(ClientEventManager), ClientEventManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(GameSceneManager), GameSceneManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(LoadingManager), LoadingManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(LoginManager), LoginManagerWrap.__Register);
                // typeof reaches LoginResult through LoginManager, yet it is a different Type from
                // the one registered on the line above. The LoginManager entry does not bring
                // LoginResult's members with it, which is why this line has its own wrap,
                // LoginManagerLoginResultWrap.
                translator.DelayWrapLoader(typeof(LoginManager.LoginResult), LoginManagerLoginResultWrap.__Register);
                translator.DelayWrapLoader(typeof(LoginSceneManager), LoginSceneManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(LogManager), LogManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(MoviePlayerManager), MoviePlayerManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(MovieFullScreenMovieControlMode), MovieFullScreenMovieControlModeWrap.__Register);
                translator.DelayWrapLoader(typeof(PlayerBehaviourManager), PlayerBehaviourManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(ActionBehaviour), ActionBehaviourWrap.__Register);
                translator.DelayWrapLoader(typeof(PlayerPrefsManager), PlayerPrefsManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(AssetDataManager), AssetDataManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(AssetsBundleData), AssetsBundleDataWrap.__Register);
                translator.DelayWrapLoader(typeof(ResourcesUpdater), ResourcesUpdaterWrap.__Register);
                translator.DelayWrapLoader(typeof(StoryPlayManager), StoryPlayManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(SceneMode), SceneModeWrap.__Register);
                translator.DelayWrapLoader(typeof(TaskNpcManager), TaskNpcManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(UnitObjectManager), UnitObjectManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(ViewEventType), ViewEventTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(ViewItem), ViewItemWrap.__Register);
                translator.DelayWrapLoader(typeof(ViewPortData), ViewPortDataWrap.__Register);
                translator.DelayWrapLoader(typeof(VisualObject), VisualObjectWrap.__Register);
                translator.DelayWrapLoader(typeof(VisualObjectManager), VisualObjectManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(DayNightType), DayNightTypeWrap.__Register);
                // DelayCall and DelayInactive are ordinary entries. Their names have no link to
                // the deferred loading done by DelayWrapLoader, and they are deferred exactly like
                // every other type in the list.
                translator.DelayWrapLoader(typeof(DelayCall), DelayCallWrap.__Register);
                translator.DelayWrapLoader(typeof(DelayInactive), DelayInactiveWrap.__Register);
                translator.DelayWrapLoader(typeof(ETCBase), ETCBaseWrap.__Register);
                translator.DelayWrapLoader(typeof(LocalizationLabel), LocalizationLabelWrap.__Register);
                translator.DelayWrapLoader(typeof(QFileUtils), QFileUtilsWrap.__Register);
                translator.DelayWrapLoader(typeof(QRTools), QRToolsWrap.__Register);
                translator.DelayWrapLoader(typeof(InlineManager), InlineManagerWrap.__Register);
                // This is the last non-generic entry. In the generic entries that follow, the type
                // arguments appear both in typeof and in the wrap name. For example,
                // List<ItemCost> maps to SystemCollectionsGenericList_1_ItemCost_Wrap, where _1_
                // is the generic arity taken from the CLR name List`1, and a Dictionary wrap name
                // carries _2_ in the same place.
                translator.DelayWrapLoader(typeof(InlineText), InlineTextWrap.__Register);
                // typeof(object) maps to the root wrap, SystemObjectWrap. Members exposed there
                // are available on every object passed to Lua.
                // UnityEngine.Object is registered separately from System.Object, because Unity
                // objects need their own member table.
                // Value types such as Vector2, Vector3, Quaternion and Color get dedicated wraps.
                // Without one, Lua would reach them through the generic path.
                // Each closed generic type is a distinct Type, so List<int> and List<long> each
                // need their own entry. A list of an element type not named here has no wrap
                // registered in this file.
                translator.DelayWrapLoader(typeof(System.Collections.Generic.List<ItemCost>), SystemCollectionsGenericList_1_ItemCost_Wrap.__Register);
                // The wrap name encodes the element type by its CLR name, so long appears as
                // SystemInt64 and int as SystemInt32.
                // A Dictionary's Enumerator is a nested struct with its own Type. It is registered
                // next to its dictionary so that Lua can iterate the value returned by
                // GetEnumerator through a wrap.
                translator.DelayWrapLoader(typeof(System.Collections.Generic.Dictionary<int, ViewItem>), SystemCollectionsGenericDictionary_2_SystemInt32ViewItem_Wrap.__Register);
                // This dictionary has no Enumerator entry, unlike the ones around it. Only the
                // dictionary type itself is registered for it here.
                // The element types in the wrap name use CLR names. For example, Dictionary<long,
                // long> maps to SystemInt64SystemInt64.
                // The generic UnityEvent<Vector2> is closed over one argument type. UnityEvents
                // with any other argument need their own entry.
                // System.Array, IList and IDictionary give Lua a general way to work with
                // collections that have no closed generic wrap of their own.
                // Activator, Type and BindingFlags are exposed, so Lua scripts can create
                // instances and reflect on types at run time.
                
				
				
                
                translator.AddInterfaceBridgeCreator(typeof(IDataView), IDataViewBridge.__Create);
                
                
                // AddInterfaceBridgeCreator also keys on the interface Type, but it stores a
                // factory rather than a member loader. When Lua supplies a table where ISockCallee
                // is expected, the translator can call __Create to get a C# object that implements
                // the interface and forwards its calls into Lua.
                translator.AddInterfaceBridgeCreator(typeof(BrilaNo.Interface.ISockCallee), BrilaNoInterfaceISockCalleeBridge.__Create);
                
                // Any interface that Lua should be able to implement needs a line like this and a
                // bridge class. The bridge class name follows the wrap rule with Bridge in place
                // of Wrap: BrilaNo.Interface.IGameSock maps to BrilaNoInterfaceIGameSockBridge.
                translator.AddInterfaceBridgeCreator(typeof(BrilaNo.Interface.IGameSock), BrilaNoInterfaceIGameSockBridge.__Create);
                
                // IGameSender and IStubSender, on the next lines, are separate interfaces with
                // separate creators. A Lua table used as one of them is not turned into the other
                // by these entries.
                translator.AddInterfaceBridgeCreator(typeof(BrilaNo.Interface.IGameSender), BrilaNoInterfaceIGameSenderBridge.__Create);
                
                // Each creator is registered without being called. A bridge object is built only
                // later, when the translator has a Lua value to turn into IStubSender.
                translator.AddInterfaceBridgeCreator(typeof(BrilaNo.Interface.IStubSender), BrilaNoInterfaceIStubSenderBridge.__Create);
                
                
                // ICustomHandler is the last creator added. The six interfaces given creators in
                // this lambda are all different Types, so each call fills its own slot, and the
                // order of these calls does not matter.
                translator.AddInterfaceBridgeCreator(typeof(BrilaNo.Interface.ICustomHandler), BrilaNoInterfaceICustomHandlerBridge.__Create);
                
                
            });

            
        }
        
		
    }
    
}
