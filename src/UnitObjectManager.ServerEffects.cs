/*
 * Turns server messages and client requests into changes on scene units. It creates client-only
 * NPCs, makes see-through copies of existing NPCs, and shows or hides speech bubbles and emoji. It
 * also decodes positional SysUtils.VarList messages for deaths, effects, skill casts, actions,
 * social stops, skill cancels and aim sync. Every handler reads fields at fixed indices, finds the
 * unit by ObjID through FindUnitObject or FindUnitObjectByIdent, and passes the work to
 * EffectManager, HUDManager, TimerManager or ClientBattleManager. A skill cast flows from
 * OnUnitSkillSuccess to PlaySkillSuccess, which decodes the target form, then to one of three
 * PlaySkillEffect overloads, which choose a ClientBattleManager call by the skill's step type.
 * Created units go into the shared UnitObjectDic, keyed by ObjID, and copies go into
 * UnitObjectList.
 */
using SysUtils;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class UnitObjectManager : MonoBehaviour
{
    /// <summary>
    /// Builds a client-side NPC under a free ObjID whose first part is 1. For example, if ident 100
    /// is already a key and 101 is not, the unit is stored under (1, 101). It returns null when the
    /// component has no DataObject or when no config row exists for configId.
    /// </summary>
    public IUnitObject CreateLocalNpcUnit(int ident, long configId, string script, Vector3 pos)
    {
        SysUtils.ObjID objID = new SysUtils.ObjID((uint)1, (uint)ident);
        // Linear probe: ident rises by one until the key is free. This is why the final Add below
        // cannot hit an existing key within this call.
        while (this.UnitObjectDic.ContainsKey(objID))
        {
            ident++;
            objID = new SysUtils.ObjID((uint)1, (uint)ident);
        }
        IUnitObject item = null;
        VisualObject visualObject = new VisualObject();
        VisualObjectManager.Instance.mClictCreatVisualObjects.Add(visualObject);
        // The counter is raised before use, so the GameObject's name and mIndex share the new
        // value. For example, the third client object is named from 3 and has index 3.
        this.mClientCreatObjIndex++;
        visualObject.mVisualObject = new UnityEngine.GameObject(GameTools.Int2String(this.mClientCreatObjIndex));
        // Parenting under the manager's transform keeps every client-made NPC grouped beneath this
        // component in the hierarchy.
        visualObject.mVisualObject.transform.SetParent(base.transform);
        visualObject.mIndex = this.mClientCreatObjIndex;
        visualObject.mActive = true;
        if (visualObject == null)
        {
            return null;
        }
        // Only MapNpc and PatrolNpc get their own component types. Every other script, including
        // QuestFlowNpc and FunctionNpc, gets LocalUnitObject.
        if (script == "MapNpc")
        {
            item = visualObject.mVisualObject.AddComponent<MapItemNpcObject>();
        }
        else if (script == "PatrolNpc")
        {
            item = visualObject.mVisualObject.AddComponent<PatrolNpcObject>();
        }
        else
        {
            item = visualObject.mVisualObject.AddComponent<LocalUnitObject>();
        }
        if (item == null || item.DataObject == null)
        {
            return null;
        }
        // Quest-flow and function NPCs look in the function-NPC table first and fall back to
        // NpcData. The speed comes from MoveSpeed in the first table or RunSpeed in the second. If
        // neither table has the id, the method returns null.
        if (script == "QuestFlowNpc" || script == "FunctionNpc")
        {
            FunctionNpcItem functionNpcItem = FuncNpcData.GetFunctionNpcItem(configId);
            string text = string.Empty;
            float value = 0f;
            if (functionNpcItem == null)
            {
                NpcItem npcItem = NpcData.GetNpcItem(configId);
                if (npcItem == null)
                {
                    return null;
                }
                text = npcItem.Resource.ToString();
                value = (float)npcItem.RunSpeed;
            }
            else
            {
                text = functionNpcItem.Resource.ToString();
                value = (float)functionNpcItem.MoveSpeed;
            }
            string propertyName = "Resource";
            // Each property is written with the same Var type code in both branches, so Resource,
            // ConfigID and MoveSpeed keep one stored type whichever path set them.
            SysUtils.Var value2 = new SysUtils.Var(8, text);
            item.DataObject.UpdateProperty(ref propertyName, value2);
            string propertyName2 = "ConfigID";
            SysUtils.Var value3 = new SysUtils.Var(5, configId);
            item.DataObject.UpdateProperty(ref propertyName2, value3);
            string propertyName3 = "MoveSpeed";
            SysUtils.Var value4 = new SysUtils.Var(6, value);
            item.DataObject.UpdateProperty(ref propertyName3, value4);
        }
        else
        {
            // All other scripts need an NpcData row. Only Resource and ConfigID are set for them,
            // and MoveSpeed is left untouched unless the script is PatrolNpc.
            NpcItem npcItem2 = NpcData.GetNpcItem(configId);
            if (npcItem2 == null)
            {
                return null;
            }
            string propertyName4 = "Resource";
            SysUtils.Var value5 = new SysUtils.Var(8, npcItem2.Resource.ToString());
            item.DataObject.UpdateProperty(ref propertyName4, value5);
            string propertyName5 = "ConfigID";
            SysUtils.Var value6 = new SysUtils.Var(5, configId);
            item.DataObject.UpdateProperty(ref propertyName5, value6);
            if (script == "PatrolNpc")
            {
                string propertyName6 = "MoveSpeed";
                // Patrol NPCs move at PatrolSpeed instead of RunSpeed and take their collision
                // size from the config's CollideRadius.
                SysUtils.Var value7 = new SysUtils.Var(6, (float)npcItem2.PatrolSpeed);
                item.DataObject.UpdateProperty(ref propertyName6, value7);
                item.mCollisionSize = npcItem2.CollideRadius;
            }
        }
        // Index, Transform, Ident, Position and ConfigId are assigned before CreateObject, so
        // creation can read them. Script and IsNpc are assigned only after it, so CreateObject
        // cannot read them from the item.
        item.Index = visualObject.mIndex;
        item.Transform = visualObject.mVisualObject.transform;
        item.Ident = objID;
        // The caller's y is replaced with the ground height that NavMeshDataManager returns for
        // this point, so the NPC stands on the navigation surface.
        pos.y = NavMeshDataManager.Instance.GetGroundHeight(pos, 0.5f);
        item.Position = pos;
        item.ConfigId = configId;
        item.CreateObject();
        item.Script = script;
        item.IsNpc = true;
        item.ShowModel(true);
        // Dictionary.Add throws if the key is present. The probe at the top makes sure the key was
        // free when the method started.
        this.UnitObjectDic.Add(objID, item);
        return item;
    }

    /// <summary>
    /// Makes a second unit that shares the original's DataObject and Ident. The copy is flagged
    /// IsCopy, given the target CopyMovePos, and drawn with a cutout-transparent cel shader. It
    /// goes into UnitObjectList, not UnitObjectDic, because its key would clash with the
    /// original's. It returns null when the original has no data object, has an empty Resource, or
    /// is not an NPC with one of the listed scripts.
    /// </summary>
    public IUnitObject CopyANpcAndMoveHide(IUnitObject unit, Vector3 pos)
    {
        BrilaNo.Interface.IGameSceneObj dataObject = unit.DataObject;
        if (dataObject == null)
        {
            return null;
        }
        if (string.IsNullOrEmpty(dataObject.QueryPropString("Resource")))
        {
            return null;
        }
        IUnitObject item = null;
        int num = dataObject.QueryPropInt("Type");
        VisualObject visualObject = VisualObjectManager.Instance.CreateVisualObject(Vector3.zero, Quaternion.identity);
        if (visualObject == null)
        {
            return null;
        }
        // The Type property chooses the path. A non-NPC type, or an NPC script not named below,
        // leaves item null, and the method returns null.
        GameDefine.UnitObjectType unitObjectType = (GameDefine.UnitObjectType)num;
        if (unitObjectType == GameDefine.UnitObjectType.UnitObjectType_Npc)
        {
            string script = unit.Script;
            // These scripts all share the plain NpcObject component. FoodNpc below is the only one
            // mapped to GatherNpcObject, even though GatherNpc is in this list.
            if (script == "NormalNpc" || script == "SkillNpc" || script == "GuideNpc" || script == "SummonNpc" || script == "FunctionNpc" || script == "NinjaArenaNpc" || script == "GatherNpc" || script == "TowerSceneDoor" || script == "QuestionNpc" || script == "PKFlagNpc" || script == "GroupPKNpc" || script == "GroupPKGatherNpc" || script == "TsunadeTrialNpc" || script == "GeneralNpc" || script == "DoorNpc" || script == "ItemDropsNpc" || script == "StatueNpc")
            {
                item = visualObject.mVisualObject.AddComponent<NpcObject>();
            }
            else if (script == "MapNpc")
            {
                item = visualObject.mVisualObject.AddComponent<MapItemNpcObject>();
            }
            else if (script == "OcclusionNpc")
            {
                item = visualObject.mVisualObject.AddComponent<OcclusionNpcObject>();
            }
            else if (script == "TriggerNpc")
            {
                item = visualObject.mVisualObject.AddComponent<TriggerNpcObject>();
            }
            else if (script == "PartnerNpc")
            {
                item = visualObject.mVisualObject.AddComponent<PartnerNpcObject>();
            }
            else if (script == "ControllerNpc")
            {
                item = visualObject.mVisualObject.AddComponent<ControllerNpcObject>();
            }
            else if (script == "ObstructNpc")
            {
                item = visualObject.mVisualObject.AddComponent<ObstructNpc>();
            }
            else if (script == "TrapNpc")
            {
                item = visualObject.mVisualObject.AddComponent<TrapNpcObject>();
            }
            else if (script == "FoodNpc")
            {
                item = visualObject.mVisualObject.AddComponent<GatherNpcObject>();
            }
        }
        if (item == null)
        {
            return null;
        }
        item.Index = visualObject.mIndex;
        item.Transform = visualObject.mVisualObject.transform;
        // The copy points at the same data object as the original, so property changes made
        // through either unit are seen by both.
        item.DataObject = dataObject;
        item.IsCopy = true;
        item.CopyMovePos = pos;
        item.Ident = unit.Ident;
        item.ConfigId = unit.ConfigId;
        // The original's shader is carried over first. It is then replaced by the first skinned
        // material's shader when the copy's model has one, which keeps the pre-swap shader on the
        // item before the loop below changes every material.
        item.shader = unit.shader;
        item.Position = unit.Position;
        item.CreateObject();
        item.ShowModel(true);
        // Only SkinnedMeshRenderer components are changed. Static MeshRenderer parts of the model
        // keep their shaders.
        SkinnedMeshRenderer[] componentsInChildren = item.ModelObject.GetComponentsInChildren<SkinnedMeshRenderer>();
        if (componentsInChildren.Length > 0 && componentsInChildren[0].materials.Length > 0)
        {
            item.shader = componentsInChildren[0].materials[0].shader;
        }
        Shader shader = Shader.Find("CelShading/CelShading_Cutout_Transparent");
        for (int i = 0; i < componentsInChildren.Length; i++)
        {
            // Renderer.materials returns per-renderer material instances. Assigning a shader to
            // them changes only this copy's renderers, not shared material assets that the
            // original may use.
            for (int j = 0; j < componentsInChildren[i].materials.Length; j++)
            {
                componentsInChildren[i].materials[j].shader = shader;
            }
        }
        // ShowModel is called again after the shader swap, so the model is shown with the new
        // materials.
        item.ShowModel(true);
        this.UnitObjectList.Add(item);
        return item;
    }

    /// <summary>
    /// Clears the speech text and emoji on every unit in UnitObjectDic. Units that exist only in
    /// UnitObjectList, such as copies, are not touched. Null entries are skipped.
    /// </summary>
    public void HideAllSpeakAndEmoji()
    {
        foreach (var current in this.UnitObjectDic.Values)
        {
            if (current == null)
            {
                continue;
            }
            current.ShowSpeakUI(false, string.Empty, -1f);
            current.ShowEmoji(false, string.Empty);
        }
    }

    /// <summary>
    /// Works in two passes. The first hides every bubble. The second shows the localized quest text
    /// on each unit whose ConfigId matches, so after the call only units of that one config show a
    /// bubble, and several units with the same config all show it.
    /// </summary>
    public void ShowAndHideNpcBubble(long configID, string bubble)
    {
        foreach (var current in this.UnitObjectDic)
        {
            IUnitObject value = current.Value;
            if (value == null)
            {
                continue;
            }
            value.ShowSpeakUI(false, string.Empty, -1f);
        }
        foreach (var current in this.UnitObjectDic)
        {
            IUnitObject value2 = current.Value;
            if (value2 == null)
            {
                continue;
            }
            if (value2.ConfigId != configID)
            {
                continue;
            }
            value2.ShowSpeakUI(true, TextData.GetQuestText(bubble), -1f);
        }
    }

    /// <summary>
    /// Same as the first pass of ShowAndHideNpcBubble: hides every unit's speech bubble and leaves
    /// emoji alone.
    /// </summary>
    public void HideAllNpcBubble()
    {
        foreach (var current in this.UnitObjectDic)
        {
            IUnitObject value = current.Value;
            if (value == null)
            {
                continue;
            }
            value.ShowSpeakUI(false, string.Empty, -1f);
        }
    }

    /// <summary>
    /// npcId is compared with ConfigId, not Ident, so this hides the bubble on every spawned unit
    /// of that config.
    /// </summary>
    public void HideNpcBubbel(long npcId)
    {
        foreach (var current in this.UnitObjectDic)
        {
            IUnitObject value = current.Value;
            if (value == null)
            {
                continue;
            }
            if (value.ConfigId != npcId)
            {
                continue;
            }
            value.ShowSpeakUI(false, string.Empty, -1f);
        }
    }

    /// <summary>
    /// The unit's ObjID is at args[2]. An unknown id is logged as an error and ignored. A found
    /// unit is forced into the GetHitGround action through its AnimatorComponent.
    /// </summary>
    public void OnUnitObjectSituDead(SysUtils.VarList args)
    {
        SysUtils.ObjID objID = args.GetObject(2);
        IUnitObject unitObjectByIdent = this.FindUnitObject(objID);
        if (unitObjectByIdent == null)
        {
            LogManager.Instance.LogError("IUnitObject not find:", objID);
            return;
        }
        LogManager.Instance.LogFight("OnUnitObjectSituDead....");
        unitObjectByIdent.AnimatorComponent.ForcePlayAction(ActionDefine.GetHitGround, true, false, 0);
    }

    /// <summary>
    /// Unlike OnUnitObjectSituDead, this plays the GetHitGround state directly on the model's
    /// Animator and skips AnimatorComponent. It returns without logging when the unit or the
    /// Animator is missing.
    /// </summary>
    public void OnForcePlayDieAction(SysUtils.ObjID ident)
    {
        IUnitObject unitObjectByIdent = this.FindUnitObject(ident);
        if (unitObjectByIdent == null)
        {
            return;
        }
        Animator component = unitObjectByIdent.ModelObject.GetComponent<Animator>();
        if (component == null)
        {
            return;
        }
        component.Play(ActionDefine.GetHitGround);
    }

    /// <summary>
    /// Only units that are EventNpcObject react. Any other unit type, or null, is ignored.
    /// </summary>
    public void EventNpcEffectState(IUnitObject unit, bool state)
    {
        if (unit == null)
        {
            return;
        }
        EventNpcObject eventNpcObject = unit as EventNpcObject;
        if (eventNpcObject == null)
        {
            return;
        }
        eventNpcObject.SetLoadEffectState(state);
    }

    /// <summary>
    /// Message layout: args[2] is the source unit's ObjID and args[3] is the effect type string.
    /// The layout from index 4 on depends on the type, as each case shows. Unknown types do
    /// nothing.
    /// </summary>
    public void OnEffectCreate(SysUtils.VarList args)
    {
        SysUtils.ObjID oid = args.GetObject(2);
        string effectType = args.GetString(3);
        int targetCount = 0;
        long effectId = 0L;
        IUnitObject uObj = null;
        switch (effectType)
        {
            case "COMMON_EFFECT":
                uObj = FindUnitObjectByIdent(oid);
                // COMMON_EFFECT carries the effect id as a 64-bit value at index 4, which is
                // narrowed to int for EffectManager.
                effectId = args.GetInt64(4);
                if (uObj != null)
                {
                    EffectManager.Instance.PlayEffect(uObj, (int)effectId, 0f, null);
                }
                break;
            case "ONCE_EFFECT":
                uObj = FindUnitObjectByIdent(oid);
                // ONCE_EFFECT carries the id as a string. The effect plays only when the parsed id
                // is above zero, but the skill-effect row lookup still decides whether the model
                // is hidden or shown.
                effectId = GameTools.IntParse(args.GetString(4));
                SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo((int)effectId);
                    if (uObj != null && effectId > 0L)
                    {
                        EffectManager.Instance.PlayEffect(uObj, (int)effectId, 0f, null);
                    }
                    if (skillEffectInfo != null && uObj != null)
                    {
                        // mHideKillerBoss 1 hides the model after 0.4 s under the timer key
                        // ObjectID+"Hide". A value of 2 shows it after 0.2 s and cancels any
                        // pending Hide timer first. For example, a type-1 message at t=0 followed
                        // by a type-2 message at t=0.1 fires Show at t=0.3, which removes the Hide
                        // due at t=0.4, so the model stays visible.
                        if (skillEffectInfo.mHideKillerBoss == 1)
                        {
                            TimerManager.Instance.AddOnceTimer(GameTools.StringBuilder(uObj.ObjectID, "Hide"), 0.4f, delegate (object[] aaa)
                            {
                                // The delegate captures uObj and runs later, so the unit is
                                // checked again when the timer fires.
                                if (uObj != null)
                                {
                                    uObj.ShowModel(false);
                                }
                            });
                        }
                        else if (skillEffectInfo.mHideKillerBoss == 2)
                        {
                            TimerManager.Instance.AddOnceTimer(GameTools.StringBuilder(uObj.ObjectID, "Show"), 0.2f, delegate (object[] aaa)
                            {
                                var dsta = GameTools.StringBuilder(uObj.ObjectID, "Hide");
                                if (TimerManager.Instance.HasTimer(dsta))
                                {
                                    TimerManager.Instance.RemoveTimer(dsta);
                                }
                                if (uObj != null)
                                {
                                    uObj.ShowModel(true);
                                }
                            });
                        }
                    }
                break;
            case "LINE_EFFECT":
            case "LINE_EFFECT1":
            case "LINE_EFFECT3":
            {
                // Line effects list their targets before the effect id. The target count is at 4,
                // target ids are at 5 to 4+count, and the id is at 5+count. For example, count 2
                // puts targets at 5 and 6 and the id at 7. One server effect is started per
                // target, each from the same source oid.
                targetCount = args.GetInt(4);
                effectId = args.GetInt64(5 + targetCount);
                for (int j = 0; j < targetCount; j++)
                {
                    SysUtils.ObjID identer = args.GetObject(5 + j);
                    EffectManager.Instance.PlayServerEffect(effectType, effectId, oid, identer, 0L);
                }
                break;
            }
            case "DESTORY_LINE_EFFECT":
            {
                targetCount = args.GetInt(4);
                // Uses the same layout as the line effects. Each source-target line with this id
                // is removed one by one.
                effectId = args.GetInt64(5 + targetCount);
                LogManager.Instance.LogFight("DESTORY_LINE_EFFECT:count:", targetCount, " effectId:", effectId);
                for (int k = 0; k < targetCount; k++)
                {
                    var ident2 = args.GetObject(5 + k);
                    EffectManager.Instance.RemoveServerEffect(effectType, effectId, oid, ident2);
                }
                break;
            }
            // TRAP_EFFECT layout: target ObjID at 4, effect id as a string at 5 (empty means 0),
            // and an animation name at 6. The effect plays on the target, while the animation is
            // forced on the source oid, but only when a name was sent. A non-empty, non-numeric id
            // string makes Int32.Parse throw.
            case "TRAP_EFFECT":
                {
                    SysUtils.ObjID ident = args.GetObject(4);
                    var str = args.GetString(5);
                    effectId = 0;
                    if(!string.IsNullOrEmpty(str))
                    {
                        effectId = Int32.Parse(args.GetString(5));
                    }
                    string triggerEvent = args.GetString(6);
                    IUnitObject unitObjectByIdent = Instance.FindUnitObjectByIdent(ident);
                    IUnitObject unitObjectByIdent2 = Instance.FindUnitObjectByIdent(oid);
                    if (unitObjectByIdent != null)
                    {
                        EffectManager.Instance.PlayEffect(unitObjectByIdent, (int)effectId, 0f, null);
                    }
                    if (unitObjectByIdent2 != null && !string.IsNullOrEmpty(triggerEvent) && unitObjectByIdent2.AnimatorComponent != null)
                    {
                        unitObjectByIdent2.AnimatorComponent.ForcePlayAction(triggerEvent, true, false, 0);
                    }
                    break;
                }
            // Both blood effects read the target at 4 and the id string at 5. The string is passed
            // to Int32.Parse without an empty check, so an empty or non-numeric value throws.
            case "SBLOOD_EFFECT":
            case "RBLOOD_EFFECT":
                {
                    SysUtils.ObjID ident = args.GetObject(4);
                    effectId = Int32.Parse(args.GetString(5));
                    IUnitObject unitObjectByIdent = Instance.FindUnitObjectByIdent(ident);
                    if (unitObjectByIdent != null)
                    {
                        EffectManager.Instance.PlayEffect(unitObjectByIdent, (int)effectId, 0f, null);
                    }
                    break;
                }
                case "WILL_EFFECT":
					{
						// Turns off the unit's looping will effect, then shows a HUD effect named
						// by the type string. It is anchored at BossHurtPoint when the unit has
						// one and at the unit's Transform otherwise. The first argument tells
						// HUDManager whether the unit is a RoleObject.
						IUnitObject willLoopEffect = Instance.FindUnitObjectByIdent(oid);
						if (willLoopEffect != null)
						willLoopEffect.SetWillLoopEffect(false);
						if (willLoopEffect != null)
						{
						if(willLoopEffect.BossHurtPoint != null)
						HUDManager.Instance.ShowHUDEffect(willLoopEffect is RoleObject, willLoopEffect.BossHurtPoint, effectType);
						else
						HUDManager.Instance.ShowHUDEffect(willLoopEffect is RoleObject, willLoopEffect.Transform, effectType);
						}
							break;
						}
					case "BORN_EFFECT":
						{
							// BORN_EFFECT sends the landing point as three floats at 4 to 6 and
							// the jump duration at 7. This case finds the unit with
							// FindUnitObject, unlike the others here, which use
							// FindUnitObjectByIdent.
							float x = args.GetFloat(4);
							float y = args.GetFloat(5);
							float z = args.GetFloat(6);
							float bornDur = args.GetFloat(7);
							IUnitObject unitObjectByIdentx = FindUnitObject(oid);
							if (unitObjectByIdentx != null && unitObjectByIdentx.AnimatorComponent != null)
							{
								unitObjectByIdentx.AnimatorComponent.BornJump(new Vector3(x, y, z), bornDur);
							}
							break;
						}
					case "IMMUNE_EFFECT":
                    case "RESISTBACK_EFFECT":
                        // Both types show HUD text named by the type string, at the head point
                        // when there is one and at the unit's Transform otherwise.
                        var toUObj = FindUnitObjectByIdent(oid);
                        if(toUObj != null){
                            if(toUObj.HeadPoint != null)
						    HUDManager.Instance.ShowHUDEffect(toUObj is RoleObject, toUObj.HeadPoint, effectType);
                            else
						    HUDManager.Instance.ShowHUDEffect(toUObj is RoleObject, toUObj.Transform, effectType);
                        }
                        break;
                    default:
                    break;
        }
    }

    public void EffectComplete(UnityEngine.GameObject go)
    {
        
    }

    /// <summary>
    /// Skill-success messages are decoded entirely by PlaySkillSuccess.
    /// </summary>
    public void OnUnitSkillSuccess(SysUtils.VarList args)
    {
        this.PlaySkillSuccess(args);
    }

    /// <summary>
    /// Handles casts with one target unit or one point. It writes SkillId, SkillIndex and
    /// LockTarget on the caster's SkillComponent, with LockTarget null when lastObj is not found.
    /// It then chooses a ClientBattleManager call from mSkillStepType. HasBuff returning anything
    /// other than -1 means the buff is present. In several branches a RoleObject caster is replayed
    /// only while it has BuffType_11, while other units are always replayed.
    /// </summary>
    private void PlaySkillEffect(long uuid, long skillid, SysUtils.ObjID ident, SysUtils.ObjID lastObj, Vector3 pos, long skillIndex)
    {
        IUnitObject lastUnit = null;
        SkillInfo skillInfo = SkillData.GetSkillInfo(skillid);
        if (skillInfo == null)
        {
            LogManager.Instance.LogError("OnUnitSkillSuccess null:", skillid);
            return;
        }
        IUnitObject unitObjectByIdent = this.FindUnitObject(ident);
        if (unitObjectByIdent == null)
        {
            LogManager.Instance.LogError("IUnitObject null:", ident.ToString());
            return;
        }
        unitObjectByIdent.SkillComponent.SkillId = skillid;
        lastUnit = this.FindUnitObject(lastObj);
        unitObjectByIdent.SkillComponent.SkillIndex = skillIndex;
        unitObjectByIdent.SkillComponent.LockTarget = lastUnit;
        // This check is separate from the chain below. A parabolic Skill_AOE1 can therefore call
        // OnServerReleaseRemote here and, because Skill_AOE1 is also in the last group,
        // OnServerReleaseSkill as well.
        if (skillInfo.mSkillStepType == "Skill_AOE1" && skillInfo.mIsParabolaAOE)
        {
            if (unitObjectByIdent.BuffComponent.HasBuff(BuffType.BuffType_11) != -1L)
            {
                ClientBattleManager.Instance.OnServerReleaseRemote(unitObjectByIdent, skillid, pos);
            }
            else if (!(unitObjectByIdent is RoleObject))
            {
                ClientBattleManager.Instance.OnServerReleaseRemote(unitObjectByIdent, skillid, pos);
            }
        }
        if (skillInfo.mSkillStepType == "Attack_Melee" || skillInfo.mSkillStepType == "Skill_Remote1")
        {
            // Melee and first-type remote attacks go to OnServerReleaseAttack with the locked
            // target, which may be null.
            if (unitObjectByIdent.BuffComponent != null && unitObjectByIdent.BuffComponent.HasBuff(BuffType.BuffType_11) != -1L)
            {
                ClientBattleManager.Instance.OnServerReleaseAttack(unitObjectByIdent, lastUnit, skillid);
            }
            else if (!(unitObjectByIdent is RoleObject))
            {
                ClientBattleManager.Instance.OnServerReleaseAttack(unitObjectByIdent, lastUnit, skillid);
            }
        }
        else if (skillInfo.mSkillStepType == "Skill_MutiPositionFlyAOE")
        {
            // The multi-position fly AOE expects a list of points, so the single point is wrapped
            // in a one-item list.
            List<Vector3> list = new List<Vector3>();
            list.Add(pos);
            ClientBattleManager.Instance.OnServerReleaseSkill(unitObjectByIdent, skillid, uuid, list, skillIndex);
        }

        else if (skillInfo.mSkillStepType == "Skill_Parabola")
        {
            if (unitObjectByIdent.BuffComponent.HasBuff(BuffType.BuffType_11) != -1L)
            {
                ClientBattleManager.Instance.OnServerReleaseRemote(unitObjectByIdent, skillid, pos);
            }
            else if (!(unitObjectByIdent is RoleObject))
            {
                ClientBattleManager.Instance.OnServerReleaseRemote(unitObjectByIdent, skillid, pos);
            }
        }
        else if (skillInfo.mSkillStepType == "Mingren_Stunt")
        {
            // For a role caster the Role_BeHurt event is sent with false before release. The
            // release ignores the target, the point and the passed skillIndex, and uses null,
            // Vector3.zero and -1.
            if (unitObjectByIdent is RoleObject)
            {
                ClientEventManager.Instance.DispatchEvent("Role_BeHurt", false);
            }
            ClientBattleManager.Instance.OnServerReleaseSkill(unitObjectByIdent, null, skillid, uuid, Vector3.zero, -1L);
        }
        else if (skillInfo.mSkillStepType == "Skill_Roll" || skillInfo.mSkillStepType == "Skill_RollBack")
        {
            // Roll and roll-back casts are replayed only for non-role units, whatever buffs they
            // have.
            if (!(unitObjectByIdent is RoleObject))
            {
                ClientBattleManager.Instance.OnServerReleaseRoll(unitObjectByIdent, skillid);
            }
        }
        else if (skillInfo.mSkillStepType == "Mingren_Spiralpill" || skillInfo.mSkillStepType == "Mingren_SAvatar" || skillInfo.mSkillStepType == "Mingren_DYSpiralpill" || skillInfo.mSkillStepType == "Skill_AOE1" || skillInfo.mSkillStepType == "RoleSkill_Rotate" || skillInfo.mSkillStepType == "Skill_DynamicAOE" || skillInfo.mSkillStepType == "Skill_MutiAOE" || skillInfo.mSkillStepType == "Skill_MutiDirection" || skillInfo.mSkillStepType == "Skill_TargetAOE1" 
        || skillInfo.mSkillStepType == "Mingren_Stunt" || skillInfo.mSkillStepType == "Attack_Dash" || skillInfo.mSkillStepType == "Skill_Remote2" || skillInfo.mSkillStepType == "Skill_Remote3" || skillInfo.mSkillStepType == "Skill_Remote4" || skillInfo.mSkillStepType == "Skill_Remote5")
        {
            // Every step type in this group releases with both the locked target and the point, so
            // the receiving side can use whichever the skill needs.
            ClientBattleManager.Instance.OnServerReleaseSkill(unitObjectByIdent, lastUnit, skillid, uuid, pos, skillIndex);
        }
    }

    /// <summary>
    /// Overload for casts with several points. After SkillId is set, only the two multi-position
    /// AOE types are released. Any other step type stops there.
    /// </summary>
    private void PlaySkillEffect(long uuid, long skillid, SysUtils.ObjID ident, List<UnityEngine.Vector3> position, long skillIndex)
    {
        SkillInfo skillInfo = SkillData.GetSkillInfo(skillid);
        if (skillInfo == null)
        {
            LogManager.Instance.LogError("OnUnitSkillSuccess null:", skillid);
            return;
        }
        IUnitObject unitObjectByIdent = this.FindUnitObject(ident);
        if (unitObjectByIdent == null)
        {
            LogManager.Instance.LogError("IUnitObject null:", ident.ToString());
            return;
        }
        unitObjectByIdent.SkillComponent.SkillId = skillid;
        if (skillInfo.mSkillStepType == "Skill_MutiPositionAOE" || skillInfo.mSkillStepType == "Skill_MutiPositionFlyAOE")
        {
            ClientBattleManager.Instance.OnServerReleaseSkill(unitObjectByIdent, skillid, uuid, position, skillIndex);
        }
    }

    /// <summary>
    /// Overload for casts with several target units. Only Skill_MutiTargetAOE1 is released, with
    /// the raw ObjID list passed through unresolved.
    /// </summary>
    private void PlaySkillEffect(long uuid, long skillid, SysUtils.ObjID ident, List<SysUtils.ObjID> targets, long skillIndex)
    {
        SkillInfo skillInfo = SkillData.GetSkillInfo(skillid);
        if (skillInfo == null)
        {
            LogManager.Instance.LogError("OnUnitSkillSuccess null:", skillid);
            return;
        }
        IUnitObject unitObjectByIdent = this.FindUnitObject(ident);
        if (unitObjectByIdent == null)
        {
            LogManager.Instance.LogError("IUnitObject null:", ident.ToString());
            return;
        }
        unitObjectByIdent.SkillComponent.SkillId = skillid;
        if (skillInfo.mSkillStepType == "Skill_MutiTargetAOE1")
        {
            ClientBattleManager.Instance.OnServerReleaseSkill(unitObjectByIdent, targets, skillid, uuid, skillIndex);
        }
    }

    /// <summary>
    /// The action code is at args[2]. Nothing is handled until the scene reports ready. Only code 1
    /// (begin) and code 4 (effect) call a handler, and every other code returns at once.
    /// </summary>
    public void OnUnitObjectAction(SysUtils.VarList args)
    {
        int num = args.GetInt(2);
        if (!GameSceneManager.Instance.SceneReady())
        {
            return;
        }
        switch (num)
        {
        case 1:
            this.SKILLSTAGE_BEGIN(args);
            return;
        case 2:
            return;
        case 3:
            return;
        case 4:
            this.SKILLSTAGE_EFFECT(args);
            return;
        case 5:
            return;
        case 6:
            return;
        case 7:
            return;
        case 8:
            return;
        case 9:
            return;
        default:
            return;
        }
    }

    /// <summary>
    /// Layout: skill id at 4, caster at 5, warning length in milliseconds at 6. The length is
    /// turned into seconds, so 1500 becomes 1.5.
    /// </summary>
    private void SKILLSTAGE_PREPARE(SysUtils.VarList args)
    {
        long skillId = args.GetInt64(4);
        SysUtils.ObjID ident = args.GetObject(5);
        int num = args.GetInt(6);
        IUnitObject unitObjectByIdent = this.FindUnitObject(ident);
        if (unitObjectByIdent == null)
        {
            LogManager.Instance.LogError("IUnitObject null:", ident.ToString());
            return;
        }
        SkillInfo skillInfo = SkillData.GetSkillInfo(skillId);
        if (skillInfo == null)
        {
            LogManager.Instance.LogError("SKILLSTAGE_PREPARE null:", skillId);
            return;
        }
        float skillDuration = (float)num / 1000f;
        this.PlaySkillWarning(unitObjectByIdent, skillId, skillDuration);
    }

    /// <summary>
    /// Layout: the cast uuid is at 2, the skill config id at 3, the caster at 4 and the target form
    /// at 5. The uuid goes into the uuid parameter of PlaySkillEffect and the config id into the
    /// skillid parameter. An unknown caster is ignored silently. Every form passes skillIndex -1.
    /// </summary>
    private void PlaySkillSuccess(SysUtils.VarList args)
    {
        long skillId = args.GetInt64(2);
        long skillConfig = args.GetInt64(3);
        SysUtils.ObjID objID = args.GetObject(4);
        IUnitObject unitObjectByIdent = this.FindUnitObject(objID);
        if (unitObjectByIdent == null)
        {
            return;
        }
        int targetType = args.GetInt(5);
        SkillInfo skillInfo = SkillData.GetSkillInfo(skillConfig);
        if (skillInfo == null)
        {
            LogManager.Instance.LogError("SKILLSTAGE_BEGIN skillinfo null:", skillConfig);
            return;
        }
        if (unitObjectByIdent == null || unitObjectByIdent.SkillComponent == null)
        {
            return;
        }
        unitObjectByIdent.SkillComponent.SkillId = skillConfig;
        UnityEngine.Vector3 pos = UnityEngine.Vector3.zero;
        SysUtils.ObjID lastObj = SysUtils.ObjID.zero;
        // Form 2 is a point (floats at 6 to 8). Form 1 is one unit (id at 6). Form 4 is a unit
        // list (count at 6, ids from 7). Form 3 is a point list (count at 6, then x, y, z
        // triples). Any other form does nothing.
        switch (targetType)
        {
        case 2:
        {
            float x = args.GetFloat(6);
            float y = args.GetFloat(7);
            float z = args.GetFloat(8);
            pos.x = x;
            pos.y = y;
            pos.z = z;
            this.PlaySkillEffect(skillId, skillConfig, objID, lastObj, pos, -1L);
            return;
        }
        case 1:
        {
            // The point sent for a unit target is that unit's current position, or Vector3.zero
            // when the unit is not found. LockTarget is still resolved again from lastObj later.
            lastObj = args.GetObject(6);
            IUnitObject unitObjectByIdent2 = this.FindUnitObject(lastObj);
            if (unitObjectByIdent2 != null)
            {
                pos = unitObjectByIdent2.Position;
            }
            this.PlaySkillEffect(skillId, skillConfig, objID, lastObj, pos, -1L);
            return;
        }
        case 4:
        {
            int count = args.GetInt(6);
            List<SysUtils.ObjID> targets = new List<SysUtils.ObjID>();
            for (int i = 0; i < count; i++)
            {
                targets.Add(args.GetObject(7 + i));
            }
            this.PlaySkillEffect(skillId, skillConfig, objID, targets, -1L);
            return;
        }
        case 3:
        {
            int count = args.GetInt(6);
            List<UnityEngine.Vector3> points = new List<UnityEngine.Vector3>();
            for (int i = 0; i < count; i++)
            {
                // Each point takes three slots. For example, with count 2 the floats are read from
                // 7, 8, 9 and then 10, 11, 12.
                float x2 = args.GetFloat(7 + 3 * i);
                float y2 = args.GetFloat(8 + 3 * i);
                float z2 = args.GetFloat(9 + 3 * i);
                UnityEngine.Vector3 point = new UnityEngine.Vector3(x2, y2, z2);
                points.Add(point);
            }
            this.PlaySkillEffect(skillId, skillConfig, objID, points, -1L);
            return;
        }
        default:
            return;
        }
    }

    /// <summary>
    /// The unit ObjID is at index 3 and the number passed to StopSocialAction is at index 4.
    /// Unknown units are ignored.
    /// </summary>
    public void OnStopSocialAction(SysUtils.VarList args)
    {
        SysUtils.ObjID ident = args.GetObject(3);
        int num = args.GetInt(4);
        IUnitObject unitObjectByIdent = this.FindUnitObjectByIdent(ident);
        if (unitObjectByIdent != null)
        {
            unitObjectByIdent.StopSocialAction(num);
        }
    }

    /// <summary>
    /// No unit lookup is done here. The ObjID at args[2] is passed as-is to listeners of
    /// Skill_Cancel.
    /// </summary>
    public void OnCancelSkill(SysUtils.VarList args)
    {
        ObjID uuid = args.GetObject(2);
        ClientEventManager.Instance.DispatchEvent("Skill_Cancel", uuid);
    }

    /// <summary>
    /// Syncs aim for units that have an ArrowAIMComponent but are not RoleObject. The yaw at index
    /// 4 turns the unit through RotateAroundY with its flag set to true, and the pitch at index 3
    /// goes to OnSyncPlayerAIM. Role units return early, so their aim is never set from this
    /// message.
    /// </summary>
    public void OnSyncIK(SysUtils.VarList args)
    {
        ObjID uuid = args.GetObject(2);
        IUnitObject unit = FindUnitObject(uuid);
        if (unit == null || unit.ArrowAIMComponent == null)
            return;
        if (unit as RoleObject != null)
            return;
        float pitchRotateAngle = args.GetFloat(3);
        float yRotateAngle = args.GetFloat(4);
        unit.RotateAroundY(yRotateAngle, true);
        unit.ArrowAIMComponent.OnSyncPlayerAIM(pitchRotateAngle);
    }
}
