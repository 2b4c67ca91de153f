/*
 * A map NPC that leads the player to a treasure point using a coroutine-driven state machine.
 * StartTraceTreasure loads state data, snaps the target to the ground and starts TraceMove, which
 * each frame calls the handler for the current SearchState for as long as the player's behaviour
 * stays LOOK_FOR_MAP_ITEM. The handlers walk the NPC toward the target, stop or walk back when the
 * role gets too far away, and periodically break into stay or slow search performances picked from
 * distance-based action data. Assigning State runs the movement and animation side effects for the
 * new state, so handlers set State rather than mState. A path end within one unit of the target
 * marks the trace finished, and the "MapItem_Hurt_Over" event destroys the object.
 */
using System.Collections;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class MapItemNpcObject : LocalUnitObject
{
    /// <summary>
    /// States None through TraceOver each have a branch in TraceMove, while Pause has none, so the
    /// coroutine does nothing on frames spent in it.
    /// </summary>
    private enum SearchState
    {
        None,
        InTrace,
        InWaitPlayer,
        InGoPlayer,
        InSearchStay,
        InSearchSlow,

        TraceOver,

        Pause = 10,
    }

    /// <summary>
    /// Its y is replaced with the ground height in StartTraceTreasure, and GetTargetDistance
    /// ignores y anyway.
    /// </summary>
    private Vector3 mTreasureTarget;

    private IUnitObject mRole;

    SearchState mState;
    int mActionTime;
    /// <summary>
    /// Set once a path ends near the target, so that InWaitPlayer resumes into TraceOver instead of
    /// restarting the trace.
    /// </summary>
    bool mIsOver;

    TreasureDogActionData mActionData;
    TreasureDogStateData mStateData;
    /// <summary>
    /// Countdown in seconds to the next search action, refilled from the action data's random
    /// cooldown.
    /// </summary>
    float mSearchActionTime;
    /// <summary>
    /// -1 means unlimited search actions, a positive value counts down per action, and 0 suppresses
    /// further actions until the action data changes.
    /// </summary>
    float mSearchActionCount;

    /// <summary>
    /// Each timer below accumulates Time.deltaTime while its state runs and is reset when that
    /// state finishes its cycle.
    /// </summary>
    float mTraceTime;
    float mWaitTime;
    float mWaitPlayerTime;
    float mGoPlayerTime;
    float mStayTime;
    private bool isStayActionPlayed;
    float mSlowTime;
    bool isSlowActionPlayed;

    public MapItemNpcObject() {

        mSearchActionCount = -1;
        Script = ("MapNpc");
    }

    public override void CreateObject()
    {
        base.CreateObject();
    }

    public override void InstantiateComplete(GameObject go)
    {
        base.InstantiateComplete(go);

        ClientEventManager.Instance.DispatchEvent("MapItem_Creat", (object)this);
        ClientEventManager.Instance.AddEventListener("MapItem_Hurt_Over", HurtOver);

        // Gives a step offset of 1.2 units, so the NPC can climb higher steps than its 0.2 radius
        // alone would suggest.
        MoveComponent.CharacterCtrl.stepOffset = 0.3f * 4;
        MoveComponent.CharacterCtrl.radius = 0.2f;

        // Removed again in DestroyObject so that a destroyed object no longer receives path-end
        // callbacks.
        MoveComponent.pathEndListener += OnPathEndListener;
    }

    protected override void FreeHUD()
    {
        base.FreeHUD();
    }

    void HurtOver(object arg)
    {
        DestroyObject();
    }

    public override void DestroyObject()
    {
        if(MoveComponent!= null)
        {
            MoveComponent.pathEndListener-= OnPathEndListener;
        }
        ClientEventManager.Instance.DispatchEvent("GMapItem_Destory", (object)this);
        ClientEventManager.Instance.RemoveEventListener("MapItem_Hurt_Over", HurtOver);
        base.DestroyObject();
    }

    IUnitObject Role
    {
        get
        {
            if (mRole == null)
            {
                mRole = UnitObjectManager.Instance.mRoleObject;
            }
            return mRole;
        }
    }

    SearchState State
    {
        get
        {
            return mState;
        }
        // The side effects run even when the value equals the current state, while None and
        // TraceOver only store the value.
        set
        {
            if(value == SearchState.InTrace)
            {
                SetFindPathMove(mTreasureTarget,mStateData.MoveSpeed1);
            }
            else if(value == SearchState.InWaitPlayer)
            {
                ForcePlayAction("Idle");
                StopAutoMove(false);
            }
            else if(value == SearchState.InGoPlayer)
            {
                StarGoRole();
            }
            else if(value == SearchState.InSearchStay)
            {
                ForcePlayAction("Idle");
                StopAutoMove(false);
            }
            else if(value == SearchState.InSearchSlow)
            {
                ForcePlayAction("Idle");
                StopAutoMove(false);
            }

            mState = value;
        }
    }

    public void StartTraceTreasure(Vector3 target)
    {
        PlayerBehaviourManager.Instance.SetAction(ActionBehaviour.LOOK_FOR_MAP_ITEM);
        mStateData = TreasureData.GetDogStateData(1);
        State = SearchState.None;
        mTreasureTarget = target;
        // The target is grounded so that path-finding aims at walkable height.
        mTreasureTarget.y = NavMeshDataManager.Instance.GetGroundHeight(mTreasureTarget, 200);
        mIsOver = false;
        StartCoroutine(TraceMove());
    }

    public void OnPathEndListener()
    {
        // Horizontal distance only, so a target slightly above or below still counts as reached.
        if(GetTargetDistance() < 1)
        {
            if(State != SearchState.TraceOver)
            {
                State = SearchState.TraceOver;
                mIsOver = true;
            }
            // Speaks on every qualifying path end, including repeats after the trace is already
            // over.
            SetSpeak(10006);
        }
    }

    /// <summary>
    /// Id 2 selects the slow search, and every other id, including unknown ones, falls back to the
    /// stay search.
    /// </summary>
    SearchState GetStateByActionId(int id)
    {
        if(id == 1)
        {
            return SearchState.InSearchStay;
        }
        else if(id == 2)
        {
            return SearchState.InSearchSlow;
        }
        return SearchState.InSearchStay;
    }

    IEnumerator TraceMove()
    {
        // One second of delay before the state machine starts stepping.
        yield return new WaitForSeconds(1);
        while (PlayerBehaviourManager.Instance.GetAction() == ActionBehaviour.LOOK_FOR_MAP_ITEM)
        {
            yield return null;
            // Ends the loop once the object's transform is gone, for example after DestroyObject.
            if (Transform == null)
                break;
            if (State == SearchState.None)
            {
                InNonoAction();
            }
            else if(State == SearchState.InTrace)
            {
                InTraceAction();
            }
            else if(State == SearchState.InWaitPlayer)
            {
                InWaitPlayer();
            }
            else if(State == SearchState.InGoPlayer)
            {
                InGoPlayer();
            }
            else if(State == SearchState.InSearchStay)
            {
                InSearchStay();
            }
            else if(State == SearchState.InSearchSlow)
            {
                InSearchSlow();
            }
            else if(State == SearchState.TraceOver)
            {
                InTraceOver();
            }
        }

    }

    void InNonoAction()
    {
        // The start check uses RoleDistance2, while InTraceAction and InTraceOver fall back to
        // waiting beyond RoleDistance1.
        if(GetRoleDistance() > mStateData.RoleDistance2)
        {
            State = SearchState.InWaitPlayer;
            mWaitPlayerTime = mStateData.WaitPlayerTime;
        }
        else
        {
            mActionData = TreasureData.GetDogActionDataByDistance(GetTargetDistance());
            if(mActionData != null)
            {
                // IsOnce of 3 allows three search actions in this distance band, while 0 or less
                // gives -1 for unlimited.
                mSearchActionCount = mActionData.IsOnce <= 0 ? -1 : mActionData.IsOnce;
                mSearchActionTime = mActionData.GetRandomCd();
            }
            SetSpeak(10001);
            State = SearchState.InTrace;
        }
    }

    void InTraceAction()
    {
        if(GetRoleDistance() > mStateData.RoleDistance1)
        {
            State = SearchState.InWaitPlayer;
            mWaitPlayerTime = mStateData.WaitPlayerTime;
            return;
        }

        mTraceTime += Time.deltaTime;
        // Re-queries the distance band every 0.5 s and resets the counter only when a different
        // data object comes back, so staying in one band never refills a finite count.
        if(mTraceTime > 0.5f)
        {
            mTraceTime = 0;
            var data = TreasureData.GetDogActionDataByDistance(GetTargetDistance());
            if(mActionData != data)
            {
                mActionData = data;

                if (mActionData != null)
                {
                    mSearchActionCount = mActionData.IsOnce <= 0 ? -1 : mActionData.IsOnce;
                    mSearchActionTime = mActionData.GetRandomCd();
                    LogManager.Instance.LogError("InTraceAction mSearchActionCount " + mSearchActionCount);
                }
            }
        }

        mSearchActionTime -= Time.deltaTime;
        if(mSearchActionTime < 0)
        {
            // With the count at 0 nothing fires, and mSearchActionTime keeps dropping until new
            // action data arrives.
            if(mSearchActionCount < 0 || mSearchActionCount > 0)
            {
                if(mActionData != null)
                {
                    int actionid = mActionData.GetActionId();
                    mSearchActionTime = mActionData.GetRandomCd();
                    if(mSearchActionCount > 0)
                    {
                        mSearchActionCount --;
                    }

                    SetSpeak(mActionData.GetTextId());

                    // Assigned last, because the setter stops movement and plays Idle for both
                    // search states.
                    State = GetStateByActionId(actionid);
                }
            }
        }
    }

    void InWaitPlayer()
    {
        mWaitTime += Time.deltaTime;
        if (mWaitTime < mWaitPlayerTime)
            return;
        
        mWaitTime = 0;

        
        // Reached only once mWaitPlayerTime has elapsed, so the role's distance is sampled at that
        // interval.
        if(GetRoleDistance() < mStateData.RoleDistance2)
        {
            if(!mIsOver)
            {
                State = SearchState.InTrace;
            }
            else
            {
                // The path is restarted here because setting TraceOver has no side effect of its
                // own.
                SetFindPathMove(mTreasureTarget, mStateData.MoveSpeed1);
                State = SearchState.TraceOver;
            }
        }
        else
        {
            State = SearchState.InGoPlayer;
        }
    }

    void InGoPlayer()
    {
        mGoPlayerTime += Time.deltaTime;
        if (mGoPlayerTime < 0.5f)
            return;
        mGoPlayerTime = 0;
        if (GetRoleDistance() < mStateData.RoleDistance2)
        {
            SetSpeak(10004);
            State = SearchState.InWaitPlayer;
            // After reaching the role, GoPlayerTime is used as the pause length before tracing
            // resumes.
            mWaitPlayerTime = mStateData.GoPlayerTime;
        }
        else
            StarGoRole();
    }

    void InSearchStay()
    {
        mStayTime += Time.deltaTime;
        // Three phases: idle until SearchStayWaitTime, then "Find" plays once, then the trace
        // resumes at SearchStayTime. With 1 and 3, Find starts at 1 s and tracing returns at 3 s.
        if (mStayTime < mStateData.SearchStayWaitTime)
            return;

        if (mStayTime < mStateData.SearchStayTime)
        {
            if (!isStayActionPlayed)
            {
                isStayActionPlayed = true;
                ForcePlayAction("Find");
            }
        }
        else
        {
            isStayActionPlayed = false;
            mStayTime = 0;
            SetSpeak(10005);
            State = SearchState.InTrace;
        }
    }

    void InSearchSlow()
    {
        mSlowTime += Time.deltaTime;

        if (mSlowTime < mStateData.SearchSlowWaitTime)
            return;

        // The sniffing walk at speed 1 toward the target starts once and lasts until
        // SearchSlowTime.
        if (mSlowTime < mStateData.SearchSlowTime)
        {
            if (!isSlowActionPlayed)
            {
                isSlowActionPlayed = true;
                SetMoveAni("Search");
                SetFindPathMove(mTreasureTarget, 1f);
            }
        }
        else if (mSlowTime < mStateData.SearchSlowTime + 0.5f)
        {
            if(IsFindingPath)
            {
                SetMoveAni("Run");
                StopAutoMove(true);
            }

        }
        else
        {
            isSlowActionPlayed = false;
            mSlowTime = 0;
            SetSpeak(10005);
            State = SearchState.InTrace;
        }
    }

    void InTraceOver()
    {
        // mWaitPlayerTime is not reset here, so the wait length from the last entry into
        // InWaitPlayer is reused.
        if(GetRoleDistance() > mStateData.RoleDistance1)
        {
            State = SearchState.InWaitPlayer;
        }
    }

    float GetRoleDistance()
    {
        // Without a role the distance is 0, so every check treats the role as close.
        if (Role == null)
            return 0;
        var role = Role;
        return Vector3.Distance(this.Position, role.Position);
    }

    float GetTargetDistance()
    {
        var item = this.Position;
        var target = mTreasureTarget;
        item.y = 0;
        target.y = 0;
        return Vector3.Distance(item, target);
    }

    void StarGoRole()
    {
        if (Role == null)
        {
            return;
        }
        var target = Role.Position;
        var dis = target - this.Position;
        float magnitude = dis.magnitude;
        var dir = (target - this.Position).normalized;
        // The NPC stops 1/distance units short along the direction to the role, for example 0.25
        // units short for a role 4 units away.
        target = target - new Vector3(dir.x * (1.0f / magnitude), 0, dir.z * (1.0f / magnitude));
        SetFindPathMove(target, mStateData.MoveSpeed1);
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
    }
}
