/*
 * Runs skill steps and long-lived effects each frame, and spawns prefab-based visual effects, all
 * from one scene-wide singleton. Most Play methods look up an effect id through SkillData, build a
 * prefab path from it, and pass that path to the path-based PlayEffect, or to a PlayWarningEffect
 * body. Those bodies reuse an instance from PoolManager when one is pooled under that path.
 * Otherwise they load the prefab and finish in a completion callback that receives its arguments
 * packed by position in an ArrayList. Active skill steps live in mSkillSteps and move into
 * per-type lists in mSkillDics when removed, ready for reuse. Awake must run before any other
 * member, and the owner must call OnUpdate each frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;

/// <summary>
/// XLua attributes: the first marks the class for stateless hotfix patching, the second controls
/// how it is exposed to Lua.
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class EffectManager : MonoBehaviour
{
    /// <summary>
    /// Intentionally empty: Unity constructs MonoBehaviours itself, so all real setup is done in
    /// Awake.
    /// </summary>
    public EffectManager()
    {
    }

    /// <summary>
    /// Null until some EffectManager's Awake has run; if several exist, the one whose Awake ran
    /// last is returned.
    /// </summary>
    public static EffectManager Instance
    {
        get
        {
            return EffectManager._Instance;
        }
    }

    private void Awake()
    {
        // The collections are created here, not at declaration, so any member used before Awake
        // would meet null lists.
        EffectManager._Instance = this;
        this.mSkillSteps = new List<ISkillStep>();
        this.mEffects = new List<IEffect>();
        this.mSkillDics = new Dictionary<Type, List<ISkillStep>>();
    }

    /// <summary>
    /// Creates an IEffect from the type string and ids. When the factory returns null, nothing is
    /// registered and no error is logged. effectId2 defaults to 0 for effects that need only one
    /// id.
    /// </summary>
    public void PlayServerEffect(string effectType, long effectId, SysUtils.ObjID sender, SysUtils.ObjID reviever, long effectId2 = 0)
    {

		IEffect effect = IEffect.CreateEffect(effectType, effectId, effectId2);
        if (effect == null)
        {
            return;
        }

        // The two identities are set before OnInit, so they are already in place when it runs.
        // RemoveSpecailEffect later matches on these same two values.
        effect.SenderIdent = sender;
        effect.ReceiverIdent = reviever;
        effect.OnInit();
        // From here the effect is updated every frame by UpdateEffect until one of the
        // RemoveSpecailEffect overloads takes it out.
        this.AddSpecailEffect(effect);
		
    }

    /// <summary>
    /// Handles only the type string "DESTORY_LINE_EFFECT", spelled exactly as in the case label.
    /// Any other type string is ignored without a message.
    /// </summary>
    public void RemoveServerEffect(string effectType, long effectId, SysUtils.ObjID sender, SysUtils.ObjID reviever)
    {
		switch (effectType)
		{
			case "DESTORY_LINE_EFFECT":
				{
					// Removes by effect id, with the sender and receiver matched in either order.
					this.RemoveSpecailEffect(effectId, sender, reviever);
				}
				break;

		}

    }

    /// <summary>
    /// Single-target overload. Which argument is used depends on the step's concrete class:
    /// Common_Skill_Remote2 stores enemy as its forward target, Common_Skill_Remote3 stores it as a
    /// follow target, and Common_Skill_TargetAOE1 stores pos. Every other step class ignores both
    /// enemy and pos.
    /// </summary>
    public void PlaySkill(IUnitObject sender, SkillInfo si, long uuid, IUnitObject enemy, UnityEngine.Vector3 pos, long skillIndex)
    {
        ISkillStep skillStep = ISkillStep.CreateSkillStep(si.mSkillStepType, si.mSkillId.ToString(), 1);
        if (skillStep is Common_Skill_Remote2)
        {
            (skillStep as Common_Skill_Remote2).mForwardTarget = enemy;
        }
        else if (skillStep is Common_Skill_Remote3)
        {
            (skillStep as Common_Skill_Remote3).mFollowTarget = enemy;
        }
        else if (skillStep is Common_Skill_TargetAOE1)
        {
            (skillStep as Common_Skill_TargetAOE1).mTargetPos = pos;
        }

        // In this overload UUID is assigned before OnInit, while the two list overloads below
        // assign it after. The uuid is also the key that GetSkill searches for in
        // ChangeSkillState.
        skillStep.UUID = uuid;
        skillStep.OnInit(sender, si.mSkillId, 1);
        skillStep.SkillIndex = skillIndex;
        // AddSkillStep ignores a step that is already in the active list, so playing the same
        // instance twice does not double its updates.
        this.AddSkillStep(skillStep);
    }

    /// <summary>
    /// Multi-target overload: only Common_Skill_MutiTargetAOE1 receives the id list. The list
    /// reference itself is stored, so later changes the caller makes to it are visible to the step.
    /// </summary>
    public void PlaySkill(IUnitObject sender, SkillInfo si, long uuid, List<SysUtils.ObjID> targets, long skillIndex)
    {
        ISkillStep skillStep = ISkillStep.CreateSkillStep(si.mSkillStepType, si.mSkillId.ToString(), 1);
        if (skillStep is Common_Skill_MutiTargetAOE1)
        {
            (skillStep as Common_Skill_MutiTargetAOE1).mTargetIDs = targets;
        }

        skillStep.OnInit(sender, si.mSkillId, 1);
        skillStep.UUID = uuid;
        skillStep.SkillIndex = skillIndex;
        this.AddSkillStep(skillStep);
    }

    /// <summary>
    /// Multi-position overload. The two separate type tests hand the same positions list to either
    /// AOE class. The list reference is shared with the caller, not copied.
    /// </summary>
    public void PlaySkill(IUnitObject sender, SkillInfo si, long uuid, List<Vector3> positions, long skillIndex)
    {
        ISkillStep skillStep = ISkillStep.CreateSkillStep(si.mSkillStepType, si.mSkillId.ToString(), 1);
        if (skillStep is Common_Skill_MutiPositionAOE)
        {
            (skillStep as Common_Skill_MutiPositionAOE).mPositions = positions;
        }

        if (skillStep is Common_Skill_MutiPositionFlyAOE)
        {
            (skillStep as Common_Skill_MutiPositionFlyAOE).mPositions = positions;
        }

        skillStep.OnInit(sender, si.mSkillId, 1);
        skillStep.UUID = uuid;
        skillStep.SkillIndex = skillIndex;
        this.AddSkillStep(skillStep);
    }

    /// <summary>
    /// Forwards a state change to the active step with this uuid. A missing step is logged and
    /// ignored. Steps whose Sender is a RoleObject are skipped here, so their OnStateChange is not
    /// driven through this method.
    /// </summary>
    public void ChangeSkillState(long uuid)
    {
        ISkillStep skill = this.GetSkill(uuid);
        if (skill == null)
        {
            LogManager.Instance.Log("ChangeSkillState step null:", uuid);
            return;
        }

        if (skill.Sender != null && skill.Sender is RoleObject)
        {
            return;
        }

        skill.OnStateChange();
    }

    /// <summary>
    /// Linear search of the active list only. Steps sitting in the mSkillDics pool are never found.
    /// It returns the first match, or null.
    /// </summary>
    private ISkillStep GetSkill(long uuid)
    {
        int count = this.mSkillSteps.Count;

        for (int i = 0; i < count; i++)
        {
            if (this.mSkillSteps[i].UUID == uuid)
            {
                return this.mSkillSteps[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the first active step whose Sender is the same reference as UnitObjectManager's
    /// mRoleObject, or null if that unit has no active step.
    /// </summary>
    public ISkillStep GetRoleCurrentSkill()
    {
        int count = this.mSkillSteps.Count;

        for (int i = 0; i < count; i++)
        {
            if (this.mSkillSteps[i].Sender == UnitObjectManager.Instance.mRoleObject)
            {
                return this.mSkillSteps[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Plays the effect on the unit's transform, with band set and a 3-second lifetime. The
    /// completion callback stores the instance in mCSEffect. For an async load the field stays null
    /// until the prefab arrives, so StopCSEffect called before then has nothing to stop. A second
    /// call replaces the stored instance with the newer one.
    /// </summary>
    public void PlayCSEffect(IUnitObject unit, string path)
    {
        this.PlayEffect(unit, unit.Transform, unit.Position, true, path, false, this.PlayCSEffectLoadComplete, 0f, 3f);
    }

    private void PlayCSEffectLoadComplete(GameObject go)
    {
        this.mCSEffect = go;
    }

    /// <summary>
    /// Returns the stored instance to PoolManager and forgets it. Unity's overloaded != treats a
    /// destroyed GameObject as null, so a destroyed instance is just skipped.
    /// </summary>
    public void StopCSEffect()
    {

        if (this.mCSEffect != null)
        {
            PoolManager.Instance.AddPool(this.mCSEffect, false);
            this.mCSEffect = null;
        }
    }

    /// <summary>
    /// Sets the NcCurveAnimation duration on the child at the relative path "w1/p" to the warning
    /// time. Prefabs without that child or component are left unchanged.
    /// </summary>
    private void SetWarningEffectTime(Transform t, float time)
    {
        Transform transform = t.Find("w1/p");

        if (transform == null)
        {
            return;
        }

        NcCurveAnimation component = transform.GetComponent<NcCurveAnimation>();
        if (component == null)
        {
            return;
        }

        component.m_fDurationTime = time;
    }

    /// <summary>
    /// Basic warning effect, placed at the sender's position and facing. Unlike the mIsSkill branch
    /// of PlayEffect, the path never includes a quality folder. A pooled instance is reconfigured
    /// on the spot; otherwise the prefab is loaded and LoadWarningEffectComplete1 spawns it.
    /// </summary>
    public void PlayWarningEffect(IUnitObject sender, int effectId, float time)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        // In this overload the placement unit is always the sender. The target overload below
        // reuses the same variable for a separate target.
        IUnitObject unitObject = sender;
        if (skillEffectInfo == null)
        {
            LogManager.Instance.Log("play effect null:" + effectId);
            return;
        }

        string str = string.Empty;
        str = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, skillEffectInfo.mSkillEffectPath});
        if (PoolManager.Instance.InPool(str))
        {
            GameObject pool = PoolManager.Instance.GetPool(str);
            // Detaching puts the reused instance back into world space before it is positioned.
            pool.transform.parent = null;
            ISkillEffect component = pool.GetComponent<ISkillEffect>();

            if (component != null)
            {
                // Clears the instance's previous timing before the new duration is set.
                component.ResetTime();
                component.DestroyTime = time;
                component.Sender = sender;
                component.Warning = true;
            }

            pool.transform.position = unitObject.Position;
            pool.transform.rotation = GameTools.GetRotationY(unitObject.Rotation);
            this.SetWarningEffectTime(pool.transform, time);
            GameTools.ResumeEffect(pool.transform);
            return;
        }

        // The order must match the indexes read in LoadWarningEffectComplete1: 0 path, 1 effect
        // Sender, 2 placement unit, 3 time. The time is boxed as a float; the callback unboxes it
        // with (float), which would throw for any other boxed type.
        ArrayList arrayList = new ArrayList();
        arrayList.Add(str);
        arrayList.Add(sender);
        arrayList.Add(unitObject);
        arrayList.Add(time);
        IResManager.Instance.LoadAsset(str, new LoadComplete(this.LoadWarningEffectComplete1), arrayList, ".prefab", true);

    }

    /// <summary>
    /// Completion for the basic and target warning overloads. Index 1 becomes the effect's Sender,
    /// and index 2 supplies position and Y facing. A failed load or a null unit ends without
    /// spawning.
    /// </summary>
    private void LoadWarningEffectComplete1(UnityEngine.Object o, object obj)
    {
        ArrayList arrayList = (ArrayList)obj;
        string name = (string)arrayList[0];
        IUnitObject unitObject = (IUnitObject)arrayList[1];
        IUnitObject effectSender = (IUnitObject)arrayList[2];
        float destroyTime = (float)arrayList[3];
        // The unboxing above happens before this check, so the list must be well formed even when
        // the load fails.
        if (o == null)
        {
            return;
        }

        if (unitObject == null || effectSender == null)
        {
            return;
        }

        GameObject gameObject = UnityEngine.Object.Instantiate(o) as GameObject;
        gameObject.transform.SetParent(null);
        // A new ISkillEffect component is added to the fresh instance. The pooled path only
        // fetches an existing one.
        ISkillEffect skillEffect = gameObject.AddComponent<ISkillEffect>();
        if (skillEffect != null)
        {
            skillEffect.DestroyTime = destroyTime;
            skillEffect.Sender = unitObject;
            skillEffect.Warning = true;
        }

        gameObject.transform.position = effectSender.Position;
        gameObject.transform.rotation = GameTools.GetRotationY(effectSender.Rotation);
        // The instance is named with the load path, the same string used as the pool key when it
        // is looked up.
        gameObject.name = name;
        this.SetWarningEffectTime(gameObject.transform, destroyTime);
    }

    /// <summary>
    /// Same flow as the basic warning overload, plus an extra turn of angle degrees about the
    /// effect's own Y axis. An angle of exactly 0 skips the Rotate call.
    /// </summary>
    public void PlayWarningEffect(IUnitObject sender, int effectId, float time, float angle)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        IUnitObject unitObject = sender;
        if (skillEffectInfo == null)
        {
            LogManager.Instance.Log("play effect null:" + effectId);
            return;
        }

        string empty = string.Empty;
        empty = GameTools.StringBuilder(new object[] { ResourcesDefine.mSkillEffectPath, skillEffectInfo.mSkillEffectPath });
        if (PoolManager.Instance.InPool(empty))
        {
            GameObject pool = PoolManager.Instance.GetPool(empty);
            pool.transform.parent = null;
            ISkillEffect component = pool.GetComponent<ISkillEffect>();
            if (component != null)
            {
                component.ResetTime();
                component.DestroyTime = time;
                component.Sender = sender;
                component.Warning = true;
            }

            pool.transform.position = unitObject.Position;
            pool.transform.rotation = GameTools.GetRotationY(unitObject.Rotation);
            if (angle != 0f)
            {
                pool.transform.Rotate(0f, angle, 0f);
            }

            this.SetWarningEffectTime(pool.transform, time);
            GameTools.ResumeEffect(pool.transform);
        }
        else
        {
            ArrayList arrayList = new ArrayList();
            arrayList.Add(empty);
            arrayList.Add(sender);
            arrayList.Add(unitObject);
            arrayList.Add(time);
            arrayList.Add(angle);
            // Index 4 carries the angle; LoadWarningEffectComplete3 unboxes it as a float.
            IResManager.Instance.LoadAsset(empty, new LoadComplete(this.LoadWarningEffectComplete3), arrayList, ".prefab", true);
        }
    }

    /// <summary>
    /// Completion for the angle overload. The layout is path, Sender, placement unit, time and
    /// angle. The extra rotation is applied after the facing is copied from the placement unit, as
    /// on the pooled path.
    /// </summary>
    private void LoadWarningEffectComplete3(UnityEngine.Object o, object obj)
    {
        ArrayList arrayList = (ArrayList)obj;
        string name = (string)arrayList[0];
        IUnitObject unitObject = (IUnitObject)arrayList[1];
        IUnitObject effectSender = (IUnitObject)arrayList[2];
        float destroyTime = (float)arrayList[3];
        float angle = (float)arrayList[4];
        if (o == null)
        {
            return;
        }

        if (unitObject == null || effectSender == null)
        {
            return;
        }

        GameObject gameObject = UnityEngine.Object.Instantiate(o) as GameObject;

        gameObject.transform.parent = null;
        ISkillEffect skillEffect = gameObject.AddComponent<ISkillEffect>();
        if (skillEffect != null)
        {
            skillEffect.DestroyTime = destroyTime;
            skillEffect.Sender = unitObject;
            skillEffect.Warning = true;
        }

        gameObject.transform.position = effectSender.Position;
        gameObject.transform.rotation = GameTools.GetRotationY(effectSender.Rotation);
        if (angle != 0f)
        {
            gameObject.transform.Rotate(0f, angle, 0f);
        }

        gameObject.name = name;

        this.SetWarningEffectTime(gameObject.transform, destroyTime);
    }

    /// <summary>
    /// Completion for the world-position overload. The layout is path, Sender, position (Vector3),
    /// time and isWarningPath. Only the Sender is required, because the position comes from the
    /// list.
    /// </summary>
    private void LoadWarningEffectComplete2(UnityEngine.Object o, object obj)
    {
        ArrayList arrayList = (ArrayList)obj;
        string name = (string)arrayList[0];
        IUnitObject unitObject = (IUnitObject)arrayList[1];
        Vector3 vector = (Vector3)arrayList[2];
        float destroyTime = (float)arrayList[3];
        bool isWarningPath = (bool)arrayList[4];
        if (o == null)
        {
            return;
        }

        if (unitObject == null)
        {
            return;
        }

        GameObject gameObject = UnityEngine.Object.Instantiate(o) as GameObject;

        gameObject.transform.parent = null;
        ISkillEffect skillEffect = gameObject.AddComponent<ISkillEffect>();
        if (skillEffect != null)
        {
            skillEffect.DestroyTime = destroyTime;
            skillEffect.Sender = unitObject;
            skillEffect.Warning = true;
        }

        gameObject.transform.position = vector;
        gameObject.transform.rotation = GameTools.GetRotationY(unitObject.Rotation);
        gameObject.name = name;
        // Path mode stretches the effect along the line from the sender to the point. Example:
        // sender at (0,0,0) and point (3,5,4). The point's y is flattened to 0, forward becomes
        // (3,0,4), and the z scale becomes the flattened distance 5. The position was set earlier
        // from the unflattened point, so the effect keeps that point's height.
        if (isWarningPath)
        {
            Vector3 position = unitObject.Position;
            vector.y = position.y;
            gameObject.transform.forward = vector - unitObject.Position;
            gameObject.transform.localScale = new Vector3(1f, 1f, Vector3.Distance(unitObject.Position, vector));
        }

        this.SetWarningEffectTime(gameObject.transform, destroyTime);
    }

    /// <summary>
    /// Placement unit is the target when one is given, otherwise the sender. The effect's Sender is
    /// still the sender. The load branch shares LoadWarningEffectComplete1, with index 2 holding
    /// the placement unit.
    /// </summary>
    public void PlayWarningEffect(IUnitObject sender, int effectId, float time, IUnitObject target)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        IUnitObject unitObject = sender;
        if (target != null)
        {
            unitObject = target;
        }
        if (skillEffectInfo == null)
        {
            LogManager.Instance.Log("play effect null:" + effectId);
            return;
        }

        string str = string.Empty;
        str = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, skillEffectInfo.mSkillEffectPath});
        if (PoolManager.Instance.InPool(str))
        {
            GameObject pool = PoolManager.Instance.GetPool(str);
            pool.transform.parent = null;
            ISkillEffect component = pool.GetComponent<ISkillEffect>();
            if (component != null)
            {
                component.ResetTime();
                component.DestroyTime = time;
                component.Sender = sender;
                component.Warning = true;
            }

            pool.transform.position = unitObject.Position;
            pool.transform.rotation = GameTools.GetRotationY(unitObject.Rotation);
            this.SetWarningEffectTime(pool.transform, time);
            GameTools.ResumeEffect(pool.transform);
            return;
        }

        ArrayList arrayList = new ArrayList();
        arrayList.Add(str);
        arrayList.Add(sender);
        arrayList.Add(unitObject);
        arrayList.Add(time);
        IResManager.Instance.LoadAsset(str, new LoadComplete(this.LoadWarningEffectComplete1), arrayList, ".prefab", true);
    }

    /// <summary>
    /// Places the warning at an explicit world point, facing the way the sender faces. sender is
    /// read on both branches, so it must not be null. The pooled branch does the same path
    /// stretching as LoadWarningEffectComplete2.
    /// </summary>
    public void PlayWarningEffect(IUnitObject sender, int effectId, float time, Vector3 vec, bool isWarningPath = false)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (skillEffectInfo == null)
        {
            LogManager.Instance.Log("play effect null:" + effectId);
            return;
        }

        string str = string.Empty;
        str = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, skillEffectInfo.mSkillEffectPath});
        if (PoolManager.Instance.InPool(str))
        {
            GameObject pool = PoolManager.Instance.GetPool(str);
            pool.transform.parent = null;
            ISkillEffect component = pool.GetComponent<ISkillEffect>();
            if (component != null)
            {
                component.ResetTime();
                component.DestroyTime = time;
                component.Sender = sender;
                component.Warning = true;
            }

            pool.transform.position = vec;
            pool.transform.rotation = GameTools.GetRotationY(sender.Rotation);
            if (isWarningPath)
            {
                Vector3 position = sender.Position;
                vec.y = position.y;
                pool.transform.forward = vec - sender.Position;
                pool.transform.localScale = new Vector3(1f, 1f, Vector3.Distance(sender.Position, vec));
            }

            this.SetWarningEffectTime(pool.transform, time);
            GameTools.ResumeEffect(pool.transform);
            return;
        }

        ArrayList arrayList = new ArrayList();
        arrayList.Add(str);
        arrayList.Add(sender);
        arrayList.Add(vec);
        arrayList.Add(time);
        arrayList.Add(isWarningPath);
        IResManager.Instance.LoadAsset(str, new LoadComplete(this.LoadWarningEffectComplete2), arrayList, ".prefab", true);
    }

    /// <summary>
    /// Camera-skill effects never play for a PlayerObject sender, and play for a RoleObject only
    /// while a camera animation runs. Any other sender, including null, passes this gate. Skill
    /// effects load from a quality subfolder: root + quality + "/" + effect path. Non-skill effects
    /// load from root + effect path.
    /// </summary>
    public void PlayEffect(IUnitObject sender, Vector3 pos, int effectId, GameObjectDelegate callback = null)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (skillEffectInfo == null)
        {
            LogManager.Instance.LogError("play effect null:", effectId);
            return;
        }

        if (skillEffectInfo.mIsCameraSkill)
        {
            if (sender is PlayerObject)
            {
                return;
            }

            if (sender is RoleObject && !CameraManager.Instance.IsCameraAnimation)
            {
                return;
            }
        }

        string path = string.Empty;
        if (skillEffectInfo.mIsSkill)
        {
            if (sender == null)
            {
                // With no sender, the EffectQuality setting picks the folder, the same as for NPCs
                // and the role. Sender types other than these three match no branch.
                path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", skillEffectInfo.mSkillEffectPath});
            }
            else if (sender is PlayerObject)
            {
                path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.GameOptions_OtherQuality, "/", skillEffectInfo.mSkillEffectPath});
            }
            else if (sender is NpcObject || sender is RoleObject)
            {
                path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", skillEffectInfo.mSkillEffectPath});
            }

        }
        else
        {
            path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, skillEffectInfo.mSkillEffectPath});
        }

        // Played unattached at pos, with no band, no loop and no extra angle. The lifetime comes
        // from the effect info.
        this.PlayEffect(sender, null, pos, false, path, false, callback, 0f, skillEffectInfo.mEffectTime);

    }

    /// <summary>
    /// Always uses the GameOptions_DefaultQuality folder, whatever is playing it. The effect is
    /// attached to the model point that the info names on trans, and band comes from the info. pos
    /// is only used when no model point is found, because the core PlayEffect prefers a given
    /// transform.
    /// </summary>
    public void PlayEffectDeviceQuality(Vector3 pos, int effectId, Transform trans, bool loop, GameObjectDelegate callback)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (skillEffectInfo == null)
        {
            return;
        }

        string path = string.Empty;
        if (skillEffectInfo.mIsSkill)
        {
            path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.GameOptions_DefaultQuality, "/", skillEffectInfo.mSkillEffectPath});
        }
        else
        {
            path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, skillEffectInfo.mSkillEffectPath});
        }

        GameDefine.ModelPoint mModelPoint = skillEffectInfo.mModelPoint;
        bool mBand = skillEffectInfo.mBand;
        Transform modelPoint = GameDefine.GetModelPoint(trans, mModelPoint);
        this.PlayEffect(null, modelPoint, pos, mBand, path, loop, callback, 0f, skillEffectInfo.mEffectTime);
    }

    /// <summary>
    /// Minimal overload: EffectQuality folder, no sender and no camera-skill gate. It uses a fixed
    /// 3-second lifetime rather than mEffectTime.
    /// </summary>
    public void PlayEffect(Vector3 pos, int effectId)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (skillEffectInfo == null)
        {
            return;
        }

        string path = string.Empty;
        if (skillEffectInfo.mIsSkill)
        {
            path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", skillEffectInfo.mSkillEffectPath});
        }
        else
        {
            path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, skillEffectInfo.mSkillEffectPath});
        }

        this.PlayEffect(null, null, pos, false, path, false, null, 0f, 3f);
    }

    /// <summary>
    /// Same as PlayEffectDeviceQuality except that skill effects use the EffectQuality folder.
    /// </summary>
    public void PlayEffect(Vector3 pos, int effectId, Transform trans, bool loop, GameObjectDelegate callback)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (skillEffectInfo == null)
        {
            return;
        }

        string path = string.Empty;
        if (skillEffectInfo.mIsSkill)
        {
            path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", skillEffectInfo.mSkillEffectPath});
        }
        else
        {
            path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, skillEffectInfo.mSkillEffectPath});
        }

        GameDefine.ModelPoint mModelPoint = skillEffectInfo.mModelPoint;
        bool mBand = skillEffectInfo.mBand;
        Transform modelPoint = GameDefine.GetModelPoint(trans, mModelPoint);
        this.PlayEffect(null, modelPoint, pos, mBand, path, loop, callback, 0f, skillEffectInfo.mEffectTime);
    }

    /// <summary>
    /// Same gate and path rules as the sender/position overload. When a sender is given, the effect
    /// follows its transform, and band comes from the caller rather than from the info.
    /// </summary>
    public void PlayEffect(Vector3 pos, int effectId, IUnitObject sender, bool band, GameObjectDelegate callback)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (skillEffectInfo == null)
        {
            return;
        }

        if (skillEffectInfo.mIsCameraSkill)
        {
            if (sender is PlayerObject)
            {
                return;
            }

            if (sender is RoleObject && !CameraManager.Instance.IsCameraAnimation)
            {
                return;
            }
        }

        string path = string.Empty;
        if (skillEffectInfo.mIsSkill)
        {
            if (sender == null)
            {
                path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", skillEffectInfo.mSkillEffectPath});
            }
            else if (sender is PlayerObject)
            {
                path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.GameOptions_OtherQuality, "/", skillEffectInfo.mSkillEffectPath});
            }
            else if (sender is NpcObject || sender is RoleObject)
            {
                path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", skillEffectInfo.mSkillEffectPath});
            }
        }
        else
        {
            path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, skillEffectInfo.mSkillEffectPath});
        }

        this.PlayEffect(sender, sender != null ? sender.Transform : null, pos, band, path, false, callback, 0f, skillEffectInfo.mEffectTime);
    }

    /// <summary>
    /// Unlike the overloads above, there is no path branch for a null sender, and sender.Transform
    /// is read unconditionally.
    /// </summary>
    public void PlayEffect(Vector3 pos, int effectId, IUnitObject sender)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (skillEffectInfo == null)
        {
            return;
        }

        if (skillEffectInfo.mIsCameraSkill)
        {
            if (sender is PlayerObject)
            {
                return;
            }

            if (sender is RoleObject && !CameraManager.Instance.IsCameraAnimation)
            {
                return;
            }
        }

        string path = string.Empty;
        if (skillEffectInfo.mIsSkill)
        {
            if (sender is PlayerObject)
            {
                path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.GameOptions_OtherQuality, "/", skillEffectInfo.mSkillEffectPath});
            }
            else if (sender is NpcObject || sender is RoleObject)
            {
                path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", skillEffectInfo.mSkillEffectPath});
            }
        }
        else
        {
            path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, skillEffectInfo.mSkillEffectPath});
        }

        this.PlayEffect(sender, sender.Transform, pos, false, path, false, null, 0f, skillEffectInfo.mEffectTime);
    }

    /// <summary>
    /// Attaches the effect to the model point that the info names on the receiver's model. If that
    /// point is not found, the transform passed on is null, so the effect is only placed at
    /// receiver.Position and band has no effect.
    /// </summary>
    public void PlayEffect(IUnitObject receiver, int effectId, bool loop, GameObjectDelegate callback)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (skillEffectInfo == null)
        {
            LogManager.Instance.Log("play effect null:" + effectId);
            return;
        }
        if (skillEffectInfo.mIsCameraSkill)
        {
            if (receiver is PlayerObject)
            {
                return;
            }

            if (receiver is RoleObject && !CameraManager.Instance.IsCameraAnimation)
            {
                return;
            }
        }

        string path = string.Empty;
        if (skillEffectInfo.mIsSkill)
        {
            if (receiver is PlayerObject)
            {
                path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.GameOptions_OtherQuality, "/", skillEffectInfo.mSkillEffectPath});
            }
            else if (receiver is NpcObject || receiver is RoleObject)
            {
                path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", skillEffectInfo.mSkillEffectPath});
            }
        }
        else
        {
            path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, skillEffectInfo.mSkillEffectPath});
        }

        GameDefine.ModelPoint mModelPoint = skillEffectInfo.mModelPoint;
        bool mBand = skillEffectInfo.mBand;
        Transform modelPoint = GameDefine.GetModelPoint(receiver.ModelObject.transform, mModelPoint);
        if (modelPoint == null)
        {
            this.PlayEffect(receiver, modelPoint, receiver.Position, mBand, path, loop, callback, 0f, skillEffectInfo.mEffectTime);
        }
        else
        {
            this.PlayEffect(receiver, modelPoint, modelPoint.position, mBand, path, loop, callback, 0f, skillEffectInfo.mEffectTime);
        }
    }

    /// <summary>
    /// Same steps as PlayEffect(receiver, effectId, loop, callback), under a separate,
    /// non-overloaded name.
    /// </summary>
    public void LuaPlayEffect(IUnitObject receiver, int effectId, bool loop, GameObjectDelegate callback)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (skillEffectInfo == null)
        {
            LogManager.Instance.Log("play effect null:" + effectId);
            return;
        }
        if (skillEffectInfo.mIsCameraSkill)
        {
            if (receiver is PlayerObject)
            {
                return;
            }

            if (receiver is RoleObject && !CameraManager.Instance.IsCameraAnimation)
            {
                return;
            }
        }

        string path = string.Empty;
        if (skillEffectInfo.mIsSkill)
        {
            if (receiver is PlayerObject)
            {
                path = GameTools.StringBuilder(new object[] { ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.GameOptions_OtherQuality, "/", skillEffectInfo.mSkillEffectPath });
            }
            else if (receiver is NpcObject || receiver is RoleObject)
            {
                path = GameTools.StringBuilder(new object[] { ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", skillEffectInfo.mSkillEffectPath });
            }
        }
        else
        {
            path = GameTools.StringBuilder(new object[] { ResourcesDefine.mSkillEffectPath, skillEffectInfo.mSkillEffectPath });
        }

        GameDefine.ModelPoint mModelPoint = skillEffectInfo.mModelPoint;
        bool mBand = skillEffectInfo.mBand;
        Transform modelPoint = GameDefine.GetModelPoint(receiver.ModelObject.transform, mModelPoint);
        if (modelPoint == null)
        {
            this.PlayEffect(receiver, modelPoint, receiver.Position, mBand, path, loop, callback, 0f, skillEffectInfo.mEffectTime);
        }
        else
        {
            this.PlayEffect(receiver, modelPoint, modelPoint.position, mBand, path, loop, callback, 0f, skillEffectInfo.mEffectTime);
        }
    }

    /// <summary>
    /// An effectId of 0 returns before any lookup, while an unknown id logs an error. Looping is
    /// always off, and angle is only applied when a transform is passed on.
    /// </summary>
    public void PlayEffect(IUnitObject receiver, int effectId, float angle = 0f, GameObjectDelegate callback = null)
    {
        if (effectId == 0)
        {
            return;
        }

        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (skillEffectInfo == null)
        {
            LogManager.Instance.LogError("play effect null:" + effectId);
            return;
        }
        if (skillEffectInfo.mIsCameraSkill)
        {
            if (receiver is PlayerObject)
            {
                return;
            }

            if (receiver is RoleObject && !CameraManager.Instance.IsCameraAnimation)
            {
                return;
            }
        }

        string path = string.Empty;
        if (skillEffectInfo.mIsSkill)
        {
            if (receiver is PlayerObject)
            {
                path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.GameOptions_OtherQuality, "/", skillEffectInfo.mSkillEffectPath});
            }
            else if (receiver is NpcObject || receiver is RoleObject)
            {
                path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", skillEffectInfo.mSkillEffectPath});
            }
        }
        else
        {
            path = GameTools.StringBuilder(new object[] {ResourcesDefine.mSkillEffectPath, skillEffectInfo.mSkillEffectPath});
        }

        GameDefine.ModelPoint mModelPoint = skillEffectInfo.mModelPoint;
        bool mBand = skillEffectInfo.mBand;
        // Type tests on a null receiver are simply false, so building the path above does not need
        // a receiver. This check guards the ModelObject access below; without a model, the effect
        // plays unattached at the world origin with no sender.
        if (receiver == null || receiver.ModelObject == null)
        {
            this.PlayEffect(null, null, Vector3.zero, mBand, path, false, callback, angle, skillEffectInfo.mEffectTime);
            return;
        }

        Transform modelPoint = GameDefine.GetModelPoint(receiver.ModelObject.transform, mModelPoint);
        if (modelPoint == null)
        {
            this.PlayEffect(receiver, modelPoint, receiver.Position, mBand, path, false, callback, angle, skillEffectInfo.mEffectTime);
        }
        else
        {
            this.PlayEffect(receiver, modelPoint, modelPoint.position, mBand, path, false, callback, angle, skillEffectInfo.mEffectTime);
        }
    }

    /// <summary>
    /// Completion for the core PlayEffect. The layout is path, band, pos, transform, loop,
    /// callback, angle, time and sender. The optional entries 3, 5 and 8 are read with as, so a
    /// null stays null. A failed load returns before the callback, so callers waiting on it get
    /// nothing.
    /// </summary>
    private void LoadEffectISkillEffectComplete(UnityEngine.Object o, object obj)
    {
        ArrayList arrayList = (ArrayList)obj;
        string name = (string)arrayList[0];
        bool band = (bool)arrayList[1];
        Vector3 vector = (Vector3)arrayList[2];
        Transform transform = null;
        if (arrayList[3] != null)
        {
            transform = arrayList[3] as Transform;
        }

        bool loop = (bool)arrayList[4];
        GameObjectDelegate gameObjectDelegate = null;
        if (arrayList[5] != null)
        {
            gameObjectDelegate = (arrayList[5] as GameObjectDelegate);
        }

        float angle = (float)arrayList[6];
        float destroyTime = (float)arrayList[7];
        IUnitObject sender = null;
        if (arrayList[8] != null)
        {
            sender = (arrayList[8] as IUnitObject);
        }

        if (o == null)
        {
            return;
        }
        GameObject gameObject = UnityEngine.Object.Instantiate(o) as GameObject;
        // Trail renderers on the new instance are resumed here. This path makes no ResumeEffect
        // call.
        GameTools.ResumeTrailRenderer(gameObject.transform);
        gameObject.transform.SetParent(null);
        ISkillEffect skillEffect = gameObject.AddComponent<ISkillEffect>();

        if (skillEffect != null)
        {
            skillEffect.DestroyTime = destroyTime;
            skillEffect.Sender = sender;
            if (loop)
            {
                // Looping effects get int.MaxValue as their lifetime, far beyond any normal
                // duration from the info.
                skillEffect.DestroyTime = 2147483647f;
            }
        }

        // Placement mirrors the pooled branch of the core PlayEffect: the world position when
        // there is no transform; otherwise the transform's position, its Y-only rotation, the
        // optional angle and an optional BandTransform.
        if (transform == null)
        {
            gameObject.transform.position = vector;
        }
        else
        {
            gameObject.transform.position = transform.position;
            gameObject.transform.rotation = GameTools.GetRotationY(transform.rotation);
            if (angle != 0f)
            {
                gameObject.transform.Rotate(0f, angle, 0f);
            }

            if (band)
            {
                skillEffect.BandTransform = transform;
            }
        }

        gameObject.name = name;
        if (gameObjectDelegate != null)
        {
            gameObjectDelegate.Invoke(gameObject);
        }
    }

    /// <summary>
    /// Core spawner, keyed by path. A pooled instance is configured and the callback runs before
    /// this method returns. Otherwise the callback runs later from LoadEffectISkillEffectComplete,
    /// or never if the load fails. angle defaults to 0 and the lifetime pTime to 3 seconds.
    /// </summary>
    public void PlayEffect(IUnitObject sender, Transform t, Vector3 pos, bool band, string path, bool loop, GameObjectDelegate callback, float angle = 0f, float pTime = 3f)
    {
        if (PoolManager.Instance.InPool(path))
        {
            GameObject pool = PoolManager.Instance.GetPool(path);
            pool.transform.parent = null;
            ISkillEffect iSkillEffect = pool.GetComponent<ISkillEffect>();
            // Pooled objects may lack the component, so it is added if missing. The rest of this
            // branch then always has one.
            if (iSkillEffect == null)
            {
                iSkillEffect = pool.AddComponent<ISkillEffect>();
            }

            if (iSkillEffect != null)
            {
                iSkillEffect.DestroyTime = pTime;
                iSkillEffect.Sender = sender;
                if (loop)
                {
                    iSkillEffect.DestroyTime = 2147483647f;
                }

                // ResetTime is called last, after the new lifetime and sender are in place.
                iSkillEffect.ResetTime();
            }

            // A given transform wins over pos: the effect copies its position and only its Y
            // rotation.
            if (t == null)
            {
                pool.transform.position = pos;
            }
            else
            {
                pool.transform.position = t.position;
                pool.transform.rotation = GameTools.GetRotationY(t.rotation);
                if (angle != 0f)
                {
                    pool.transform.Rotate(0f, angle, 0f);
                }

                if (band)
                {
                    iSkillEffect.BandTransform = t;
                }
            }

            GameTools.ResumeEffect(pool.transform);
            if (callback != null)
            {
                callback(pool);
            }

            return;
        }

        // The order must match the indexes read in LoadEffectISkillEffectComplete. angle and pTime
        // must stay floats, because the callback unboxes them with (float).
        ArrayList arrayList = new ArrayList();
        arrayList.Add(path);
        arrayList.Add(band);
        arrayList.Add(pos);
        arrayList.Add(t);
        arrayList.Add(loop);
        arrayList.Add(callback);
        arrayList.Add(angle);
        arrayList.Add(pTime);
        arrayList.Add(sender);
        IResManager.Instance.LoadAsset(path, new LoadComplete(this.LoadEffectISkillEffectComplete), arrayList, ".prefab", true);
    }

    /// <summary>
    /// Not a Unity message, so nothing here runs unless the owner calls it each frame. Skill steps
    /// are updated before effects.
    /// </summary>
    public void OnUpdate()
    {
        this.UpdateSkill();
        this.UpdateEffect();
    }

    /// <summary>
    /// Count is reread on each pass, so steps added during the loop are updated in the same frame.
    /// If a step leaves mSkillSteps during the loop, the next step shifts into its index and is not
    /// updated this frame. Steps flagged IsPooled are skipped.
    /// </summary>
    private void UpdateSkill()
    {
        if (this.mSkillSteps.Count <= 0)
        {
            return;
        }

        for (int i = 0; i < this.mSkillSteps.Count; i++)
        {
            if (!this.mSkillSteps[i].IsPooled)
            {
                this.mSkillSteps[i].OnUpdate();
            }
        }

    }

    /// <summary>
    /// True only when a pool list exists for this exact runtime type and holds at least one step.
    /// Check it before calling GetSkillStep.
    /// </summary>
    public bool HasSkillStep(Type type)
    {
        if (this.mSkillDics.ContainsKey(type) && this.mSkillDics[type] != null && this.mSkillDics[type].Count > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Takes the oldest pooled step of the type and clears its IsPooled flag. A missing type throws
    /// KeyNotFoundException, and an empty list throws ArgumentOutOfRangeException. The step is not
    /// put back into the active list here; AddSkillStep does that.
    /// </summary>
    public ISkillStep GetSkillStep(Type type)
    {
        List<ISkillStep> list = this.mSkillDics[type];
        ISkillStep result = list[0];
        list.RemoveAt(0);
        result.IsPooled = false;
        return result;
    }

    /// <summary>
    /// Contains makes this a linear scan. A step already in the active list is not added a second
    /// time.
    /// </summary>
    public void AddSkillStep(ISkillStep iss)
    {
        if (!this.mSkillSteps.Contains(iss))
        {
            this.mSkillSteps.Add(iss);
        }
    }

    /// <summary>
    /// Retires a step into the per-type pool. The IsPooled flag ensures OnDestroy runs only once,
    /// even if this is called repeatedly. The pool key is the exact runtime type from GetType, so
    /// subclasses get their own lists.
    /// </summary>
    public void RemoveSkillStep(ISkillStep iss)
    {
        if (!iss.IsPooled)
        {
            iss.OnDestroy();
            iss.IsPooled = true;
        }

        if (this.mSkillSteps.Contains(iss))
        {
            this.mSkillSteps.Remove(iss);
        }

        Type type = iss.GetType();
        if (this.mSkillDics.ContainsKey(type))
        {
            if (!this.mSkillDics[type].Contains(iss))
            {
                this.mSkillDics[type].Add(iss);
            }
        }
        else
        {
            // This is the first retired step of this type, so its list is created here.
            this.mSkillDics[type] = new List<ISkillStep>();
            this.mSkillDics[type].Add(iss);
        }

    }

    /// <summary>
    /// Updates every registered effect each frame. As in UpdateSkill, removing an effect during the
    /// loop shifts the next one into its index, so that one is skipped this frame.
    /// </summary>
    private void UpdateEffect()
    {
        if (this.mEffects.Count <= 0)
        {
            return;
        }


        for (int i = 0; i < this.mEffects.Count; i++)
        {
            this.mEffects[i].OnUpdate();
        }


    }

    /// <summary>
    /// Unlike AddSkillStep, there is no duplicate check. An effect added twice is updated twice per
    /// frame, and one removal takes out only its first occurrence.
    /// </summary>
    public void AddSpecailEffect(IEffect effect)
    {
        this.mEffects.Add(effect);
    }

    public void RemoveSpecailEffect(IEffect effect)
    {
        if (this.mEffects.Contains(effect))
        {
            this.mEffects.Remove(effect);
        }
        // OnDestroy runs even when the effect was not in the list.
        effect.OnDestroy();
    }

    /// <summary>
    /// An effect matches when its EffectID equals effectId and its sender/receiver pair equals the
    /// given pair in either order, compared with ==. If several match, the last index wins and only
    /// that one is removed. For example, with matches at indexes 2 and 5, only index 5 is removed.
    /// </summary>
    public void RemoveSpecailEffect(long effectId, SysUtils.ObjID sender, SysUtils.ObjID reciever)
    {
        int index = -1;

        for (int i = 0; i < this.mEffects.Count; i++)
        {
            IEffect iEffect = this.mEffects[i];

            if (iEffect.EffectID == effectId)
            {
                if ((iEffect.SenderIdent == sender && iEffect.ReceiverIdent == reciever) || (iEffect.SenderIdent == reciever && iEffect.ReceiverIdent == sender))
                {
                    index = i;
                }
            }
        }

        // -1 means no match: nothing is removed and nothing is logged.
        if (index != -1)
        {
            // Removed from the list before OnDestroy runs, so the list no longer holds it during
            // that call.
            IEffect removed = this.mEffects[index];
            this.mEffects.RemoveAt(index);
            removed.OnDestroy();
        }
    }

    /// <summary>
    /// Calls OnDestroy on every active step and then drops both the active list and the pool.
    /// Pooled steps already had OnDestroy when they were retired. All effects are then destroyed
    /// and cleared. mCSEffect and the static instance are left as they are.
    /// </summary>
    public void UnLoad()
    {
        for (int i = 0; i < this.mSkillSteps.Count; i++)
        {
            this.mSkillSteps[i].OnDestroy();
        }
        this.mSkillSteps.Clear();
        this.mSkillDics.Clear();

        for (int j = 0; j < this.mEffects.Count; j++)
        {
            this.mEffects[j].OnDestroy();
        }

        this.mEffects.Clear();
    }

    /// <summary>
    /// Set in Awake; nothing in this class clears it.
    /// </summary>
    private static EffectManager _Instance;

    /// <summary>
    /// Steps currently running. They are updated each frame unless flagged IsPooled, and searched
    /// by uuid and by sender.
    /// </summary>
    private List<ISkillStep> mSkillSteps;

    /// <summary>
    /// Server effects added by PlayServerEffect or AddSpecailEffect, updated each frame by
    /// UpdateEffect.
    /// </summary>
    private List<IEffect> mEffects;

    /// <summary>
    /// Retired skill steps, keyed by exact runtime type and reused first-in, first-out through
    /// GetSkillStep.
    /// </summary>
    private Dictionary<Type, List<ISkillStep>> mSkillDics;

    /// <summary>
    /// Last instance produced by PlayCSEffect. StopCSEffect clears it.
    /// </summary>
    private GameObject mCSEffect;
}
