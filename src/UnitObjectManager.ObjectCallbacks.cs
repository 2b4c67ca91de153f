/*
 * Connects the unit manager to ten socket events and turns server scene objects into client unit
 * objects. On add it reads the object's properties, defers quest-hidden NPCs in
 * mNotLoadCacheNpcList, attaches a type-specific component to a pooled visual object and stores it
 * in UnitObjectDic under its ID. Later events look the object up there to forward moves,
 * locations, property changes and links, and removal destroys it. ShowAndHideNpcByQuest builds
 * deferred NPCs and shows or hides live ones, using timers and mHideNpcList to play a quit
 * animation first. A removed event NPC can leave a model behind that fades out on named timers.
 */
using static GameDefine;
using BrilaNo;
using BrilaNo.Interface;
using SysUtils;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// 单位对象管理器
/// </summary>
public partial class UnitObjectManager : MonoBehaviour
{
    /// <summary>
    /// 注册回调
    /// </summary>
    /// <param name="iRecv"></param>
    public void RegisterCallback(IGameReceiver iRecv)
    {
        // Each handler takes a VarList whose element 0 is the object ID; the link event carries
        // further values that are read by position.
        iRecv.RegisterCallBack(SocketEvent.E_ON_ADD_OBJECT, on_add_object);
        iRecv.RegisterCallBack(SocketEvent.E_ON_REMOVE_OBJECT, on_remove_object);
        iRecv.RegisterCallBack(SocketEvent.E_ON_BEFORE_REMOVE_OBJECT, on_before_remove_object);
        iRecv.RegisterCallBack(SocketEvent.E_ON_OBJECT_PROPERTY, on_object_property);
        iRecv.RegisterCallBack(SocketEvent.E_ON_OBJECT_PROPERTY_CHANGE, on_object_property_change);
        iRecv.RegisterCallBack(SocketEvent.E_ON_MOVING, on_moving);
        iRecv.RegisterCallBack(SocketEvent.E_ON_ALL_DEST, on_all_dest);
        iRecv.RegisterCallBack(SocketEvent.E_ON_LOCATION, on_location);
        iRecv.RegisterCallBack(SocketEvent.E_ON_LINK_TO, on_link_to);
        iRecv.RegisterCallBack(SocketEvent.E_ON_UN_LINK, on_un_link);
    }


    /// <summary>
    /// 取消回调
    /// </summary>
    /// <param name="iRecv"></param>
    public void UnregisterCallback(IGameReceiver iRecv)
    {
        // Detaches by event key alone, covering the same ten events that RegisterCallback
        // attaches.
        iRecv.RemoveCallBack(SocketEvent.E_ON_ADD_OBJECT);
        iRecv.RemoveCallBack(SocketEvent.E_ON_REMOVE_OBJECT);
        iRecv.RemoveCallBack(SocketEvent.E_ON_BEFORE_REMOVE_OBJECT);
        iRecv.RemoveCallBack(SocketEvent.E_ON_OBJECT_PROPERTY);
        iRecv.RemoveCallBack(SocketEvent.E_ON_OBJECT_PROPERTY_CHANGE);
        iRecv.RemoveCallBack(SocketEvent.E_ON_MOVING);
        iRecv.RemoveCallBack(SocketEvent.E_ON_ALL_DEST);
        iRecv.RemoveCallBack(SocketEvent.E_ON_LOCATION);
        iRecv.RemoveCallBack(SocketEvent.E_ON_LINK_TO);
        iRecv.RemoveCallBack(SocketEvent.E_ON_UN_LINK);
    }


    /// <summary>
    /// 添加多次对象
    /// </summary>
    /// <param name="args"></param>
    private void on_add_more_object(VarList args)
    {
    }


    /// <summary>
    /// 移除多次对象
    /// </summary>
    /// <param name="args"></param>
    private void on_remove_more_object(VarList args)
    {
    }


    /// <summary>
    /// 添加对象
    /// </summary>
    /// <param name="args"></param>
    private void on_add_object(VarList args)
    {
        // Element 0 of the event list is the ID of the scene object the client has just received.
        ObjID ident = args.GetObject(0);

        if (ident.IsNull())
        {
            return;
        }

        // The client's scene object holds the server properties read below; the unit object later
        // keeps it as DataObject.
        IGameSceneObj igso = NetManager.Instance.GameClient.GetSceneObj(ident);

        if (igso == null)
        {
            Debug.LogError("IGameSceneObj null:" + ident.ToString());
            return;
        }

        // ConfigID is the table key used by the quest visibility checks, the NPC table lookup and
        // the quest intro check further down.
        long configId = igso.QueryPropInt64("ConfigID");

        // An object without a Resource property is logged and never built, so no visual object is
        // taken for it.
        if (string.IsNullOrEmpty(igso.QueryPropString("Resource")))
        {
            LogManager.Instance.LogError("unit reource null:", configId, "  ", ident);
            return;
        }

        IUnitObject unitObject = null;

        // 类型
        int type = igso.QueryPropInt("Type");
        UnitObjectType unitObjectType = (UnitObjectType)type;

        // DefaultHide equal to 1 marks an NPC that stays hidden unless a quest asks to display it.
        int NpcDefaultHide = igso.QueryPropInt("DefaultHide");

        // There are two visibility rules. Default-hidden NPCs need an explicit display request.
        // Every other object is deferred only when a quest asks to hide it and no quest asks to
        // display it.
        if (unitObjectType == UnitObjectType.UnitObjectType_Npc && NpcDefaultHide == 1)
        {
            if (!QuestData.NpcNeedDisplay(configId))
            {
                // The cache maps ID to ConfigID so ShowAndHideNpcByQuest can retry the add later;
                // RemoveObj drops the entry if the server removes the object first.
                mNotLoadCacheNpcList.Add(ident, configId);
                return;
            }
        }
        else
        {
            if (QuestData.NpcNeedHide(configId) && !QuestData.NpcNeedDisplay(configId))
            {
                mNotLoadCacheNpcList.Add(ident, configId);
                return;
            }
        }
        // A new add for the local player replaces any existing role object. The old one is
        // destroyed and its dictionary entry removed before a fresh one is built, so the stale
        // entry does not linger in UnitObjectDic.
        if (unitObjectType == UnitObjectType.UnitObjectType_Player && NetManager.Instance.GameClient.IsPlayer(ident) && mRoleObject != null)
        {
            mRoleObject.DestroyObject();
            UnitObjectDic.Remove(mRoleObject.Ident);
            mRoleObject = null;
        }

        // While the role is below level 15, NPCs flagged Level5Hide in the NPC table are dropped
        // outright. Unlike quest-hidden NPCs they are not cached, so ShowAndHideNpcByQuest will
        // not bring them back.
        if (mRoleObject != null && mRoleObject.Level < 15 && unitObjectType == UnitObjectType.UnitObjectType_Npc)
        {
            NpcItem mItem = NpcData.GetNpcItem(configId);
            if (mItem != null && mItem.Level5Hide)
            {
                return;
            }
        }

        // The visual object is created at the origin; its position and rotation are set below,
        // once the component exists.
        VisualObject go = VisualObjectManager.Instance.CreateVisualObject(Vector3.zero, Quaternion.identity);

        if (go == null)
        {
            return;
        }

        // Script stays null for players and is read again at the end to raise the event-NPC
        // notification.
        string Script = null;
        switch (unitObjectType)
        {
            // Players split into the local role, which becomes mRoleObject and gets its camp
            // flags, and other players.
            case UnitObjectType.UnitObjectType_Player:
                if (NetManager.Instance.GameClient.IsPlayer(ident))
                {
                    unitObject = go.mVisualObject.AddComponent<RoleObject>();
                    mRoleObject = unitObject as RoleObject;
                    int roleGroupPKFlag = igso.QueryPropInt("GroupPKCamp");
                    unitObject.SetgroupPKCampFlag(roleGroupPKFlag);

                    int roleTeamPKCampFlag = igso.QueryPropInt("TeamPKCamp");
                    unitObject.SetTeamPKCampFlag(roleTeamPKCampFlag);
                }
                else
                {
                    // Other players that arrive while a level is loading are neither built nor
                    // cached.
                    if (LoadingManager.Instance.IsLoadingLevel)
                    {
                        return;
                    }

                    unitObject = go.mVisualObject.AddComponent<PlayerObject>();

                    if (Instance.mRoleObject != null)
                    {
                        // PKOpponent on the role holds the RGuid of its opponent, and 0 or less
                        // means none. For example, PKOpponent 1234 flags only the player whose
                        // RGuid is 1234.
                        long pkOpponent = Instance.mRoleObject.DataObject.QueryPropInt64("PKOpponent");
                        if (pkOpponent > 0 && igso.QueryPropInt64("RGuid") == pkOpponent)
                        {
                            unitObject.SetPKFlag(true);
                        }
                    }

                    int playerGroupPKFlag = igso.QueryPropInt("GroupPKCamp");
                    unitObject.SetgroupPKCampFlag(playerGroupPKFlag);

                    int playerTeamPKFlag = igso.QueryPropInt("TeamPKCamp");
                    unitObject.SetTeamPKCampFlag(playerTeamPKFlag);
                }
                break;
            case UnitObjectType.UnitObjectType_Npc:
                {
                    // NPCs are likewise skipped while a level is loading.
                    if (LoadingManager.Instance.IsLoadingLevel)
                    {
                        return;
                    }
                    // The Script property picks the component. A long list of ordinary scripts all
                    // map to NpcObject, and each remaining name maps to a specialised class. An
                    // unlisted name leaves unitObject null.
                    Script = igso.QueryPropString("Script");
                    if (Script == "NormalNpc" || Script == "SkillNpc" || Script == "GuideNpc" || Script == "SummonNpc" ||
                        Script == "FunctionNpc" || Script == "NinjaArenaNpc" || Script == "GatherNpc" ||
                        Script == "TowerSceneDoor" || Script == "QuestionNpc" || Script == "PKFlagNpc" ||
                        Script == "GroupPKNpc" || Script == "GroupPKGatherNpc" || Script == "TsunadeTrialNpc" ||
                        Script == "GeneralNpc" || Script == "DoorNpc" || Script == "PatrolNpc" || Script=="MagicPracticeCollectNpc"
                        || Script == "HoldingWeddingNpc"|| Script== "SmokeNpc" || Script== "ItemDropsNpc"|| Script== "BonfireAffectNpc"
                        || Script== "QteNpc" || Script== "ConvoyNpc" || Script== "CircleNpc" || Script== "WorldWarBattleNpc" || Script== "WorldWarFlag"
                        || Script== "StatueNpc" || Script== "ShadowNpc")
                    {
                        unitObject = go.mVisualObject.AddComponent<NpcObject>();
                    }
                    else if (Script == "MapNpc")
                    {
                        unitObject = go.mVisualObject.AddComponent<MapItemNpcObject>();
                    }
                    else if (Script == "OcclusionNpc")
                    {
                        unitObject = go.mVisualObject.AddComponent<OcclusionNpcObject>();
                    }
                    else if (Script == "TriggerNpc")
                    {
                        unitObject = go.mVisualObject.AddComponent<TriggerNpcObject>();
                    }
                    else if (Script== "PartnerNpc")
                    {
                        unitObject = go.mVisualObject.AddComponent<PartnerNpcObject>();
                    }
                    else if (Script == "ControllerNpc")
                    {
                        unitObject = go.mVisualObject.AddComponent<ControllerNpcObject>();
                    }
                    else if (Script == "ObstructNpc")
                    {
                        unitObject = go.mVisualObject.AddComponent<ObstructNpc>();
                    }
                    else if (Script == "TrapNpc")
                    {
                        unitObject = go.mVisualObject.AddComponent<TrapNpcObject>();
                    }
                    else if (Script == "FoodNpc")
                    {
                        unitObject = go.mVisualObject.AddComponent<GatherNpcObject>();
                    }
                    else if (Script == "TrajactoryNpc")
                    {
                        unitObject = go.mVisualObject.AddComponent<TrajactoryNpcObject>();
                    }
                    else if (Script == "OcclusionAttackingNpc")
                    {
                        unitObject = go.mVisualObject.AddComponent<OcclusionAttackingNpcObject>();
                    }
                    else if (Script == "EventNpc" || Script=="EventBoom")
                    {
                        unitObject = go.mVisualObject.AddComponent<EventNpcObject>();
                    }
                    else if(Script=="Mounts" || Script=="WorldWarMounts" || Script== "WorldWarCannon")
                    {
                        unitObject = go.mVisualObject.AddComponent<CarrierNpcObject>();
                    }
                }
                break;
            default:
                break;
        }

        // Objects of any other type, and NPCs with an unlisted script, stop here and never enter
        // UnitObjectDic.
        if (unitObject == null)
        {
            return;
        }

        // The index and transform tie the unit object to its visual object. DataObject and Ident
        // link it back to the server object that later handlers look up.
        unitObject.Index = go.mIndex;
        unitObject.Transform = go.mVisualObject.transform;
        unitObject.DataObject = igso;
        unitObject.Ident = ident;
        Vector3 pos = Vector3.zero;
        float orient = igso.GetOrient();
        pos.x = igso.GetPosiX();
        pos.y = igso.GetPosiY();
        pos.z = igso.GetPosiZ();
        // The server height is replaced by the navigation mesh ground height for every object
        // except the local role. The role keeps its server height unless the client is
        // reconnecting.
        if (!(unitObject is RoleObject) || GameSceneManager.mIsReconnect)
        {
            pos.y = NavMeshDataManager.Instance.GetGroundHeight(pos, 0.5f);
        }
        unitObject.Transform.position = pos;
        unitObject.RotateAroundY(orient, true);


        // All identity, transform and data fields, ConfigId last, are filled in before
        // CreateObject is called.
        unitObject.ConfigId = configId;
        unitObject.CreateObject();
        // A guide effect present after creation starts hidden.
        if (unitObject.guideEffect != null)
        {
            unitObject.guideEffect.gameObject.SetActive(false);
        }
        // ShowAndHideNpcByQuest calls FindUnitObject after this method to tell whether the object
        // was actually built.
        UnitObjectDic.Add(ident, unitObject);

        // For the role, a positive TransfigurationModel means it is transformed, and that model ID
        // replaces the normal skin. Otherwise the skills of the Resource model are bound and a
        // resource-change event is dispatched.
        if (unitObject is RoleObject)
        {
            //玩家变身时ChangeResource为true，使用不同的皮肤
            long clientModelID = igso.QueryPropInt64("TransfigurationModel");
            if (clientModelID > 0)
            {
                mRoleObject.ChangeResource = true;
                mRoleObject.SetChangeRoleData(clientModelID.ToString());
            }
            else
            {
                mRoleObject.ChangeResource = false;
                (unitObject as RoleObject).BindModelSkill(igso.QueryPropString("Resource"));
                ClientEventManager.Instance.DispatchEvent(ClientEventDefine.CreateRole_ChangeResource, string.Empty);
            }

            (unitObject as RoleObject).CheckSkillVisble = true;
        }

        // Any new NPC flags the task NPC manager for an update. Gather NPCs are also checked for
        // whether they can be gathered now.
        if (unitObjectType == UnitObjectType.UnitObjectType_Npc)
        {
            TaskNpcManager.Instance.NeedToUpdate = true;
            if (igso.QueryPropString("Script") == "GatherNpc")
            {
                CheckCanGather(unitObject);
            }
        }

        // The reconnect flag is consumed by the first object that gets this far. It has already
        // forced the ground snap above, and for the local role it also resets the safe callback
        // manager.
        if (GameSceneManager.mIsReconnect)
        {
            if (unitObjectType == UnitObjectType.UnitObjectType_Player && NetManager.Instance.GameClient.IsPlayer(ident))
            {
                RoleSafeCallbackManager.Instance.SafeReset();
            }
            GameSceneManager.mIsReconnect = false;
        }


        // For config IDs that the quest data marks, the server is told the quest intro has ended,
        // with the ConfigID as argument.
        if (QuestData.IsNeedCreateEvent(configId))
        {
            GameCommand.SendCustom(ACustomID.CI_CUSTOM_END_QUEST_INTRO, configId);
        }
            

        // Listeners on addOrRemoveObj receive true for an add; RemoveObj sends false.
        if (addOrRemoveObj != null)
        {
            addOrRemoveObj(unitObject, true);
        }

        // Kill-point scenes announce every new unit, while the two listed scene types announce
        // only event NPCs. Script is null for players, so players never match.
        if (NetManager.Instance.GameClient.GetCurrentScene() != null)
        {
            int NSceneType = NetManager.Instance.GameClient.GetCurrentScene().QueryPropInt("SceneType");
            if (NSceneType == (int)SceneType.E_SCENE_KILL_POINT)
            {
                ClientEventManager.Instance.DispatchEvent(ClientEventDefine.KillStarCreatNPC, null);
            }
            if (NSceneType == (int)SceneType.E_LINGDANG_ONE || NSceneType == (int)SceneType.E_LINGDANG_TEST)
            {
                if (Script == "EventNpc")
                {
                    ClientEventManager.Instance.DispatchEvent(ClientEventDefine.LingdangNpcAdded, unitObject);
                }
            }

        }
    }


    /// <summary>
    /// 移除对象
    /// </summary>
    /// <param name="args"></param>
    private void on_remove_object(VarList args)
    {
        // Removal needs only the ID in element 0; a null ID is ignored.
        ObjID ident = args.GetObject(0);

        if (ident.IsNull())
        {
            return;
        }

        RemoveObj(ident);
    }


    /// <summary>
    /// 移除 单位对象
    /// </summary>
    /// <param name="ident"></param>
    private void RemoveObj(ObjID ident)
    {

        // The ID leaves the deferred cache first, so a hidden NPC removed before it is ever shown
        // will not be built later.
        mNotLoadCacheNpcList.Remove(ident);


        // When no unit object is found, the dictionary key is still removed. The move, location
        // and property handlers do the same.
        IUnitObject unitObject = FindUnitObject(ident);
        if (unitObject == null)
        {
            UnitObjectDic.Remove(ident);
            return;
        }

        // Mirrors the add path. Event NPCs leaving the two listed scene types raise a removal
        // event while the object still exists.
        if (NetManager.Instance.GameClient.GetCurrentScene() != null)
        {
            int NSceneType = NetManager.Instance.GameClient.GetCurrentScene().QueryPropInt("SceneType");
            if (NSceneType == (int)SceneType.E_LINGDANG_ONE || NSceneType == (int)SceneType.E_LINGDANG_TEST)
            {
                if (unitObject.Script == "EventNpc")
                {
                    ClientEventManager.Instance.DispatchEvent(ClientEventDefine.LingdangNpcRemove, unitObject);
                }
            }
        }


        // A unit already marked dead plays its death effect before it is destroyed.
        if (unitObject.FightComponent != null)
        {
            if (unitObject.IsDead)
            {
                unitObject.FightComponent.PlayDeadEffect();
            }
        }

        // Listeners get the object with false before DestroyObject runs and before the dictionary
        // entry goes.
        if (addOrRemoveObj != null)
        {
            addOrRemoveObj(unitObject, false);
        }

        unitObject.DestroyObject();
        unitObject = null;
        UnitObjectDic.Remove(ident);
    }


    /// <summary>
    /// 设置移除的世界NPC
    /// </summary>
    public void SetRemoveWorldNpc(IUnitObject obj)
    {
        // Only event NPCs qualify. If the NPC table gives a ResourceB model, it is loaded
        // asynchronously and placed at the NPC's current position.
        if (obj.Script != "EventNpc") { return; }
        long confID = obj.DataObject.QueryPropInt64("ConfigID");
        NpcItem item = NpcData.GetNpcItem(confID);

        if (item == null) { return; }

        if (!string.IsNullOrEmpty(item.ResourceB))
        {
            string path = GameTools.StringBuilder(ResourcesDefine.mCharacterNpcPath, item.ResourceB);
            // The payload holds x, y, z and BreakTime for LoadModelComplete; for example, a
            // position of (10, 2, 5) with BreakTime 3 gives {10, 2, 5, 3}.
            float[] data = new float[] { obj.Position.x, obj.Position.y, obj.Position.z, item.BreakTime };
            IResManager.Instance.LoadAsset(path, new LoadComplete(LoadModelComplete), data, ".prefab", true);
        }

        //播放消失特效
        if (item.DeadEffect != 0)
        {
            // A nonzero DeadEffect plays at the NPC's position, independently of the model load.
            EffectManager.Instance.PlayEffect(obj, obj.Position, item.DeadEffect, (GameObjectDelegate)null);
        }
    }


    /// <summary>
    /// 加载完
    /// </summary>
    /// <param name="o"></param>
    /// <param name="obj"></param>
    private void LoadModelComplete(UnityEngine.Object o, object obj)
    {
        // A failed load returns before any state is touched. Otherwise the four floats give the
        // spawn position and the lifetime.
        if (o == null) { return; }

        float[] data = obj as float[];
        if (data.Length != 4) { return; }

        Vector3 pos = Vector3.zero;
        pos.x = data[0];
        pos.y = data[1];
        pos.z = data[2];

        GameObject go = Instantiate(o, pos, Quaternion.identity) as GameObject;
        // The GameObject is named after destroyIndex. That name is the key the later timers use to
        // find the model in worldDestroyObj.
        go.name = destroyIndex.ToString();

        MeshRenderer[] goModel = go.GetComponentsInChildren<MeshRenderer>();

        // Every material on every mesh renderer is switched to the transparent cutout cel shader.
        // The later fade then sets _Alpha wherever the shader has it.
        Shader transparentCelLighting = Shader.Find("CelShading/CelShading_Cutout_Transparent");
        for (int i = 0; i < goModel.Length; i++)
        {
            for (int j = 0; j < goModel[i].materials.Length; j++)
            {
                goModel[i].materials[j].shader = transparentCelLighting;
            }
        }

        worldDestroyObj.Add(go);
        // The once timer fires after BreakTime minus half a second and calls DestroyWorldNPC. For
        // example, BreakTime 3 fires it after 2.5 seconds.
        TimerManager.Instance.AddOnceTimer(GameTools.StringBuilder("WorldDestroy", destroyIndex), data[3] - 0.5f, DestroyWorldNPC, new object[] { go.name, goModel });

        if (ShadowOcclusion.Instance != null)
            ShadowOcclusion.Instance.SetShadowOcclusionMaterial(go);

        // Incremented after each spawn, so the next model and its timers get a different name.
        destroyIndex++;
    }


    /// <summary>
    /// 销毁世界NPC
    /// </summary>
    private void DestroyWorldNPC(object[] args)
    {
        // args[0] is the model's name and args[1] its mesh renderers, as packed in
        // LoadModelComplete. The once timer is removed by name, then a 0.5 second delay timer
        // drives the fade under a name built from the same model name.
        string goName = (string)args[0];
        TimerManager.Instance.RemoveTimer(GameTools.StringBuilder("WorldDestroy", goName), false);
        TimerManager.Instance.AddDelayTimer(GameTools.StringBuilder("SetNpcModelAlpha", goName), 0.5f, SetNpcModelAlpha, new object[] { goName, args[1] });

        MeshRenderer[] goModel = args[1] as MeshRenderer[];
        for (int i = 0; i < goModel.Length; i++)
        {
            if (goModel[i] == null) { continue; }
            // Shadows are switched off as the fade begins; renderers already destroyed are
            // skipped.
            goModel[i].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        }
    }


    /// <summary>
    /// 淡化NPC
    /// </summary>
    /// <param name="count"></param>
    /// <param name="args"></param>
    private void SetNpcModelAlpha(float count, object[] args)
    {
        // Called by the delay timer with a count. Each call with count 0 or above writes count to
        // _Alpha on every material that has that property.
        if (args == null || args.Length < 2) { return; }
        if (count >= 0)
        {
            MeshRenderer[] goModel = args[1] as MeshRenderer[];
            if (goModel == null) { return; }

            for (int i = 0; i < goModel.Length; i++)
            {
                if (goModel[i] == null) { continue; }
                for (int j = 0; j < goModel[i].materials.Length; j++)
                {
                    if (goModel[i].materials[j] == null) { continue; }
                    bool hasProp = goModel[i].materials[j].HasProperty("_Alpha");
                    if (hasProp)
                    {
                        goModel[i].materials[j].SetFloat("_Alpha", count);
                    }
                }
            }

            // Only a count of exactly 0 ends the fade. The fade timer is removed, and the model
            // whose name matches is destroyed and taken out of worldDestroyObj.
            if (count == 0)
            {
                string gName = (string)args[0];
                TimerManager.Instance.RemoveTimer(GameTools.StringBuilder("SetNpcModelAlpha", gName), false);
                for (int i = 0; i < worldDestroyObj.Count; i++)
                {
                    if (gName.Equals(worldDestroyObj[i].name))
                    {
                        if (worldDestroyObj[i] != null)
                        {
                            Destroy(worldDestroyObj[i]);
                        }
                        worldDestroyObj.RemoveAt(i);
                    }
                }
            }
        }
    }


    /// <summary>
    /// 移除之前对象
    /// </summary>
    /// <param name="args"></param>
    private void on_before_remove_object(VarList args)
    {
    }


    /// <summary>
    /// 对象属性
    /// </summary>
    /// <param name="args"></param>
    private void on_object_property(VarList args)
    {
    }


    /// <summary>
    /// 对象属性更改
    /// </summary>
    /// <param name="args"></param>
    private void on_object_property_change(VarList args)
    {
        // A property change carries the object ID in element 0 and the property name in element 1.
        ObjID ident = args.GetObject(0);

        if (ident.IsNull())
        {
            return;
        }

        IUnitObject unitObject = FindUnitObject(ident);

        if (unitObject == null)
        {
            UnitObjectDic.Remove(ident);
            return;
        }

        // The unit object reacts first, then BindPropManager calls any bindings registered for
        // that property.
        string prop = args.GetString(1);

        unitObject.OnObjectPropertyChange(prop);
        BindPropManager.CallBackProp(unitObject, prop);
    }


    /// <summary>
    /// 目的地
    /// </summary>
    /// <param name="args"></param>
    private void on_all_dest(VarList args)
    {
        // Arrival at a destination is handled as a move; both paths need walk data to be loaded.
        if (!WalkableDataManager.Instance.HaveWalkData) return;
        on_moving(args);
    }


    /// <summary>
    /// 移动中
    /// </summary>
    /// <param name="args"></param>
    private void on_moving(VarList args)
    {
        // Movement events are ignored until walkable data exists.
        if (!WalkableDataManager.Instance.HaveWalkData) return;
        ObjID ident = args.GetObject(0);

        if (ident.IsNull())
        {
            return;
        }

        IUnitObject unitObject = FindUnitObject(ident);


        if (unitObject == null)
        {
            UnitObjectDic.Remove(ident);
            return;
        }

        unitObject.OnMoving();
    }


    /// <summary>
    /// 位置
    /// </summary>
    /// <param name="args"></param>
    private void on_location(VarList args)
    {
        // Same lookup pattern as on_moving, without the walk data check.
        ObjID ident = args.GetObject(0);

        if (ident.IsNull())
        {
            return;
        }

        IUnitObject unitObject = FindUnitObject(ident);
        if (unitObject == null)
        {
            UnitObjectDic.Remove(ident);
            return;
        }

        unitObject.OnLocation();
    }


    /// <summary>
    /// 绑定
    /// </summary>
    /// <param name="args"></param>
    private void on_link_to(VarList args)
    {
        // The link event carries the linked object's ID in element 1, a position in elements 2 to
        // 4 and a yaw in element 5.
        ObjID ident = args.GetObject(0);

        ObjID identSecond = args.GetObject(1);

        if (ident.IsNull() || identSecond.IsNull())
        {
            return;
        }

        IUnitObject unitObject = FindUnitObject(ident);

        // Unlike the move and property handlers, a missing unit object here leaves UnitObjectDic
        // unchanged.
        if (unitObject == null)
        {
            return;
        }

        Vector3 linkPos = Vector3.zero;
        linkPos.x = args.GetFloat(2);
        linkPos.y = args.GetFloat(3);
        linkPos.z = args.GetFloat(4);

        float linkYaw = args.GetFloat(5);
        unitObject.StartLink(identSecond, linkPos, linkYaw);
    }


    /// <summary>
    /// 绑定取消
    /// </summary>
    /// <param name="args"></param>
    private void on_un_link(VarList args)
    {
        // Only element 0 is read, and an object that is not found is ignored.
        ObjID ident = args.GetObject(0);
        IUnitObject unitObject = FindUnitObject(ident);

        if (unitObject == null)
        {
            return;
        }

        unitObject.UnLink();
    }


    /// <summary>
    /// BOSS镜头显示角色和玩家
    /// </summary>
    /// <param name="show"></param>
    public void BossCameraShowPlayerAndRole(bool show)
    {
    }

    /// <summary>
    /// 任务显示和隐藏NPC规则，任务要求隐藏显示目标NPC
    /// </summary>
    public void ShowAndHideNpcByQuest()
    {
        // Phase one retries deferred NPCs that a quest now displays; matching IDs are gathered
        // here and removed from the cache after the loop.
        List<ObjID> RemoveId = Allocator.CreateList<ObjID>();
        foreach (var pair in mNotLoadCacheNpcList)
        {
            if (QuestData.NpcNeedDisplay(pair.Value))
            {
                VarList objectArg = new VarList();
                objectArg.AddObject(pair.Key);

                // on_add_object runs all its checks again and may still skip the NPC, for example
                // during level loading. The ID leaves the cache only when a unit object was
                // actually built.
                on_add_object(objectArg);

                //从一个集合中删除，不能用Forich！
                if (FindUnitObject(pair.Key) != null)
                {
                    RemoveId.Add(pair.Key);
                }
            }
        }
        for (int i = 0; i < RemoveId.Count; i++)
        {
            mNotLoadCacheNpcList.Remove(RemoveId[i]);
        }
        RemoveId.Clear();

        // Phase two applies the same two visibility rules as on_add_object to every built unit.
        // Units whose model's first child is on the Talk layer are left alone.
        foreach (IUnitObject pair in UnitObjectDic.Values)
        {
            if (pair == null)
            {
                continue;
            }
            if (pair.ModelObject == null)
            {
                continue;
            }
            if (pair.DataObject == null)
            {
                continue;
            }
            if (pair.ModelObject.transform.childCount > 0 && pair.ModelObject.transform.childCount != 0)
            {
                if (pair.ModelObject.transform.GetChild(0).gameObject.layer == LayerMask.NameToLayer("Talk"))
                {
                    continue;
                }
            }

            UnitObjectType type = (UnitObjectType)pair.DataObject.QueryPropInt("Type");
            long config = pair.DataObject.QueryPropInt64("ConfigID");
            int NpcDefaultHide = pair.DataObject.QueryPropInt("DefaultHide");

            FunctionNpcItem funcNpcItem = FuncNpcData.GetFunctionNpcItem(config);

            // Default-hidden NPCs are hidden when no quest displays them and shown again when one
            // does.
            if (type == UnitObjectType.UnitObjectType_Npc && NpcDefaultHide == 1)
            {
                if (!QuestData.NpcNeedDisplay(config))
                {
                    if (pair.SelfVisible)
                    {
                        // Hiding is immediate unless the NPC has an animator with a Quit state in
                        // the normal layer and a function NPC entry whose NotQuit is not 1. In
                        // that case it joins mHideNpcList and OnTimerNpcQuit runs after one
                        // second.
                        if (pair.AnimatorComponent == null || funcNpcItem == null || funcNpcItem.NotQuit == 1 || pair.AnimatorComponent.mAnimator == null || !pair.AnimatorComponent.mAnimator.HasState((int)NpcActionLayer.Normal, Animator.StringToHash("Quit")))
                        {
                            pair.ShowModel(false);
                        }
                        else
                        {
                            mHideNpcList.Add(pair);
                            TimerManager.Instance.AddOnceTimer(GameTools.StringBuilder("QuestNpcDelayQuitAction", pair.Ident), 1f, OnTimerNpcQuit, pair);
                        }
                    }
                }
                else
                {
                    if (!pair.SelfVisible)
                    {
                        if (pair.AnimatorComponent != null)
                        {
                            // Showing resets the animator to the idle action before the model
                            // appears.
                            pair.AnimatorComponent.PlayAction("NormalIdle", 0);
                        }

                        pair.ShowModel(true);
                    }
                }
            }
            else
            {
                // Other units are shown on a display request and hidden on a hide request, except
                // quest flow NPCs, which this path never hides.
                if (QuestData.NpcNeedDisplay(config))
                {
                    if (!pair.SelfVisible)
                    {
                        if (pair.AnimatorComponent != null)
                        {
                            pair.AnimatorComponent.PlayAction("NormalIdle", 0);
                        }

                        pair.ShowModel(true);
                    }
                }
                else if (QuestData.NpcNeedHide(config))
                {
                    if (pair.SelfVisible && pair.Script != ObjectScriptDef.QuestFlowNpc)
                    {
                        if (pair.AnimatorComponent == null || funcNpcItem == null || funcNpcItem.NotQuit == 1 || pair.AnimatorComponent.mAnimator == null || !pair.AnimatorComponent.mAnimator.HasState((int)NpcActionLayer.Normal, Animator.StringToHash("Quit")))
                        {
                            pair.ShowModel(false);
                        }
                        else
                        {
                            mHideNpcList.Add(pair);
                            TimerManager.Instance.AddOnceTimer(GameTools.StringBuilder("QuestNpcDelayQuitAction", pair.Ident), 1f, OnTimerNpcQuit, pair);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// After the first one-second delay, an NPC that is still visible plays Quit, and another
    /// one-second timer then calls OnTimerNpcHide.
    /// </summary>
    public void OnTimerNpcQuit(params object[] args)
    {
        if (args.Length < 1)
        {
            return;
        }
        IUnitObject npcObj = args[0] as IUnitObject;
        if (npcObj == null)
        {
            return;
        }
        if (npcObj.SelfVisible)
        {
            npcObj.AnimatorComponent.ForcePlayAction("Quit", true, false, 0);
            TimerManager.Instance.AddOnceTimer(GameTools.StringBuilder("QuestNpcDelayHide", npcObj.Ident), 1f, OnTimerNpcHide, npcObj);
        }
    }
    /// <summary>
    /// Ends the quit sequence by hiding the model and dropping it from mHideNpcList. For example,
    /// an NPC scheduled at 0 s plays Quit at 1 s and is hidden at 2 s.
    /// </summary>
    public void OnTimerNpcHide(params object[] args)
    {
        if (args.Length < 1)
        {
            return;
        }
        IUnitObject npcObj = args[0] as IUnitObject;
        if (npcObj == null)
        {
            return;
        }
        npcObj.ShowModel(false);
        mHideNpcList.Remove(npcObj);
    }
    //某NPC不播放退出动作，直接隐藏。检查正在执行退出动作的Npc是否有，有则去除掉并直接隐藏
    public void CheckNpcDontQuitHide(string Resource)
    {
        // Walks backwards so that RemoveAt does not shift entries not yet visited. Each pending
        // NPC whose ModelId equals Resource is hidden at once, and both of its quit timers are
        // cancelled by the names used when they were added. Null entries are purged as well.
        for (int i = mHideNpcList.Count - 1; i >= 0; i--)
        {
            IUnitObject npcObj = mHideNpcList[i];
            if (npcObj == null)
            {
                mHideNpcList.RemoveAt(i);
                continue;
            }
            if (npcObj.ModelId != Resource) { continue; }
            npcObj.ShowModel(false);
            TimerManager.Instance.RemoveTimer(GameTools.StringBuilder("QuestNpcDelayQuitAction", npcObj.Ident), false);
            TimerManager.Instance.RemoveTimer(GameTools.StringBuilder("QuestNpcDelayHide", npcObj.Ident), false);
            mHideNpcList.RemoveAt(i);
        }
    }
}
