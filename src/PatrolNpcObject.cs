/*
 * Walks a locally driven NPC through a list of patrol points. Assigning PathList starts the walk
 * to the current point. When a path ends, the NPC plays an idle animation and starts a rest timer
 * named "PatrolNpcRest" plus its Ident. When the timer fires, the next index is chosen by the
 * patrol mode and the walk repeats. Clicking this NPC, if it has function options, stops the
 * movement and the timer. The global "NpcTalkOver" event then resumes patrolling. Destroy removes
 * the timer, the path-end listener and both event listeners.
 */
using BrilaNo.Interface;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class PatrolNpcObject : LocalUnitObject
{
    /// <summary>
    /// Index into mPathList. Rest and ExcutePatrol clamp it into range before use.
    /// </summary>
    private int mPathIndex;
    private List<PatrolPathInfo> mPathList;
    /// <summary>
    /// 0 loops around the list, 1 goes back and forth between the ends, and 2 takes random single
    /// steps. Any other value leaves the index unchanged.
    /// </summary>
    private int mPatrolMode;
    /// <summary>
    /// Direction for mode 1: +1 means moving toward the end of the list, and -1 means moving back
    /// toward the start.
    /// </summary>
    private int mCurrPatrolState = 1;
    private bool mIsTalking;

    public List<PatrolPathInfo> PathList
    {
        set
        {
            this.mPathList = value;
            // Setting the list starts movement right away toward the point at mPathIndex.
            this.ExcutePatrol();
        }
    }

    public int PatrolMode
    {
        set
        {
            this.mPatrolMode = value;
        }
    }

    public override void CreateObject()
    {
        base.CreateObject();
        this.MoveComponent.mSpeed = DataObject.QueryPropFloat("MoveSpeed");
        // The path-end callback starts the rest-then-next-point cycle.
        this.MoveComponent.unitPathEndListener += new UnitPathEndListener(this.PatrolNpcIsReach);
        ClientEventManager.Instance.AddEventListener("ClickNpc", new ObjectDelegate(this.ClickPatroleNpc));
        ClientEventManager.Instance.AddEventListener("NpcTalkOver", new ObjectDelegate(this.TalkOver));
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
    }

    public override void DestroyObject()
    {
        // The timer is removed first so that NextPath cannot fire on a destroyed object.
        TimerManager.Instance.RemoveTimer(GameTools.StringBuilder(new object[] { "PatrolNpcRest", base.Ident }), false);
        this.MoveComponent.unitPathEndListener -= new UnitPathEndListener(this.PatrolNpcIsReach);
        ClientEventManager.Instance.RemoveEventListener("ClickNpc", new ObjectDelegate(this.ClickPatroleNpc));
        ClientEventManager.Instance.RemoveEventListener("NpcTalkOver", new ObjectDelegate(this.TalkOver));
        base.DestroyObject();
    }

    private void PatrolNpcIsReach(IUnitObject unit)
    {
        if ((unit is PatrolNpcObject))
        {
            (unit as PatrolNpcObject).Rest();
        }
    }

    private void ClickPatroleNpc(object arg)
    {
        if (arg != null)
        {
            IUnitObject unitObject = arg as IUnitObject;
            // The click event is shared by all NPCs, so clicks on other units are ignored.
            if (!unitObject.Ident.EqualTo(base.Ident))
            {
                return;
            }
            FuncNpcOptionItem npcFunctionOption = FuncNpcOptionData.GetNpcFunctionOption(base.ConfigId);
            if (npcFunctionOption != null)
            {
                // Both the current walk and any pending rest are cancelled, so the NPC stays in
                // place during the conversation.
                if (base.IsFindingPath)
                {
                    this.MoveComponent.StopAutoMove(true, false);
                }
                if (TimerManager.Instance.HasTimer(GameTools.StringBuilder(new object[] { "PatrolNpcRest", base.Ident })))
                {
                    TimerManager.Instance.RemoveTimer(GameTools.StringBuilder(new object[] { "PatrolNpcRest", base.Ident }), false);
                }
                this.mIsTalking = true;
            }
        }
    }

    private void TalkOver(object arg)
    {
        // Every patrol NPC receives this event, but only one marked as talking resumes its patrol.
        if (this.mIsTalking)
        {
            this.ExcutePatrol();
        }
    }

    private void Rest()
    {
        // Expects PathList to have been assigned. An empty list schedules no timer, so the cycle
        // stops.
        if (this.mPathList.Count > 0)
        {
            if (this.mPathList.Count <= this.mPathIndex)
            {
                this.mPathIndex = this.mPathList.Count - 1;
            }
            if (this.mPathIndex < 0)
            {
                this.mPathIndex = 0;
            }
            PatrolPathInfo info = this.mPathList[this.mPathIndex];
            if (info == null)
            {
                return;
            }
            // Prefers "NormalIdle", falls back to "Idle", and plays nothing if the controller has
            // neither state.
            if (this.AnimatorComponent.mAnimator.HasState(0, Animator.StringToHash("NormalIdle")))
            {
                this.AnimatorComponent.ForcePlayAction("NormalIdle", true, false, 0);
            }
            else if (this.AnimatorComponent.mAnimator.HasState(0, Animator.StringToHash("Idle")))
            {
                this.AnimatorComponent.ForcePlayAction("Idle", true, false, 0);
            }
            // ResetTime is in milliseconds, so 2500 gives a 2.5-second rest. The NPC passes itself
            // so that NextPath can check the owner.
            TimerManager.Instance.AddOnceTimer(GameTools.StringBuilder(new object[] { "PatrolNpcRest", base.Ident }), ((float) info.ResetTime) / 1000f, new TimerCallback(this.NextPath), new object[] { this });
        }
    }

    private void NextPath(params object[] args)
    {
        if ((args == null) || (args.Length < 1))
        {
            return;
        }
        IUnitObject unit = args[0] as IUnitObject;
        if (unit == null)
        {
            return;
        }
        SysUtils.ObjID ident = unit.Ident;
        // Ignores timer callbacks that carry a different unit's Ident.
        if (!ident.Equals(base.Ident))
        {
            return;
        }
        switch (this.mPatrolMode)
        {
            case 0:
                // Mode 0 with 3 points visits 0, 1, 2, 0, 1 and so on.
                if (this.mPathIndex == (this.mPathList.Count - 1))
                {
                    this.mPathIndex = 0;
                }
                else
                {
                    this.mPathIndex++;
                }
                break;

            case 1:
                // Mode 1 turns at each end, so 3 points give 0, 1, 2, 1, 0, 1. With one point the
                // index goes to 1, and ExcutePatrol clamps it back to 0.
                if (this.mPathIndex == 0)
                {
                    this.mCurrPatrolState = 1;
                }
                else if (this.mPathIndex == (this.mPathList.Count - 1))
                {
                    this.mCurrPatrolState = -1;
                }
                if (this.mCurrPatrolState > 0)
                {
                    this.mPathIndex++;
                }
                else
                {
                    this.mPathIndex--;
                }
                break;

            case 2:
                // At the ends the step is forced inward. Between them, Range(0, 2) returns 0 or 1,
                // giving an equal chance of stepping back or forward.
                if (this.mPathIndex == 0)
                {
                    this.mPathIndex++;
                }
                else if (this.mPathIndex == (this.mPathList.Count - 1))
                {
                    this.mPathIndex--;
                }
                else
                {
                    int num = UnityEngine.Random.Range(0, 2);
                    if (num == 0)
                    {
                        this.mPathIndex--;
                    }
                    else
                    {
                        this.mPathIndex++;
                    }
                }
                break;

            default:
                break;
        }
        this.ExcutePatrol();
    }

    private void ExcutePatrol()
    {
        // The index is clamped again here because NextPath can move it out of range for short
        // lists.
        if ((this.mPathList != null) && (this.mPathList.Count > 0))
        {
            if (this.mPathIndex < 0)
            {
                this.mPathIndex = 0;
            }
            if (this.mPathIndex >= this.mPathList.Count)
            {
                this.mPathIndex = this.mPathList.Count - 1;
            }
            // Patrol movement starts only once the player's role object exists.
            if (!(UnitObjectManager.Instance.mRoleObject == null))
            {
                Hashtable pathOptions = new Hashtable();
                pathOptions.Add("speed", base.DataObject.QueryPropFloat("MoveSpeed"));
                PatrolPathInfo info = this.mPathList[this.mPathIndex];
                if (info != null)
                {
                    // Keeps the point's x and z but takes y from the ground height sampled there,
                    // so path finding targets the floor instead of the stored height.
                    Vector3 target = new Vector3(info.Pos.x, base.Position.y, info.Pos.z);
                    float groundHeight = NavMeshDataManager.Instance.GetGroundHeight(target, 0.5f);
                    target.y = groundHeight;
                    this.MoveComponent.SetFindPathMove(target, base.DataObject.QueryPropFloat("MoveSpeed"), true, false, true);
                }
            }
        }
    }

    private void AnimationEnd()
    {
        // Snaps the NPC to the ground before resting at the reached point.
        float groundHeight = NavMeshDataManager.Instance.GetGroundHeight(base.Position, 2f);
        base.Position = new Vector3(base.Position.x, groundHeight, base.Position.z);
        this.Rest();
    }

    private void AnimationUpdate(Vector3 target)
    {
        // The patrol animation is started only if it is not already playing, so it does not
        // restart every update.
        if (!this.AnimatorComponent.isPatrol)
        {
            this.AnimatorComponent.ForcePlayAction("Patrol", true, false, 0);
        }
        float groundHeight = NavMeshDataManager.Instance.GetGroundHeight(base.Position, 2f);
        base.Position = new Vector3(base.Position.x, groundHeight, base.Position.z);
    }

    private void AnimationStart(Vector3 target)
    {
        float groundHeight = NavMeshDataManager.Instance.GetGroundHeight(base.Position, 2f);
        base.Position = new Vector3(base.Position.x, groundHeight, base.Position.z);
        this.AnimatorComponent.ForcePlayAction("Patrol", true, false, 0);
        // Multiplying by 57.29578 converts radians to degrees, and the sign and +90 turn an x-z
        // angle into a Unity yaw. A target straight along +z gives -90 + 90 = 0, and a target
        // along +x gives 0 + 90 = 90.
        float angle = -57.29578f * Mathf.Atan2(target.z - base.Position.z, target.x - base.Position.x);
        Vector3 euler = Vector3.zero;
        euler.y = angle + 90f;
        base.targetRotation = Quaternion.Euler(euler);
        // The rotation is applied right away, so the NPC faces the target from the first frame.
        base.Rotation = base.targetRotation;
    }
}
