/*
 * Reacts to server property changes on a unit and keeps its HUD, potions, model and death state in
 * step with them. PK and team properties decide how the HUD is shown. HP and MP changes raise UI
 * events, and for the local role they may send an auto-potion request, gated by a threshold, the
 * cooldown record and a flag that a 1.5 s timer re-arms. A resource change picks a ModelId and
 * reloads the model, from the pool or asynchronously; LoadIUnitModelComplete then attaches it
 * through SetCompleteInfo and adds the unit's components again. OnDeadChange compares the Dead
 * property with the last state it stored in mIsDead.
 */
using System;
using System.Collections;
using DG.Tweening;
using BrilaNo.Interface;
using SysUtils;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Vectrosity;
using XLua;

public partial class IUnitObject : MonoBehaviour {
  /// <summary>
  /// The unit counts as the local role's duel opponent when its PKOpponent equals the local role's
  /// RGuid. The HUD then shows the role style, or the enemy-player style with 2 as IsLeader's
  /// second argument; otherwise the team relation from TeamPlayerType decides the style.
  /// </summary>
  private void OnPkOpponent(IGameSceneObj sceneObj) {
    if (DataObject == null || HudComponent == null) {
      return;
    }

    // A PKOpponent of 0 or less never matches, so units without a duel fall through to the team
    // branch.
    long pkOpponent = DataObject.QueryPropInt64("PKOpponent");
    bool isPkOpponent = false;
    // 自己的UID
    if (pkOpponent > 0 && pkOpponent ==
        UnitObjectManager.Instance.mRoleObject.DataObject.
        QueryPropInt64("RGuid")) {
      isPkOpponent = true;
    } else {
      isPkOpponent = false;
    }

    // 决斗状态情况
    if (isPkOpponent) {
      if (this is RoleObject) {
        HudComponent.IsLeader(false, 1);
        HudComponent.ChangeTeam(HUDManager.HUDType.ROLE, true);
      } else {
        HudComponent.IsLeader(false, 2);
        HudComponent.ChangeTeam(HUDManager.HUDType.ENEMY_PLAYER, true);
      }
    } else {
      HudComponent.Type = HUDManager.HUDType.NONE;
      bool isLeader = false;
      // TeamPlayerType only returns 1, 2 or 3, so one of the three branches below always runs
      // after the type is cleared to NONE.
      int teamPlayerType = TeamPlayerType(this, ref isLeader);
      if (teamPlayerType == 3) {
        HudComponent.IsLeader(isLeader, 1);
        HudComponent.ChangeTeam(HUDManager.HUDType.ROLE, true);
      } else if (teamPlayerType == 2) {
        HudComponent.IsLeader(isLeader, 1);
        HudComponent.ChangeTeam(HUDManager.HUDType.TEAM_PLAYER, true);
      } else if (teamPlayerType == 1) {
        HudComponent.IsLeader(isLeader,2);
        if (this is RoleObject)
          HudComponent.ChangeTeam(HUDManager.HUDType.ROLE, true);
        else
          HudComponent.ChangeTeam(HUDManager.HUDType.PLAYER, true);
      }
    }
  }

  /// <summary>
  /// Returns 3 when the target leads the local role's team, 2 when it is a non-leading teammate,
  /// and 1 when there is no local role, the target has no team, or its team differs. Example: local
  /// LeaderID 100; target LeaderID 100 and RGuid 100 gives 3 and isLeader true; target RGuid 101
  /// gives 2; target LeaderID 200 and RGuid 200 gives 1 with isLeader true.
  /// </summary>
  protected int TeamPlayerType(IUnitObject targetUnit, ref bool isLeader) {
    if (UnitObjectManager.Instance.mRoleObject == null ||
        UnitObjectManager.Instance.mRoleObject.DataObject == null) {
      isLeader = false;
      return 1;
    }

    long targetTeamId = targetUnit.DataObject.QueryPropInt64("LeaderID");
    long teamId =
        UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64(
        "LeaderID");
    long targetRGuid =
      targetUnit.DataObject.QueryPropInt64("RGuid");
    // A LeaderID of 0 or less means the target is in no team.
    if (targetTeamId <= 0) {
      isLeader = false;
      return 1;
    }

    if (targetTeamId == teamId) {
      if (targetTeamId == targetRGuid) {
        isLeader = true;
        return 3;
      } else {
        isLeader = false;
        return 2;
      }
    } else {
      // When the target is not a leader of another team, isLeader keeps the caller's value; the
      // shown caller passes false.
      if(targetRGuid==targetTeamId)
        isLeader = true ;
      return 1;
    }
  }

  // 玩家的其他状态信息改变
  private void OnOtherPlayerInfoChange(IGameSceneObj sceneObj) {
    ClientEventManager.Instance.DispatchEvent(
        "MainPanel_OhterPlayerInfoMsg", Ident);
    if (HudComponent is HUDRole) {
      (HudComponent as HUDRole).UpdateRiskTitle();
    }
  }

  // 玩家的等级改变
  private void OnOtherPlayerLevelChange(IGameSceneObj sceneObj) {
    // Runs the general info handling first, so a level change also refreshes the risk title, then
    // refreshes the PK mode.
    OnOtherPlayerInfoChange(sceneObj);

    ClientEventManager.Instance.DispatchEvent(
        "MainPanel_OhterPlayerInfoMsg", Ident);
    if (HudComponent is HUDRole) {
      (HudComponent as HUDRole).UpdatePKMode();
    }
  }

  private void OnAdventureBookChange(IGameSceneObj sceneObj) {
    if (HudComponent is HUDRole) {
      (HudComponent as HUDRole).UpdateRiskTitle();
    }
  }

  // 自动使用血瓶
  private void OnPlayerHPChanged(IGameSceneObj sceneObj) {
    if (DataObject == null) {
      return;
    }

    ClientEventManager.Instance.DispatchEvent(
        "MainPanel_OhterPlayerInfoMsg", Ident);

    // Only a RoleObject acts inside SetAutoRedDrug, so HP changes on other units stop after the
    // event.
    SetAutoRedDrug();
  }

  /// <summary>
  /// Timer target that re-arms red potion use; while waitRedCDCallback is false, SetAutoRedDrug
  /// sends no request.
  /// </summary>
  private void WaitRedCallback(object[] args) {
    waitRedCDCallback = true;
  }

  // 自动使用蓝瓶
  private void OnPlayerMPChanged(IGameSceneObj sceneObj) {
    ClientEventManager.Instance.DispatchEvent(
        "MainPanel_OhterPlayerInfoMsg", Ident);

    if (UnitObjectManager.Instance.mRoleObject == null) {
      return;
    }
    // MP is broadcast by RGuid only while the local role has a TeamID above 0.
    if (UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("TeamID")> 0 && DataObject!=null) {
      ClientEventManager.Instance.DispatchEvent(
        "UpdatePlayerMP", DataObject.QueryPropInt64("RGuid"));
    }
    SetAutoBlueDrug();
  }

  /// <summary>
  /// Looks up the bone path by Job and part, both cast to byte, and returns null when there is no
  /// table entry or no child at that path.
  /// </summary>
  protected Transform FindSelfBone(int part) {
    FashionJewelryPartItem item =
        FashionJewelryPartData.GetItemByID((byte)this.Job, (byte)part);
    Transform bornTransform = null;
    if (item != null) {
      bornTransform = this.ModelObject.transform.Find(item.path);
    }

    return bornTransform;
  }

  private void WaitBlueCallback(object[] args) {
    waitBlueCDCallback = true;
  }

  //自动吃药
  private void SetAutoRedDrug() {
    // The HP ratio uses MaxHp plus MaxHpAdd. Example: MaxHp 8000, MaxHpAdd 2000 and Hp 2500 give
    // 0.25; with RedMedUseValue 0.3 the code goes on, and with 0.25 or less it returns. A total
    // max of 0 or less skips everything.
    if (this is RoleObject) {
      float hp = 0.0f;
      if (DataObject != null) {
        long maxHp = DataObject.QueryPropInt64("MaxHp");
        long maxHpAdd = DataObject.QueryPropInt64("MaxHpAdd");
        maxHp += maxHpAdd;
        long curHp = DataObject.QueryPropInt64("Hp");
        if (maxHp > 0) {
          if (curHp == maxHp) {
            hp = 1.0f;
          } else {
            hp = (float)curHp / (float)maxHp;
          }
          if (PlayerPrefsManager.Instance.RedMedUseValue <= hp) {
            return;
          }

          ItemDataItem item = ItemData.GetItem(30310001);
          if (item != null) {
            long coolDownType = item.CoolDownType;
            long coolDownTime = item.CoolDownTime;
            Var var = new Var();
            var.SetInt64(coolDownType);
            // In cool_down_rec, column 0 is matched against the item's cooldown type and column 1
            // holds the last use time.
            int rows = DataObject.GetRecordRows("cool_down_rec");
            // With no matching row, using_time stays 0, so the elapsed time is the whole current
            // time and the cooldown counts as over.
            long using_time = 0;
            if (rows > 0) {
              int row = DataObject.FindRecordRow("cool_down_rec", 0, var);
              if (row >= 0) {
                using_time = DataObject.QueryRecordInt64("cool_down_rec", row,
                                                         1);
              }
            }
            long subTime = TimeSyncManager.Instance.GetNowUTCMTime() -
                using_time; //当前时间减去上一最后使用时间
            // Needs the RedMed switch at 1, HP under the threshold, the item cooldown elapsed and
            // the re-arm flag set.
            if (PlayerPrefsManager.Instance.RedMed == 1 &&
                PlayerPrefsManager.Instance.RedMedUseValue > hp &&
                subTime >= coolDownTime && waitRedCDCallback) {
              ViewItem viewItem =
                  ViewPortManager.Instance.GetItemByLeastPriorityBind("2",
                                                                      30310001);
              if (viewItem != null) {
                // Clearing the flag before sending keeps further HP events from sending more
                // requests until the timer runs WaitRedCallback.
                waitRedCDCallback = false;
                // Payload in order: 0, the view id parsed as int, the item id, the unique id and
                // 1, sent as custom command 516.
                VarList varLst = VarList.GetVarList();
                varLst.AddInt(0);
                varLst.AddInt(viewItem.viewid.IntParse());
                varLst.AddInt64(viewItem.itemId);
                varLst.AddString(viewItem.uniqueId);
                varLst.AddInt(1);
                GameCommand.SendCustom(516,
                                       varLst);
              }
            }

            // Scheduled on every pass that gets past the item lookup, whether or not a request was
            // sent, and sets the flag back to true after 1.5 s.
            TimerManager.Instance.AddOnceTimer(
                "waitRedCDCallback", 1.5f,
                WaitRedCallback);
          }
        }
      }
    }
  }

  //自动吃蓝药
  private void SetAutoBlueDrug() {
    // Same flow as SetAutoRedDrug, using MaxMp, MaxMpAdd and Mp, the BlueMed settings, item
    // 30320001 and the waitBlueCDCallback flag.
    if (this is RoleObject) {
      float mp = 0.0f;
      if (DataObject != null) {
        long maxMp = DataObject.QueryPropInt64("MaxMp");
        long maxMpAdd = DataObject.QueryPropInt64("MaxMpAdd");
        maxMp += maxMpAdd;
        long curMp = DataObject.QueryPropInt64("Mp");
        if (maxMp > 0) {
          if (curMp == maxMp) {
            mp = 1.0f;
          } else {
            mp = (float)curMp / (float)maxMp;
          }
          if (PlayerPrefsManager.Instance.BlueMedUseValue <= mp) {
            return;
          }

          ItemDataItem item = ItemData.GetItem(30320001);
          if (item != null) {
            long coolDownType = item.CoolDownType;
            long coolDownTime = item.CoolDownTime;
            Var var = new Var();
            var.SetInt64(coolDownType);
            int rows = DataObject.GetRecordRows("cool_down_rec");
            long using_time = 0;
            if (rows > 0) {
              int row = DataObject.FindRecordRow("cool_down_rec", 0, var);
              if (row >= 0) {
                using_time = DataObject.QueryRecordInt64("cool_down_rec", row,
                                                         1);
              }
            }
            long subTime = TimeSyncManager.Instance.GetNowUTCMTime() -
                using_time; //当前时间减去上一最后使用时间
            if (PlayerPrefsManager.Instance.BlueMed == 1 &&
                PlayerPrefsManager.Instance.BlueMedUseValue > mp &&
                subTime >= coolDownTime && waitBlueCDCallback) {
              ViewItem viewItem =
                  ViewPortManager.Instance.GetItemByLeastPriorityBind("2",
                                                                      30320001);
              if (viewItem != null) {
                waitBlueCDCallback = false;
                VarList varLst = VarList.GetVarList();
                varLst.AddInt(0);
                varLst.AddInt(viewItem.viewid.IntParse());
                varLst.AddInt64(viewItem.itemId);
                varLst.AddString(viewItem.uniqueId);
                varLst.AddInt(1);
                GameCommand.SendCustom(516,
                                       varLst);
              }
            }

            TimerManager.Instance.AddOnceTimer(
                "waitBlueCDCallback", 1.5f,
                WaitBlueCallback);
          }
        }
      }
    }
  }

  /// <summary>
  /// Adopts go as the model, parents it at this unit's local origin, and applies the server scale.
  /// It creates qualityCulling once and then runs OnDeadChange(null) so the new model matches the
  /// current Dead value.
  /// </summary>
  private void SetCompleteInfo(GameObject go, bool changeRsource = false) {
    if (DataObject == null) {
      return;
    }

    ModelObject = go;
    EmitTransform = go.transform.Find("Emit");
    AddAnimator();

    ModelObject.transform.SetParent(this.Transform);
    ModelObject.transform.localPosition = Vector3.zero;
    ModelObject.transform.localRotation = Quaternion.identity;

    // 服务器下发的缩放
    Vector3 serverScale = Vector3.zero;
    float sx = DataObject.QueryPropFloat("sx");
    float sy = DataObject.QueryPropFloat("sy");
    float sz = DataObject.QueryPropFloat("sz");

    serverScale.x = sx;
    serverScale.y = sy;
    serverScale.z = sz;
    // The server scale is used only when all three axes are above 0. For example sx 1.2, sy 1.2,
    // sz 0 is ignored and Scale and ChangeResourceScale stay as they were.
    if (serverScale.x > 0 && serverScale.y > 0 && serverScale.z > 0) {
      mServerScaled = true;
      Scale = serverScale;
      ChangeResourceScale = serverScale;
    }

    if (qualityCulling == null) {
      qualityCulling = new QualityCulling.UnitObject();
    }

    OnDeadChange(null);
  }

  /// <summary>
  /// Visible models go to the Player layer for layerType 1 and the NPC layer for 2; any other
  /// layerType leaves the layer as it is. Hiding always uses InVisible, and the HUD follows state
  /// even without a model.
  /// </summary>
  public void SetModelActive(bool state, int layerType = 1) {
    if (this.ModelObject != null) {
      if (state) {
        if (layerType == 1) {
          GameTools.SetLayer(ModelObject.transform,
                             LayerMask.NameToLayer("Player"));
        } else if(layerType==2) {
          GameTools.SetLayer(ModelObject.transform,
                             LayerMask.NameToLayer("NPC"));
        }
      } else {
        GameTools.SetLayer(ModelObject.transform,
                           LayerMask.NameToLayer("InVisible"));
      }
    }

    if (HudComponent != null) {
      HudComponent.gameObject.SetActive(state);
    }
  }

  /// <summary>
  /// false saves the current controller center and radius into characterContrlData and applies
  /// data's; true restores the saved values. A false call has to come before true, and data must be
  /// non-null even when restoring.
  /// </summary>
  public void SetCharacterCtrl(bool status, ChangeRoleData data) {
    if (this.MoveComponent == null || this.MoveComponent.CharacterCtrl == null ||
        data == null) {
      return;
    }

    if (!status) {
      characterContrlData.center = this.MoveComponent.CharacterCtrl.center;
      characterContrlData.radius = this.MoveComponent.CharacterCtrl.radius;
      this.MoveComponent.CharacterCtrl.center = data.CtrlCenter;
      this.MoveComponent.CharacterCtrl.radius = data.CtrlRadius;
    } else {
      this.MoveComponent.CharacterCtrl.center = characterContrlData.center;
      this.MoveComponent.CharacterCtrl.radius = characterContrlData.radius;
    }
  }

  // 角色切换的时候暂停一会自动战斗，动画加载好了之后再开启
  private void RoleAutoFightChangeResourceComplete(params object[] args) {
    // Ends the 1.5 s pause that OnResourceChange starts, letting auto fight run again.
    TimerManager.Instance.RemoveTimer(
        "RoleAutoFightChangeResource", false);
    if (this.AutoFightComponent != null) {
      this.AutoFightComponent.IsChangeResource = false;
    }
  }

  /// <summary>
  /// For the role, this stops auto-move, completes any skill movement and pauses auto fight. A
  /// resource of "0" returns to the unit's own Resource property; any other value becomes ModelId
  /// with ChangeResource set. The model is then reloaded.
  /// </summary>
  public void OnResourceChange(string resource) {
    if (IsDestroyed) {
      return;
    }

    if (this is RoleObject ) {
      StopAutoMove(true, true);
      
      //角色在变身时会中断卡状态
      if (this.SkillComponent != null) {
        this.SkillComponent.OnSkillMovementCompleteCallback();
      }

      if (this.AutoFightComponent != null) {
        this.AutoFightComponent.IsChangeResource = true;
        // Removing the timer before adding it restarts the 1.5 s window when changes come in quick
        // succession.
        TimerManager.Instance.RemoveTimer(
            "RoleAutoFightChangeResource", false);
        TimerManager.Instance.AddOnceTimer(
            "RoleAutoFightChangeResource", 1.5f,
            RoleAutoFightChangeResourceComplete);
      }
    }

    if (this.AutoFightComponent != null) {
      // The auto-fight state is recorded before the model and its components are replaced.
      LastAutoFight = this.AutoFightComponent.AutoFight;
    }

    // 0表示切回角色资源
    if (resource.Equals("0")) {
      ModelId = DataObject.QueryPropString("Resource");
      SetIsArrow();
      if (this is RoleObject) {
        ChangeResource = false;
        SetChangeRoleBack(ModelId);
      }
    } else {
      ChangeResource = true;
      ModelId = resource.ToString();
      SetIsArrow();
      if (this is RoleObject) {
        SetChangeRoleData(ModelId);
      }
    }

    if (this is RoleObject || this is PlayerObject) {
      // 在切换模型后退出上一个特殊状态
      if (this.AnimatorComponent != null) {
        this.AnimatorComponent.ForcePlayAction(
            "Quit", true);
      }

      // Attachments and jewelry are dropped with the old model; LoadIUnitModelComplete loads
      // jewelry again only when the unit is not transformed.
      if (this.AttachmentComponent != null) {
        ChangeModelState = false;
        this.AttachmentComponent.Clear();
        this.AttachmentComponent = null;
        ClearJewelry();
      }
    }

    // LoadIUnitModel takes params object[], so ModelId arrives as args[0].
    LoadIUnitModel(ModelId);
  }

  /// <summary>
  /// Reads a "first,second" pair from game data, e.g. "3.5,7" gives 3.5 and 7. NPCs and model ids
  /// without an entry keep their current values.
  /// </summary>
  public void SetParabolaDistanceData(string modelId) {
    if (this is NpcObject) {
      return;
    }

    string distance = GameData.GetGameData("ParabolaDistance_" + modelId);
    if (string.IsNullOrEmpty(distance)) {
      return;
    }

    string[] arrs = distance.Split(',');
    mParabolaDistance1 = arrs[0].FloatParse();
    mParabolaDistance2 = arrs[1].FloatParse();
  }

  /// <summary>
  /// Casts this to RoleObject, and the shown callers only reach it for a RoleObject.
  /// </summary>
  public void SetChangeRoleData(string res) {
    (this as RoleObject).SetLockData(res);
    (this as RoleObject).SetRotateLerpData(res);
    (this as RoleObject).SetAtkUpTimeData(res);
    (this as RoleObject).SetParabolaDistanceData(res);
    string[] skillIds = null;
    // A res with no ChangeRoleInfo entry leaves the skill ids as they are. The skill ids are taken
    // only when all 12 slots are present.
    ChangeRoleData data = SkillData.GetChangeRoleInfo(res.LongParse());
    if (data == null) {
      return;
    }
    skillIds = data.Skills.Split(',');
    // Slots 0, 4, 5, 6 and 11 become the attack, roll, stunt, dash and roll-back ids; other slots
    // are not read here.
    if (skillIds.Length >= 12) {
      (this as RoleObject).mAttackId = skillIds[0].LongParse();
      (this as RoleObject).mRollId = skillIds[4].LongParse();
      (this as RoleObject).mStuntId = skillIds[5].LongParse();
      (this as RoleObject).mDashId = skillIds[6].LongParse();
      (this as RoleObject).mRollBackId = skillIds[11].LongParse();
    }
  }

  /// <summary>
  /// Same setup as SetChangeRoleData, but only the attack id from slot 0 is replaced, and only when
  /// at least 12 slots are present.
  /// </summary>
  public void SetCarrierRoleData(string res) {
    (this as RoleObject).SetLockData(res);
    (this as RoleObject).SetRotateLerpData(res);
    (this as RoleObject).SetAtkUpTimeData(res);
    (this as RoleObject).SetParabolaDistanceData(res);
    string[] skillIds = null;
    ChangeRoleData data = SkillData.GetChangeRoleInfo(res.LongParse());
    if (data == null) {
      return;
    }
    skillIds = data.Skills.Split(',');
    if (skillIds.Length >= 12) {
      (this as RoleObject).mAttackId = skillIds[0].LongParse();
    }
  }

  /// <summary>
  /// Restores the per-model data for the unit's own model and rebinds skills through BindModelSkill
  /// instead of reading ChangeRoleInfo.
  /// </summary>
  public void SetChangeRoleBack(string ModelId) {
    (this as RoleObject).SetLockData(ModelId);
    (this as RoleObject).SetRotateLerpData(ModelId);
    (this as RoleObject).SetParabolaDistanceData(ModelId);
    (this as RoleObject).SetAtkUpTimeData(ModelId);
    (this as RoleObject).BindModelSkill(ModelId);
  }

  /// <summary>
  /// Cancels the pending load timer for this unit and destroys the current components before
  /// building the load path. Roles and players use GetModelLoadPath, and NPCs get a path by
  /// subtype; other unit types keep an empty path.
  /// </summary>
  private void LoadIUnitModel(params object[] args) {
    if (IsDestroyed) {
      return;
    }
    string arg = (string)args[0];
    //先掐掉正在加载的模型
    TimerManager.Instance.RemoveTimer("OnResourceChange_" + Ident, false);

    DestroyComponent(false);
    string path = string.Empty;
    if (this is RoleObject || this is PlayerObject) {  
      path = GetModelLoadPath(arg, ChangeResource);
    } else if (this is NpcObject) {
      if (this is PartnerNpcObject) {
        path =ResourcesDefine.mCharacterPartnerPath + arg;
      } else if (Script == "StatueNpc") {
        path = ResourcesDefine.mCharacterRolePath + arg;
      } else {
        path = ResourcesDefine.mCharacterNpcPath + arg;
      }
    }

    // A pooled model completes at once; otherwise completion comes later through the asset
    // callback.
    if (PoolManager.Instance.InPool(path)) {
      GameObject goPool = PoolManager.Instance.GetPool(path);
      LoadIUnitModelComplete(goPool, arg);
    } else {
      // Packed as [path, arg]; LoadIUnitModelChangeComplete reads them back in the same order.
      ArrayList data = new ArrayList();
      data.Add(path);
      data.Add(arg);
      IResManager.Instance.LoadAsset(
          path, this.LoadIUnitModelChangeComplete, data, ".prefab", true);
    }
  }

  private void LoadIUnitModelChangeComplete(UnityEngine.Object o, object obj) {
    // A failed load leaves the unit without a new model, since the old components were already
    // destroyed.
    if (o == null) {
      return;
    }

    ArrayList data = obj as ArrayList;
    string path = (string)data[0];
    string arg = (string)data[1];
    GameObject go = UnityEngine.Object.Instantiate(o) as GameObject;
    go.name = path;
    LoadIUnitModelComplete(go, arg);
  }

  /// <summary>
  /// SetCompleteInfo runs before the scale choice so ChangeResourceScale already holds any server
  /// scale. A ChangeRoleInfo scale other than zero wins over it.
  /// </summary>
  private void LoadIUnitModelComplete(UnityEngine.GameObject go, string resource) {
    if (go == null || DataObject == null) {
      return;
    }
    HeadPoint = go.transform.Find("Headpoint");
    if (HeadPoint != null) {
      HeadPointLocalPos = HeadPoint.localPosition;
    }
    HitPoint = go.transform.Find("Hitpoint");
    SetCompleteInfo(go, true);
    ChangeRoleData data = SkillData.GetChangeRoleInfo(
        ModelId.LongParse());
    if (data != null) {
      if (data.Scale != Vector3.zero) {
        this.Scale = data.Scale;
      } else {
        Scale = ChangeResourceScale;
      }
    } else {
      Scale = ChangeResourceScale;
    }

    if (this is RoleObject) {
      // "0" reports the return to the own model with null data; otherwise listeners receive the
      // ChangeRoleInfo for the new resource.
      if (resource == "0") {
        ClientEventManager.Instance.DispatchEvent(
            "Role_ChangeResource", null);
      } else {
        data = SkillData.GetChangeRoleInfo(resource.ToString().LongParse());
        ClientEventManager.Instance.DispatchEvent(
            "Role_ChangeResource", data);
      }

      ((RoleObject)this).CheckSkillVisble = true;
    }

    if (this is RoleObject) {
      ((RoleObject)this).BindModelSkill(ModelId);

      AddAudioListener();
      AddAutoFightBase();
    }

    if (this is RoleObject || this is PlayerObject) {
      if (mIsArrow) {
        AddArrowAIMIKBase();
      }

      // Fashion colors, parts and jewelry load only for the unit's own model and not for the
      // temporary role job.
      if (!ChangeResource && Job != GameDefine.TempRoleJob) {
        LoadFashionColor();
        UpdateFashionParts();
        LoadJewelry();
      }
    }


    // Components are added after the model is in place.
    AddAnimator();
    AddSkillBase();
    AddFightBase();
    AddMoveBase();
    AddWeaponBase();
    AddFSMBase();

    //角色创建出来时，调用时装开关，避免服务器没有下发Unit的时装状态
    if (this is RoleObject || this is PlayerObject) {
      OnChuangongChange("");
      CheckPlayerBornDead();
    }

    ChangeModelState = false;

    if (Script.Equals("StatueNpc")) {
      AnimatorComponent.ForcePlayAction ("NormalIdle", true);
    }
  }

  /// <summary>
  /// mIsDead holds the previous state, so only the changes 1 to 0 (revive) and 0 to 1 (death) run
  /// their side effects. With no DataObject the unit is marked dead and nothing else happens.
  /// </summary>
  private void OnDeadChange(IGameSceneObj sceneObj) {
    if (DataObject == null) {
      mIsDead = true;
      return;
    }

    int dead = DataObject.QueryPropInt("Dead");
    if (mIsDead && dead == 0) {
      if (this.AnimatorComponent != null) {
        StopAutoMove(true, true);
        AnimatorComponent.ForcePlayAction(ActionDefine.Idle, true);
        CameraManager.Instance.ResetCamera();
      }

      if (this is RoleObject) {
        CameraManager.Instance.CloseColorGray();
      }

      if (this is NpcObject && Script == "WorldWarBattleNpc") {
        (this as NpcObject).ClearSealEffect();
      }
    } else if (!mIsDead && dead == 1) {
      if (this.MoveComponent != null && !(this is NpcObject)) {
        // 无敌Buff消失之后飞行发飞会有走到一半不再继续移动的情况
        this.MoveComponent.StopAutoMoveDead();
      }

      if (this.MoveComponent != null && this is NpcObject && mCurrentMotionMode == ClientConstDefine.MOTION_MODE.MMODE_MOTION) {
          this.MoveComponent.StopAutoMoveDead();
      }

      if ((this is RoleObject || this is NpcObject) && this.AnimatorComponent != null) {
        CameraManager.Instance.EndCamera(Ident.ToString());
      }

      if (this is RoleObject) {
        CameraManager.Instance.StartColorGray(int.MaxValue);
      }

      if (this.MoveComponent != null) {
        this.MoveComponent.mIsFly = false;
      }

      if (this.FightComponent != null) {
        //emm 护盾的受击一击效果的闪光
        this.FightComponent.ResetRim();
      }

      UnitObjectManager.Instance.SetRemoveWorldNpc(this);
    }

    // Only 1 counts as dead; any other value sets mIsDead to false.
    mIsDead = dead == 1 ? true : false;

    if (this.WeaponComponent != null) {
      this.WeaponComponent.SetFMEffectShow(mIsDead);
    }

    if (this is PlayerObject && HudComponent != null) {
      (HudComponent as HUDRole).SetPlayerCureTeamIcon();
    }

    // GuideNpc units return here, so their HUD is never freed on death.
    if (mScript == "GuideNpc") {
      // 新手副本而桌子不需要Hp为0时Hud消失
      HUDRole hud = HudComponent as HUDRole;
      if (hud != null) {
        hud.HideHpUnit();
      }
      return;
    }

    if (mIsDead) {
      if (HudComponent == null) {
        return;
      }

      HudComponent.UpdateHp(0);

      if (this is NpcObject && Script == "WorldWarBattleNpc") {
        return;
      }

      // Roles and players keep their HUD when dead; other units free it, except WorldWarBattleNpc,
      // which returns above.
      if (HudComponent != null && !IsRole && !IsPlayer) {
        FreeHUD();
      }
    }
  }

  public void BindProp(string propName, BindCallBackDelelage callBack,
                       bool firstCall) {
    // Registers a property callback for this unit through BindPropManager; firstCall is passed
    // through unchanged.
    BindPropManager.BindProp(this, propName, callBack, firstCall);
  }

  public void UnBindProp() {
    // Removes every binding registered under this unit's Ident string.
    BindPropManager.UnBindAllProp(Ident.ToString());
  }

  /// <summary>
  /// Empty here; this file only calls FreeHUD, and the body is empty in this class.
  /// </summary>
  public virtual void AddHud(string name, int hp, int maxHp) {
  }

  protected virtual void FreeHUD() {
  }

  /// <summary>
  /// 人物或NPC头顶挂点
  /// </summary>
  /// <returns>The head position.</returns>
  public Vector3 GetHeadPosition() {
    // While sitting, the head is searched first by a short path and then by the full bone chain,
    // and the result is cached in ModelHeadPoint. Otherwise HeadPoint is used and found lazily.
    // Vector3.zero is returned when nothing is found.
    if (mSitDownState) {
      if (ModelHeadPoint != null) {
        return ModelHeadPoint.position;
      }

      if (ModelObject != null) {
        ModelHeadPoint =
            ModelObject.transform.Find("Bip001 Head/Headpoint");
        if (ModelHeadPoint == null) {
          ModelHeadPoint = ModelObject.transform.Find(
              "Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 Head/Headpoint");
        }

        if (ModelHeadPoint != null) {
          return ModelHeadPoint.position;
        }
      }
    } else {
      if (HeadPoint != null) {
        return HeadPoint.position;
      }

      if (ModelObject != null) {
        HeadPoint =
            ModelObject.transform.Find("Headpoint");
        if (HeadPoint != null) {
          return HeadPoint.position;
        }
      }
    }

    return Vector3.zero;
  }
}
