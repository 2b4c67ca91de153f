using XLua;

/// <summary>
///  客户端战斗管理器
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class ClientBattleManager
{
    private static ClientBattleManager _instance = null;
    public static ClientBattleManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ClientBattleManager();
                // A new instance always starts in PVP mode; callers switch to PVE through
                // BattleType.
                _instance.BattleType = BattleTypeEnum.PVP;
            }
            return _instance;
        }
    }

    private int battleType;
    public int BattleType
    {
        get
        {
            return battleType;
        }
        set
        {
            battleType = value;
        }
    }

    /// <summary>
    /// 同步随机种子
    /// </summary>
    public int RandSeed
    {
        // This property is write-only and seeds Unity's global random generator, which IsCrit
        // draws from. Client crit rolls follow the synced sequence only if nothing else calls
        // UnityEngine.Random between seeding and rolling.
        set
        {
            UnityEngine.Random.InitState(value);
        }
    }

    /// <summary>
    /// 释放技能
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="skillId"></param>
    public void ReleaseAttack(IUnitObject sender, long skillId, int step)
    {
        sender.SkillComponent.PlaySkillAction(ActionDefine.Attack, step);
    }

    /// <summary>
    /// 释放技能后将技能及角色的朝向发送给服务器
    /// </summary>
    /// <param name="skillId"></param>
    /// <param name="vec"></param>
    public void ReleaseAttack2Server(IUnitObject sender, long skillId, UnityEngine.Vector3 vec)
    {
        SendSkill(skillId, vec);
    }

    public void ReleaseRemoteAttack2Server(IUnitObject sender, SysUtils.ObjID ibjId, long skillId, UnityEngine.Vector3 position)
    {
        SendSkillRemote(skillId, ibjId, position);
    }

    /// <summary>
    /// 释放技能
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="turn2Target">转向目标</param>
    /// <param name="skillId"></param>
    public void OnServerReleaseAttack(IUnitObject sender, IUnitObject turn2Target, long skillId)
    {
        SkillInfo info = SkillData.GetSkillInfo(skillId);

        // Without an animator nothing plays. NPCs are forced to the action named "Attack_" plus
        // the attack step; all other units go through PlayAttackAction.
        if (sender.AnimatorComponent != null)
        {
            if (sender is NpcObject)
            {
                sender.AnimatorComponent.ForcePlayAction(GameTools.StringBuilder("Attack_", info.mAttackStep));
            }
            else
            {
                sender.AnimatorComponent.PlayAttackAction(info.mAttackStep);
            }
        }
    }

    /// <summary>
    /// 释放远程技能
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="skillId"></param>
    /// <param name="position"></param>
    public void OnServerReleaseRemote(IUnitObject sender, long skillId, UnityEngine.Vector3 position)
    {
        // The remote position is stored only when an animator exists; without one, the call has no
        // effect.
        if (sender.AnimatorComponent != null)
        {
            SkillInfo info = SkillData.GetSkillInfo(skillId);
            sender.AnimatorComponent.PlayArrowAction(info.mAttackStep);
            sender.SkillComponent.RemotePosition = position;
        }
    }

    /// <summary>
    /// 释放翻滚
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="skillId"></param>
    /// <param name="vec"></param>
    public void ReleaseRoll(IUnitObject sender, long skillId, UnityEngine.Vector3 vec)
    {
        // A roll request is ignored completely while isRollAndNotRock is set; no animation plays
        // and nothing is sent.
        if (sender.AnimatorComponent.isRollAndNotRock)
        {
            return;
        }
        // Inside the roll-back window, the rock variant is forced. When isRollAndRock is already
        // set, neither branch plays, but the skill is still sent to the server below.
        if (sender.AnimatorComponent.IsRollBackTime() && !sender.AnimatorComponent.isRollAndRock)
        {
            sender.AnimatorComponent.ForcePlayAction(ActionDefine.RockRoll);
        }
        else if(!sender.AnimatorComponent.isRollAndRock)
        {
            sender.AnimatorComponent.ForcePlayAction(ActionDefine.Roll);
        }
        SendSkill(skillId, vec);
    }

    /// <summary>
    /// 释放翻滚回避
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="skillId"></param>
    public void ReleaseRollBack(IUnitObject sender, long skillId, UnityEngine.Vector3 vec)
    {
        // Same gating as ReleaseRoll, using the roll-back animations instead.
        if (sender.AnimatorComponent.isRollAndNotRock)
        {
            return;
        }
        if (sender.AnimatorComponent.IsRollBackTime() && !sender.AnimatorComponent.isRollAndRock)
        {
            sender.AnimatorComponent.ForcePlayAction(ActionDefine.RockRollBack);
        }
        else if(!sender.AnimatorComponent.isRollAndRock)
        {
            sender.AnimatorComponent.ForcePlayAction(ActionDefine.RollBack);
        }
        SendSkill(skillId, vec);
    }

    /// <summary>
    /// 释放突进技能
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="skillId"></param>
    public void ReleaseStunt(IUnitObject sender, long skillId, UnityEngine.Vector3 vec)
    {
        SendSkill(skillId, vec);
    }

    /// <summary>
    /// 冲刺
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="skillId"></param>
    /// <param name="vec"></param>
    public void ReleaseDash(IUnitObject sender, long skillId, UnityEngine.Vector3 vec)
    {
        SendSkill(skillId, vec);
    }

    /// <summary>
    /// 发送角色技能（翻滚/抬肩击退/突进/冲刺/）
    /// </summary>
    /// <param name="skillId"></param>
    /// <param name="vec"></param>
    private void SendSkill(long skillId, UnityEngine.Vector3 vec)
    {
        float angle;
        UnityEngine.Quaternion rotat = UnitObjectManager.Instance.mRoleObject.Rotation;
        UnityEngine.Vector3 ro = rotat.eulerAngles;
        // Only the yaw is sent, converted from degrees to radians. For example, a role facing 90°
        // sends about 1.5708.
        angle = ro.y * UnityEngine.Mathf.Deg2Rad;
        // Packet order for command 200 is skill id, role position x/y/z, yaw in radians, target
        // point x/y/z, then target object. The server reads fields by position, so the order must
        // not change.
        SysUtils.VarList varList = SysUtils.VarList.GetVarList();
        varList.AddInt64(skillId);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.x);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.y);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.z);
        varList.AddFloat(angle);
        varList.AddFloat(vec.x);
        varList.AddFloat(vec.y);
        varList.AddFloat(vec.z);
        // A zero object id means the skill has no target object.
        varList.AddObject(SysUtils.ObjID.zero);
        GameCommand.SendCustom(200, varList);
    }

    /// <summary>
    /// 远程技能处理
    /// </summary>
    /// <param name="skillId"></param>
    /// <param name="objId"></param>
    /// <param name="position"></param>
    private void SendSkillRemote(long skillId, SysUtils.ObjID objId, UnityEngine.Vector3 position)
    {
        float angle;
        UnityEngine.Quaternion rotat = UnitObjectManager.Instance.mRoleObject.Rotation;
        UnityEngine.Vector3 ro = rotat.eulerAngles;
        angle = ro.y * UnityEngine.Mathf.Deg2Rad;
        SysUtils.VarList varList = SysUtils.VarList.GetVarList();
        varList.AddInt64(skillId);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Position.x);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Position.y);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Position.z);
        varList.AddFloat(angle);
        // A point closer than 0.3 to the role is replaced by a point 0.3 ahead of the role's
        // facing. For example, a target at the role's feet becomes Position + forward * 0.3, so
        // the server never gets a direction of near zero length.
        if (UnityEngine.Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, position) < 0.3f)
        {
            position = UnitObjectManager.Instance.mRoleObject.Position + UnitObjectManager.Instance.mRoleObject.Transform.forward * 0.3f;
        }
        varList.AddFloat(position.x);
        varList.AddFloat(position.y);
        varList.AddFloat(position.z);
        varList.AddObject(objId);
        GameCommand.SendCustom(200, varList);
    }

    /// <summary>
    /// 服务器执行翻滚
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="skillId"></param>
    public void OnServerReleaseRoll(IUnitObject sender, long skillId)
    {
        SkillInfo info = SkillData.GetSkillInfo(skillId);
        // Only the first step of the skill is looked up. A missing step is logged; otherwise the
        // method currently has no further effect.
        int step = info.mSkillSteps[0];
        SkillStepInfo stepInfo = SkillData.GetSkillStepInfo(step);
        if (stepInfo == null)
        {
            LogManager.Instance.LogError("OnServerReleaseRoll null:", skillId, "  ", step);
            return;
        }
    }

    /// <summary>
    /// 释放技能
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="skillId"></param>
    /// <param name="vec"></param>
    public void ReleaseSkill(IUnitObject sender, long skillId, UnityEngine.Vector3 vec)
    {
        float angle;
        UnityEngine.Quaternion rotat = UnitObjectManager.Instance.mRoleObject.Rotation;
        UnityEngine.Vector3 ro = rotat.eulerAngles;
        angle = ro.y * UnityEngine.Mathf.Deg2Rad;

        SysUtils.VarList varList = SysUtils.VarList.GetVarList();
        varList.AddInt64(skillId);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.x);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.y);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.z);
        varList.AddFloat(angle);
        if (UnityEngine.Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, vec) < 0.3f)
        {
            vec = UnitObjectManager.Instance.mRoleObject.Position + UnitObjectManager.Instance.mRoleObject.Transform.forward * 0.3f;
        }
        varList.AddFloat(vec.x);
        varList.AddFloat(vec.y);
        varList.AddFloat(vec.z);
        varList.AddObject(SysUtils.ObjID.zero);
        // This overload adds the sender's ident as a tenth field after the target object, one more
        // than SendSkill sends.
        varList.AddObject(sender.Ident);
        GameCommand.SendCustom(200, varList);
    }

    public void ReleaseSkillWithParams(IUnitObject sender, UnityEngine.Vector3 pos, long skillId, SysUtils.ObjID objId = default(SysUtils.ObjID))
    {
        float angle;
        UnityEngine.Quaternion rotat = UnitObjectManager.Instance.mRoleObject.Rotation;
        UnityEngine.Vector3 ro = rotat.eulerAngles;
        angle = ro.y * UnityEngine.Mathf.Deg2Rad;
        SysUtils.VarList varList = SysUtils.VarList.GetVarList();
        varList.AddInt64(skillId);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.x);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.y);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.z);
        varList.AddFloat(angle);
        varList.AddFloat(pos.x);
        // The role's own height is sent instead of pos.y, so the target point is flattened onto
        // the role's level.
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.y);
        varList.AddFloat(pos.z);
        varList.AddObject(objId);
        varList.AddObject(sender.Ident);
        GameCommand.SendCustom(200, varList);
    }

    /// <summary>
    /// 释放技能
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="skillId"></param>
    /// <param name="objId"></param>
    public void ReleaseSkill(IUnitObject sender, long skillId, SysUtils.ObjID objId)
    {
        float angle;
        UnityEngine.Quaternion rotat = UnitObjectManager.Instance.mRoleObject.Rotation;
        UnityEngine.Vector3 ro = rotat.eulerAngles;
        angle = ro.y * UnityEngine.Mathf.Deg2Rad;

        SysUtils.VarList varList = SysUtils.VarList.GetVarList();
        varList.AddInt64(skillId);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.x);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.y);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.z);
        varList.AddFloat(angle);
        // A targeted skill sends the role's own position as the target point and relies on objId
        // for the target.
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.x);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.y);
        varList.AddFloat(UnitObjectManager.Instance.mRoleObject.Transform.position.z);
        varList.AddObject(objId);
        varList.AddObject(sender.Ident);
        GameCommand.SendCustom(200, varList);
    }

    public void OnServerReleaseSkill(IUnitObject sender, IUnitObject enemy, long skillId, long uuid, UnityEngine.Vector3 pos, long skillIndex)
    {
        // Skill ids with no SkillInfo are logged and dropped, so no effect plays for them.
        SkillInfo info = SkillData.GetSkillInfo(skillId);
        if (info == null)
        {
            LogManager.Instance.LogError("SkillInfo is null!");
            return;
        }
        EffectManager.Instance.PlaySkill(sender, info, uuid, enemy, pos, skillIndex);
    }

    public void OnServerReleaseSkill(IUnitObject sender, long skillId, long uuid, System.Collections.Generic.List<UnityEngine.Vector3> position, long skillIndex)
    {
        SkillInfo info = SkillData.GetSkillInfo(skillId);
        if (info == null)
        {
            LogManager.Instance.LogError("SkillInfo is null!");
            return;
        }
        EffectManager.Instance.PlaySkill(sender, info, uuid, position, skillIndex);
    }

    public void OnServerReleaseSkill(IUnitObject sender, System.Collections.Generic.List<SysUtils.ObjID> targets, long skillId, long uuid, long skillIndex)
    {
        LogManager.Instance.LogFight("OnServerReleaseSkill muti:", skillId);
        SkillInfo info = SkillData.GetSkillInfo(skillId);
        if (info == null)
        {
            LogManager.Instance.LogError("SkillInfo is null!");
            return;
        }
        EffectManager.Instance.PlaySkill(sender, info, uuid, targets, skillIndex);
    }

    /// <summary>
    /// 发送移动坐标到服务器
    /// </summary>
    /// <param name="src"></param>
    /// <param name="vec"></param>
    public void SendRolePosition2Server(UnityEngine.Vector3 src, UnityEngine.Vector3 vec, float speed)
    {
        RoleObject roleObj = UnitObjectManager.Instance.mRoleObject;
        // This differs from SendRoleNoOrientPosition2Server only in the last argument, PI here and
        // 0 there.
        GameCommand.RequestRoleCustomMove(7169, src.x, src.y, src.z, vec.x, vec.y, vec.z, speed, (float)System.Math.PI);
    }

    //技能同步转向命令
    public void SendRoleNoOrientPosition2Server(UnityEngine.Vector3 src, UnityEngine.Vector3 vec, float speed)
    {
        RoleObject roleObj = UnitObjectManager.Instance.mRoleObject;

        GameCommand.RequestRoleCustomMove(7169, src.x, src.y, src.z, vec.x, vec.y, vec.z, speed, 0.0f);
    }

    public void SendRoleBeHurtPosition2Server(UnityEngine.Vector3 src, UnityEngine.Vector3 vec, float speed)
    {
    }
    /// <summary>
    /// 发送技能到服务器（水晶手雷）
    /// </summary>
    /// <param name="skillId"></param>
    /// <param name="objId"></param>
    /// <param name="pos"></param>
    /// <param name="skillIndex"></param>
    public void SendSpecialSkill2Server(long skillId, SysUtils.ObjID objId, UnityEngine.Vector3 pos, long skillIndex)
    {
        // Packet order for command 202 is skill id, object id, skill index, yaw in radians, then
        // position x/y/z. This differs from the command 200 layout.
        SysUtils.VarList varList = SysUtils.VarList.GetVarList();
        varList.AddInt64(skillId);
        varList.AddObject(objId);
        varList.AddInt64(skillIndex);
        UnityEngine.Quaternion rotat = UnitObjectManager.Instance.mRoleObject.Rotation;
        UnityEngine.Vector3 ro = rotat.eulerAngles;
        float angle = ro.y * UnityEngine.Mathf.Deg2Rad;
        varList.AddFloat(angle);
        varList.AddFloat(pos.x);
        varList.AddFloat(pos.y);
        varList.AddFloat(pos.z);

        GameCommand.SendCustom(202, varList);
    }

    /// <summary>
    /// 【特殊技能】特殊技能一段状态同步
    /// </summary>
    /// <param name="skillId"></param>
    /// <param name="skillIndex"></param>
    public void SendSpecialSkillSycState2Server(long skillId, long skillIndex)
    {
        // Command 203 carries only the skill id and skill index.
        SysUtils.VarList varList = SysUtils.VarList.GetVarList();
        varList.AddInt64(skillId);
        varList.AddInt64(skillIndex);

        GameCommand.SendCustom(203, varList);
    }
}

/// <summary>
/// 战斗类型枚举
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class BattleTypeEnum
{
    /// <summary>
    /// These are the values stored in ClientBattleManager.BattleType.
    /// </summary>
    public const int PVE = 1;
    public const int PVP = 2;
}
