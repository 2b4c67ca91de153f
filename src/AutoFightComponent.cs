/*
 * Runs the player's automatic combat: it picks a target, chooses a skill from the joystick panel,
 * walks into range and fires the skill by dispatching the "AutoFight_Skill" client event. OnUpdate
 * is the per-frame entry point. It throttles itself through the counter pair set by SetWait, keeps
 * the unit within a scene-defined distance of LastAutoFightPos, resolves a target, lets
 * FindAttackType set a range, and hands off to CheckSkillDistance, which casts or else falls back
 * to pathfinding. A second mode, UpdateAutoPathFight, walks the waypoints in mAutoPathList and
 * switches auto fight on once an enemy is within the search radius. The AutoFight setter keeps
 * camera, events and a custom command in step with the flag, while Init and Clear reset the shared
 * fields.
 */
using UnityEngine;
using SysUtils;
using System;
using System.Collections.Generic;
using BrilaNo.Interface;
using System.Linq;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class AutoFightComponent : MonoBehaviour
{
    #region 
    /// <summary>
    /// The unit being driven. OnUpdate reads its IsDead without a null check, so it must be
    /// assigned before updates run.
    /// </summary>
    public IUnitObject UnitObject { get; set; }

    private IUnitObject mTargetUnit = null;

    /// <summary>
    /// Assigning a non-null unit moves mNpcCollision off its -100 "no target sized" sentinel, which
    /// OnUpdate tests before attacking. Assigning null leaves mNpcCollision unchanged.
    /// </summary>
    public IUnitObject TargetUnit
    {
        get { return mTargetUnit; }
        set 
        { 
            mTargetUnit = value;

            // The second assignment wins, so the multiplier ends as 1 and each range computed as
            // mNpcCollision * mAutoFightDistance equals the table distance.
            if (value != null)
            {
                mNpcCollision = mTargetUnit.mCollisionSize + 1;
                mNpcCollision = 1;
            }
        }
    }

    /// <summary>
    /// Backing flag for AutoFight. Code that writes it directly, as UpdateAutoPathFight and Init
    /// do, skips the setter's camera, event and command side effects.
    /// </summary>
    private bool mAutoFight = false;
    /// <summary>
    /// True while waypoint walking is active. UpdateAutoPathFight clears it, together with
    /// mAutoFight, when the scene is a NormalScene.
    /// </summary>
    private bool mAutoPathState = false;                            
    /// <summary>
    /// Set when a waypoint path is started, so that the first enemy sighting stops that move only
    /// once.
    /// </summary>
    private bool mFindPathToNextPoint = false;                      
    public int mAutoPathIndex = 0;                                  
    /// <summary>
    /// Scene mode mapped to enemy search radius. GetSearchRadius fills it lazily from game data.
    /// </summary>
    private Dictionary<int, float> mSearchPathRadiusDic = new Dictionary<int, float>();            

    /// <summary>
    /// Armed when a waypoint path starts. OnPathEndListener consumes it, so each started path end
    /// is handled at most once.
    /// </summary>
    private bool mAutoPathEndEnable = false;        
    /// <summary>
    /// True while walking back to LastAutoFightPos. OnUpdate drops its target during this walk, and
    /// pressing a direction key clears the flag.
    /// </summary>
    private bool IsFindLastAutoFightPos = false;    

    /// <summary>
    /// The 2D range within which a cast is attempted; CheckSkillDistance subtracts 0.1 before
    /// comparing. FindAttackType sets it, and it drops to zero after a cast is issued.
    /// </summary>
    private float mSkillDistance = 2.0f;          
    private int mNpcCollision = -100;             
    /// <summary>
    /// Joystick slot of the chosen skill. -1 marks the basic attack chain and -100 means no choice
    /// is pending; the value is sent as the event argument of "AutoFight_Skill".
    /// </summary>
    private int mSkillIndex = -100;               

    public bool IsChangeResource { get; set; }

    private JoyStickPanel mJoy = null;                 
    /// <summary>
    /// Throttle counter: OnUpdate increments it each update until it reaches mAutoFightCount, and
    /// only then runs one decision.
    /// </summary>
    private int mAutoFightIndex = 0;                    
    private int mAutoFightCount = 0;                    
    private Vector3 mTargetPos = Vector3.zero;          
    private long attSkillId = 0;                       
    /// <summary>
    /// The dictionary is parsed on first use, and again on any later call while it is still empty.
    /// A scene mode without an entry gets 15, so a config holding only mode 2 returns its own value
    /// for mode 2 and 15 for every other mode.
    /// </summary>
    public float GetSearchRadius(int sceneMode)
    {
        if (mSearchPathRadiusDic.Count <= 0)
        {
            mSearchPathRadiusDic = StringParseUntil.ParseStr2IntDic(GameData.GetGameData("AutoFightSearchRange"));
        }

        if (mSearchPathRadiusDic.ContainsKey(sceneMode))
        {
            return mSearchPathRadiusDic[sceneMode];
        }

        return 15.0f;
    }
    public float GetSearchRadiusByEnum(SceneMode sceneMode)
    {
        return GetSearchRadius((int)sceneMode);
    }

    /// <summary>
    /// Route waypoints. This class only reads, replaces and clears the list; it never adds points.
    /// </summary>
    private List<Vector3> mAutoPathList = new List<Vector3>();
    #endregion
    #region     
    public int ArrowSkillIndex 
    {
        get { return mSkillIndex; }
        private set { mSkillIndex = value; }
    }          
    #endregion
    #region 
    /// <summary>
    /// Drops the pending skill choice and range, restarts the throttle count and waits 10 updates
    /// before the next decision.
    /// </summary>
    public void ResetArrowAutoData()
    {
        mSkillIndex = -100;
        mAutoFightIndex = 0;
        mSkillDistance = 0.0f;
        SetWait(10);        
    }      
    #endregion									 
    #region     
    public bool HasNextAutoPathPoint()
    {
        return (mAutoFightIndex < mAutoPathList.Count);
    }
    #endregion
    #region 
    /// <summary>
    /// Returns at once when the value is unchanged, so events and the command fire only on a real
    /// transition.
    /// </summary>
    public bool AutoFight
    {
        get { return mAutoFight; }
        set
        {
            if (mAutoFight == value)
            {
                return;
            }

            QuestManager.isQuestOpenAutoFight = false;
            if (value)
            {
                PlayerBehaviourManager.Instance.SetAction(ActionBehaviour.AUTO_FIGHT);
            }

            // Enabling sets the attack camera; disabling resets the camera action to none.
            if (CameraManager.Instance != null && value)
            {
                CameraManager.Instance.CameraAct = CameraAction.CameraAction_Attack;
            }
            else if (CameraManager.Instance != null)
            {
                CameraManager.Instance.CameraAct = CameraAction.CameraAction_None;
            }

            // If StopSocialcontact reports true, the setter returns here. The camera and quest
            // flag have already changed, but mAutoFight keeps its old value and no event or
            // command is sent.
            if (RoleControlManager.Instance.StopSocialcontact())
            {
                return;
            }

            // Turning off stops any pathfinding, clears the target and dispatches
            // "AutoFight_False". Turning on stops pathfinding with different flags and dispatches
            // "AutoFight_True".
            if (value == false && mAutoFight)
            {
                if (UnitObject != null && UnitObject.IsFindingPath)
                {
                    UnitObject.StopAutoMove(false, false);
                }

                TargetUnit = null;                
                ClientEventManager.Instance.DispatchEvent("AutoFight_False", null);
            }
            else if (value == true && mAutoFight == false)
            {
                if (UnitObject != null && UnitObject.IsFindingPath)
                {
                    UnitObject.StopAutoMove(true, false);
                }

                ClientEventManager.Instance.DispatchEvent("AutoFight_True", null);
            }

            else if (value == false && mAutoPathState)
            {
                mAutoPathState = false;
            }

            // Reports the new state through GameCommand.SendCustom as a single int: 1 when
            // switching on and 0 when switching off.
            if (mAutoFight != value && value == true)
            {
                var parameter = SysUtils.VarList.GetVarList();
                parameter.AddInt(1);
                GameCommand.SendCustom(405, new object[] { parameter });
            }
            else if (mAutoFight != value && value == false)
            {
                var parameter = SysUtils.VarList.GetVarList();
                parameter.AddInt(0);
                GameCommand.SendCustom(405, new object[] { parameter });
            }

            // The flag is stored only after the events and command are sent. Enabling then walks
            // toward an enemy if the scene defines an enemy-seek distance.
            mAutoFight = value;
            if (value)
            {
                CheckFindEnemySceneDistance();
            }
        }
    }
    #endregion
    #region     
    /// <summary>
    /// Path-end handler that CheckIndexAndAutoPath subscribes. It does nothing unless route mode is
    /// active and a waypoint move armed it. Returning early also skips the unsubscription at the
    /// end.
    /// </summary>
    public void OnPathEndListener()
    {
        if (mAutoPathState == false || mAutoPathEndEnable == false)
        {
            return;
        }
        mAutoPathEndEnable = false;

        if (mAutoPathList.Count > mAutoPathIndex && UnitObjectManager.Instance.mRoleObject != null)
        {
            //修改Y轴
            float pos_y = NavMeshDataManager.Instance.GetGroundHeight(mAutoPathList[mAutoPathIndex],0.5f);
            // The waypoint's x and z are paired with the ground height there. The 10-unit reach
            // test therefore ignores the height at which the waypoint was stored.
            float dis = Vector3.Distance(new Vector3(mAutoPathList[mAutoPathIndex].x, pos_y, mAutoPathList[mAutoPathIndex].z), UnitObjectManager.Instance.mRoleObject.Position);

            if (dis <= 10.0f)
            {
                mAutoPathIndex++;
            }
        }
        else if (mAutoPathList.Count <= mAutoPathIndex)
        {
            // The index has run past the last waypoint, so the route is finished and auto fight is
            // switched off through UnitObjectManager.
            mAutoPathState = false;

            UnitObjectManager.Instance.SetAutoFight(false);
        }

        // Removes both handlers so that the += in CheckIndexAndAutoPath does not stack
        // subscriptions across waypoints.
        if (UnitObject != null && UnitObject.MoveComponent != null)
        {
            UnitObject.MoveComponent.pathEndListener -= OnPathEndListener;
            UnitObject.MoveComponent.breakPathListener -= OnBreakPathListener;
        }
    }
    /// <summary>
    /// Subscribed and removed together with pathEndListener; a broken path triggers no action.
    /// </summary>
    private void OnBreakPathListener(Vector3 pos)
    {
    }
    #endregion
    #region     
    /// <summary>
    /// Route-walking tick. Each guard below leaves the unit alone unless it is idle or running, not
    /// attacking, not stopping, not blending and able to move.
    /// </summary>
    public void UpdateAutoPathFight()
    {
        // Runs only on frames that are multiples of 10, for example 10, 20 and 30, and skips
        // frames 11 to 19.
        if (Time.frameCount % 10 != 0)
        {
            return;
        }

        if (UnitObject == null || UnitObject.AnimatorComponent == null)
        {
            return;
        }

        if (UnitObject.FSMComponent == null)
        {
            return;
        }

        if (UnitObject.FSMComponent.InState("FSMSTATE_IDLE") == false && UnitObject.FSMComponent.InState("FSMSTATE_RUN") == false)
        {
            return;
        }            

        if (UnitObject.AnimatorComponent.isAttack)
        {
            return;
        }            

        if (UnitObject.AnimatorComponent.isRunStop)
        {
            return;
        }            

        if (UnitObject.AnimatorComponent.isInTransition)
        {
            return;
        }            

        if (UnitObject.CantMove())
        {
            return;
        }            

        if (mAutoPathState == false || GameSceneManager.Instance.SceneModel() == SceneMode.NormalScene)
        {
            // Direct field writes, so leaving route mode here sends none of the AutoFight setter's
            // events or command.
            mAutoFight = false;
            mAutoPathState = false;
            return;
        }

        //巡路时按坐标方向查找敌人行走
        List<IUnitObject> enemyList =
            UnitObjectManager.Instance.GetEnemysInCircle(UnitObject, UnitObject.Position, UnitObject.Transform.forward, this.GetSearchRadius((int)GameSceneManager.Instance.SceneModel()), 0.0f,true);
        // With no enemy in range, the route continues; otherwise the combat logic takes over.
        if (enemyList == null || enemyList.Count < 1)
        {
            //检测当前点
            CheckIndexAndAutoPath();
        }
        else
        {
            if (mFindPathToNextPoint)
            {
                // Stops the waypoint move once so the combat path to the enemy can replace it.
                UnitObject.StopAutoMove(true, true);
                mFindPathToNextPoint = false;
            }
            if (!mAutoFight)
            {
                UnitObjectManager.Instance.SetAutoFight(true);
            }
        }
    }
    /// <summary>
    /// Chooses the waypoint to walk to and starts pathfinding to it. It does nothing while a path
    /// is already running or while the list is empty.
    /// </summary>
    private void CheckIndexAndAutoPath()
    {
        if (UnitObject.IsFindingPath)
        {
            return;
        }

        if (mAutoPathList.Count <= 0)
        {
            return;
        }

        //求出距离目标点的集合
        int pathIndex = 0;
        // -1 means no distance has been recorded yet. The <= test lets a later waypoint win a tie:
        // distances 5, 3 and 3 select index 2.
        float distance = -1;
        Vector3 targetPos = new Vector3();
        foreach (var point in mAutoPathList)
        {
            targetPos = point;

            //修改Y轴
            targetPos.y = NavMeshDataManager.Instance.GetGroundHeight(point, 0.5f);
            float temp = Vector3.Distance(targetPos, UnitObjectManager.Instance.mRoleObject.Position);
            if (distance == -1||temp <= distance)
            {
                distance = temp;
                mAutoPathIndex = pathIndex;
            }
            pathIndex++;
        }

        //判断敌人是否走到下个导航点时，判断是否有路过但没有攻击到的无辜小兵///
        if (UnitObjectManager.Instance.CheckWatchHasNormalNpc() == false)
        {
            // Only applies when a following waypoint exists. The x-z dot product of (role -
            // current) and (next - current) is at least zero when the role is level with or past
            // the current point, and then the index advances. Example: current (0,0), next (10,0),
            // role (2,5) gives dot 20, so the index advances; a role at (-3,0) gives -30, so it
            // stays.
            if (mAutoPathList.Count > mAutoPathIndex + 1)
            {
                //把y轴忽略
                Vector3 pPos = SetVector3YIsZero(UnitObjectManager.Instance.mRoleObject.Position);
                Vector3 nowPoint = SetVector3YIsZero(mAutoPathList[mAutoPathIndex]);
                Vector3 nextPoint = SetVector3YIsZero(mAutoPathList[mAutoPathIndex + 1]);
                Vector3 a = pPos - nowPoint;
                Vector3 b = nextPoint - nowPoint;
                float c = Vector3.Dot(a, b);
                if (c >= 0)
                {
                    mAutoPathIndex = mAutoPathIndex + 1;
                }
            }
        }
        else
        {
            // When CheckWatchHasNormalNpc reports true, this may rewind the index to a waypoint
            // near an NPC still alive along the route.
            CheckBackHasNormalNpc();
        }

        // Clamps to the last waypoint; the list is non-empty here, so the result is at least 0.
        if (mAutoPathList.Count <= mAutoPathIndex)
        {
            mAutoPathIndex = mAutoPathList.Count - 1;
        }

        //修改Y轴
        targetPos = mAutoPathList[mAutoPathIndex];
        targetPos.y = NavMeshDataManager.Instance.GetGroundHeight(targetPos, 0.5f);
        // A waypoint already within 10 units is treated as reached and the next one is taken,
        // except for the last waypoint.
        if (Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, targetPos) <= 10.0f && mAutoPathIndex + 1 < mAutoPathList.Count)
        {
            mAutoPathIndex++;
        }

        if (mAutoPathList.Count <= mAutoPathIndex)
        {
            mAutoPathIndex = mAutoPathList.Count - 1;
        }

        targetPos = mAutoPathList[mAutoPathIndex];
        targetPos.y = NavMeshDataManager.Instance.GetGroundHeight(targetPos, 0.5f);
        // No move is started when the role is within 1.5 units of the waypoint, or when
        // NavMeshDataManager rejects the straight pair of points for auto fight.
        if (Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, targetPos) <= 1.5f
            || !NavMeshDataManager.Instance.ValidPointForAutoFight(UnitObject.Position, targetPos))
        {
            return;
        }

        if (mAutoPathList.Count > mAutoPathIndex)
        {
            if (UnitObject.MoveComponent != null)
            {
                // Clears any pending path points and subscribes the path handlers.
                // OnPathEndListener removes the handlers again.
                UnitObject.MoveComponent.FindingPaths.Clear();
                UnitObject.MoveComponent.pathEndListener += OnPathEndListener;
                UnitObject.MoveComponent.breakPathListener += OnBreakPathListener;
            }

            float moveSpeed = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropFloat("MoveSpeed");
            UnitObject.SetFindPathMove(targetPos, moveSpeed, true, false, true);
            // Marks a waypoint move as running and arms the path-end handler for exactly one
            // completion.
            mFindPathToNextPoint = true;
            mAutoPathState = true;
            mAutoPathEndEnable = true;
        }
    }
    //把y轴弄为0,排除y轴影响
    public Vector3 SetVector3YIsZero(Vector3 pos)
    {
        pos.y = 0;
        return pos;
    }
    //排查路径上有没有跳过的小兵  有的话就计算距离下一个坐标最近的导航点//
    private void CheckBackHasNormalNpc()
    {
        int enemyAutoPath = -1;

        foreach (var pair in UnitObjectManager.Instance.UnitObjects)
        {
            if (pair.Value == null || pair.Value.DataObject == null)
            {
                continue;
            }
            string script = pair.Value.DataObject.QueryPropString("Script");
            int isDead = pair.Value.DataObject.QueryPropInt("Dead");

            // A unit is skipped as dead when either its IsDead flag or its "Dead" property equals
            // 1.
            if (pair.Value.IsDead || (!pair.Value.IsDead && isDead == 1))
            {
                continue;
            }

            if (!(pair.Value is NpcObject) || (script != "NormalNpc" && script != "SkillNpc"))
            {
                continue;
            }

            float tempMin = -1;
            int tempPoint = -1;
            for (int i = 0; i < mAutoPathList.Count; i++)
            {
                Vector3 point = mAutoPathList[i];
                // Full 3D distance, unlike the ground-height-corrected distances used elsewhere on
                // the route.
                float distance = Vector3.Distance(pair.Value.Position, point);
                if (tempMin < 0 || distance < tempMin)
                {
                    tempPoint = i;
                    tempMin = distance;
                }
            }

            if (enemyAutoPath < 0 || tempPoint < enemyAutoPath)
            {
                enemyAutoPath = tempPoint;
            }
        }

        // The index is rewound only if the role is more than 1.5 units from that waypoint, so
        // standing on it does not re-trigger the rewind.
        if (enemyAutoPath >= 0 && enemyAutoPath < mAutoPathList.Count)
        {
            if (Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, mAutoPathList[enemyAutoPath]) > 1.5f)
            {
                mAutoPathIndex = enemyAutoPath;
            }
        }
    }
    #endregion
    #region    
    /// <summary>
    /// Resets every field to its idle default without firing the AutoFight setter. The dictionary
    /// and list are replaced with new instances rather than cleared.
    /// </summary>
    public void Init()
    {
        mAutoFight = false;
        TargetUnit = null;
        IsFindLastAutoFightPos = false;

        mAutoPathState = false;
        mFindPathToNextPoint = false;
        mAutoPathIndex = 0;
        mSearchPathRadiusDic = new Dictionary<int, float>();
        mAutoPathEndEnable = false;

        // Starts at 0, not at the field initializer's 2.0, and mNpcCollision goes back to -100
        // after the TargetUnit assignment.
        mSkillDistance = 0.0f;
        mNpcCollision = -100;
        mSkillIndex = -100;

        mJoy = null;
        mAutoFightCount = 0;

        IsChangeResource = false;

        mTargetPos = Vector3.zero;
        mAutoPathList = new List<Vector3>();
        attSkillId = 0;
    }
    #endregion
    #region     
    /// <summary>
    /// Per-frame combat decision. The first guards skip updates while the role is missing or
    /// changing resource, the unit is dead or in a skill, hurt, born or transition animation, or a
    /// story CG is playing.
    /// </summary>
    public void OnUpdate()
    {
        if (UnitObjectManager.Instance.mRoleObject == null)
        {
            return;
        }

        if (IsChangeResource)
        {
            return;
        }

        if (UnitObject.IsDead)
        {                
            return;
        }

        if (UnitObject.AnimatorComponent == null)
        {
            return;
        }

        if (UnitObject.AnimatorComponent.isSkill || UnitObject.AnimatorComponent.isHurt || UnitObject.AnimatorComponent.isBorn)
        {
            return;
        }            

        if (UnitObject.AnimatorComponent.isInTransition)
        {                
            return;
        }            

        if (StoryPlayManager.Instance.PlayCGing)
        {                
            return;
        }

        //检查是否按方向键
        if (RoleControlManager.Instance.mIsPress)
        {
            // Manual movement cancels the walk back and sets the throttle target to 15 updates,
            // counted once input stops.
            IsFindLastAutoFightPos = false;         
            SetWait(15);
            return;
        }

        if (this.AutoFight == false)
        {            
            return;
        }            

        if (UnitObject.IsDead)
        {
            AutoFight = false;            
            return;
        }            

        // The joystick panel is looked up once and cached. Skill selection reads slots from it, so
        // no decision runs without it.
        if (mJoy == null)
        {
            mJoy = GUIManager.Instance.GetView("JoyStickPanel") as JoyStickPanel;
        }
        if (mJoy == null)
        {
            return;
        }

        if (UnitObject.CantUseSkill())
        {
            return;
        }
        
        // Example after SetWait(15) with the index at 0: the next 15 eligible updates only
        // increment the index, and the 16th resets both counters and proceeds.
        if (mAutoFightIndex < mAutoFightCount)
        {
            mAutoFightIndex++;
            return;
        }
        else
        {
            mAutoFightCount = 0;
            mAutoFightIndex = 0;
        }
 
        CheckAutoFightSceneDistance();

        //走到一定距离之外，寻路返回
        if (IsFindLastAutoFightPos)
        {
            // Casting to RoleObject assumes the driven unit is the player role. While walking
            // back, the target and lock are dropped so no combat pulls the unit away.
            TargetUnit = null;
            (UnitObject as RoleObject).LockTargetClear();
            return;
        }

        // A locked target that is a task enemy is used directly. Otherwise the first task enemy
        // within the search radius takes priority over the lock, and the lock is used only when no
        // task enemy is found.
        if (((UnitObject as RoleObject).mLockTarget != null))
        {
            if (UnitObjectManager.Instance.IsTaskEnemy((UnitObject as RoleObject).mLockTarget.ConfigId))
            {
                TargetUnit = (UnitObject as RoleObject).mLockTarget;
            }
            else
            {
                var taskEnemyList =
                    UnitObjectManager.Instance.GetTaskEnemysInCircle(UnitObject, UnitObject.Position, UnitObject.Transform.forward, this.GetSearchRadius((int)GameSceneManager.Instance.SceneModel()), 0.0f);
                if ((taskEnemyList == null) || (taskEnemyList.Count == 0))
                {
                    TargetUnit = (UnitObject as RoleObject).mLockTarget;
                }
                else
                {
                    TargetUnit = taskEnemyList[0];
                }
            }
        }

        // Acquiring a target and attacking it happen on different updates, because this branch
        // returns after the search.
        if (TargetUnit == null || mNpcCollision == -100)
        {
            FindNearestEnemy();
            return;
        }

        // A dead target resets the collision sentinel, so the next update searches again.
        if (TargetUnit != null && TargetUnit.IsDead)
        {
            mNpcCollision = -100;            
            TargetUnit = null;
            return;
        }            

        //寻找技能的最佳距离
        FindAttackType();

        //如果距离可以施放技能，战斗施放技能，否则返回
        if (CheckSkillDistance() == false)
        {
            // CheckSkillDistance also returns false when the target or either transform is
            // missing, which is why the target is re-checked here.
            if (TargetUnit == null)
            {
                return;
            }            
            
            if (UnitObject.IsFindingPath == false)
            {
                //如果说不是施法状态
                if ((UnitObject.AnimatorComponent.isBackSkill || UnitObject.FSMComponent.InState("FSMSTATE_IDLE") || UnitObject.FSMComponent.InState("FSMSTATE_RUN")))
                {
                    if (UnitObject.AnimatorComponent.isRunStop == false && UnitObject.AnimatorComponent.isInTransition == false)
                    {
                        // Paths straight to the target when NavMeshDataManager accepts the points.
                        // Otherwise it tries a point from GetAround8Point at radius 2 around the
                        // unit, and stays put if that point is also rejected.
                        if (NavMeshDataManager.Instance.ValidPointForAutoFight(UnitObject.Position, TargetUnit.Position))
                        {
                            mTargetPos = TargetUnit.Position;
                            UnitObject.SetFindPathMove(mTargetPos, UnitObject.DataObject.QueryPropFloat("MoveSpeed"), true, false, false);
                        }
                        else
                        {
                            mTargetPos = UnitObject.MoveComponent.GetAround8Point(UnitObject.Position,2);

                            if (NavMeshDataManager.Instance.ValidPointForAutoFight(UnitObject.Position, mTargetPos))
                            {
                                UnitObject.SetFindPathMove(mTargetPos, UnitObject.DataObject.QueryPropFloat("MoveSpeed"), true, false, false);
                            }                            
                        }
                    }                        
                }
            }        
        }
    }
    #endregion
    #region     
    /// <summary>
    /// Keeps the unit within SceneAutoFightDistance of LastAutoFightPos, and only when that
    /// distance exceeds 1. Example: with a limit of 20, an idle unit 25 units away starts walking
    /// back, and the flag clears once it is within 2 units.
    /// </summary>
    private void CheckAutoFightSceneDistance()
    {
        if (GameSceneManager.Instance.SceneAutoFightDistance > 1.0f)
        {
            if (IsFindLastAutoFightPos)
            {
                if (Vector3.Distance(UnitObject.Position, UnitObject.LastAutoFightPos) < 2.0f)
                {
                    IsFindLastAutoFightPos = false;
                }
                else if (UnitObject.IsFindingPath == false)
                {
                    if (UnitObject.FSMComponent.InState("FSMSTATE_IDLE") || UnitObject.FSMComponent.InState("FSMSTATE_RUN"))
                    {
                        IsFindLastAutoFightPos = true;
                        UnitObject.SetFindPathMove(UnitObject.LastAutoFightPos, UnitObject.DataObject.QueryPropFloat("MoveSpeed"), true, false, false);
                    }
                }
            }

            if (Vector3.Distance(UnitObject.Position, UnitObject.LastAutoFightPos) > GameSceneManager.Instance.SceneAutoFightDistance
                && UnitObject.IsFindingPath == false)
            {
                if (UnitObject.FSMComponent.InState("FSMSTATE_IDLE") || UnitObject.FSMComponent.InState("FSMSTATE_RUN"))
                {
                    IsFindLastAutoFightPos = true;
                    UnitObject.SetFindPathMove(UnitObject.LastAutoFightPos, UnitObject.DataObject.QueryPropFloat("MoveSpeed"), true, false, false);
                }
            }
        }
        else
        {
            // Scenes without a limit never walk back, so a pending walk back is cancelled.
            IsFindLastAutoFightPos = false;
        }
    }
    /// <summary>
    /// On enabling auto fight, walks toward the first entry returned by the enemy query. This
    /// applies only if the scene's seek distance exceeds 1 and the unit is idle or running with no
    /// path active.
    /// </summary>
    private void CheckFindEnemySceneDistance()//检测到怪物就走向怪物所在位置
    {
        if (GameSceneManager.Instance.SceneFindEnemyDistance > 1.0f)
        {
            List<IUnitObject> enemyList =
                UnitObjectManager.Instance.GetEnemysInCircle(UnitObject, UnitObject.Position, UnitObject.Transform.forward, GameSceneManager.Instance.SceneFindEnemyDistance, 0.0f,true);
            if (enemyList.Count == 0)
            {
                return;
            }

            IUnitObject enemy = enemyList[0];
            if (enemy != null && UnitObject.IsFindingPath == false)
            {
                if (UnitObject.FSMComponent.InState("FSMSTATE_IDLE") || UnitObject.FSMComponent.InState("FSMSTATE_RUN"))
                {
                    UnitObject.SetFindPathMove(enemy.Position, UnitObject.DataObject.QueryPropFloat("MoveSpeed"), true, false, false);
                }
            }
        }
    }
    /// <summary>
    /// Only sets the target count; OnUpdate compares mAutoFightIndex against it, so any index reset
    /// happens at the call site.
    /// </summary>
    public void SetWait(int frameCount)
    {
        mAutoFightCount = frameCount;
    }
    #endregion
    #region     
    /// <summary>
    /// Sets mSkillDistance and mSkillIndex from GetSuitableSkillId's result. 0 selects the basic
    /// attack, and a negative value -n means combo stage n is playing.
    /// </summary>
    private void FindAttackType()
    {
        long skillId = 0; 

        skillId = GetSuitableSkillId();

        if (skillId <= 0)
        {
            if (skillId == 0)
            {
                // When the dash is in cooldown, the basic attack's auto-fight range is used;
                // otherwise the dash is initialised and its maximum distance becomes the range.
                attSkillId = UnitObjectManager.Instance.mRoleObject.mAttackId;
                bool isDash = UnitObject.SkillComponent.InDashCD();
                if (isDash)
                {
                    mSkillDistance = mNpcCollision * SkillData.GetSkillInfo(attSkillId).mAutoFightDistance;
                }
                else
                {
                    UnitObject.SkillComponent.InitDash();
                    mSkillDistance = UnitObject.SkillComponent.mDashMaxDistance;
                }
            }
            else if (skillId < 0)
            {
                // Subtracting a negative stage moves to a later attack id. Example: the result -2
                // gives mAttackId + 2.
                attSkillId = UnitObjectManager.Instance.mRoleObject.mAttackId - skillId;
                mSkillDistance = mNpcCollision * SkillData.GetSkillInfo(attSkillId).mAutoFightDistance;
            }
            // -1 tells CheckSkillDistance to dispatch the basic attack chain instead of a joystick
            // slot.
            mSkillIndex = -1;
        }
        else
        {
            mSkillDistance = mNpcCollision * SkillData.GetSkillInfo(skillId).mAutoFightDistance;

            SkillInfo info = SkillData.GetSkillInfo(skillId);
            // Skills of type 2 or 5 get a range of 100, so they are cast from almost any distance
            // within the search radius.
            if(info.mSkillType == SkillType.SkillType_2 || info.mSkillType == SkillType.SkillType_5)
            {
                mSkillDistance = 100;
            }
        }
    }
    /// <summary>
    /// Returns true whenever the target is within range, even if nothing was cast this time; false
    /// sends OnUpdate into pathfinding. Example: range 3 and a 2D distance of 2.95 fails, because
    /// the limit is 2.9.
    /// </summary>
    private bool CheckSkillDistance()
    {
        if (UnitObject == null || UnitObject.Transform == null || TargetUnit == null || TargetUnit.Transform == null)
        {
            return false;
        }

        if (GameTools.Distance2D(UnitObject.Position, TargetUnit.Position) <= (mSkillDistance- 0.1f))
        {
            UnitObject.StopAutoMove(true, true);                        

            if (TargetUnit == (UnitObject as RoleObject).mLockTarget)
            {
                UnitObject.Turn2Target(TargetUnit);
            }

            // An arrow unit that is still running is forced to idle first, and the cast is left to
            // a later update.
            if (UnitObject.mIsArrow && UnitObject.AnimatorComponent.isRun)
            {
                UnitObject.AnimatorComponent.ForcePlayAction(ActionDefine.Idle, true, false, 0);
                return true;
            }

            // The basic attack chain is dispatched with -1 and waits only 2 updates, which lets
            // combo stages follow quickly.
            if (mSkillIndex == -1)
            {
                ClientEventManager.Instance.DispatchEvent("AutoFight_Skill", mSkillIndex);
                mSkillIndex = -100;
                mAutoFightIndex = 0;
                mSkillDistance = 0.0f;

                SetWait(2);
            }
            else if (UnitObject.FSMComponent != null)
            {
                bool isExetutSkill = false;
                // Arrow units that are not in a changed resource may also cast from the attack
                // state; all others need idle, run or a skill backswing.
                if (UnitObject.mIsArrow 
                    && !UnitObject.ChangeResource)
                {
                    if (UnitObject.FSMComponent.InState("FSMSTATE_IDLE") || UnitObject.FSMComponent.InState("FSMSTATE_RUN")
                        || UnitObject.FSMComponent.InState("FSMSTATE_ATTACK") || UnitObject.AnimatorComponent.isBackSkill)
                    {
                        isExetutSkill = true;
                    }
                }
                else
                {
                    if (UnitObject.FSMComponent.InState("FSMSTATE_IDLE") || UnitObject.FSMComponent.InState("FSMSTATE_RUN")
                        || UnitObject.AnimatorComponent.isBackSkill)
                    {
                        isExetutSkill = true;
                    }
                }
                
                if (isExetutSkill)
                {
                    ClientEventManager.Instance.DispatchEvent("AutoFight_Skill", mSkillIndex);
                    mSkillIndex = -100;
                    mAutoFightIndex = 0;
                    mSkillDistance = 0.0f;

                    SetWait(15);
                }
            }

            return true;
        }

        return false;
    }
    /// <summary>
    /// Uses the lock target when there is one. Otherwise it prefers task enemies within the search
    /// radius and falls back to any enemy.
    /// </summary>
    private void FindNearestEnemy()
    {
        IUnitObject nearestUnit = null;
        float tempDistance = 0.0f;

        if ((UnitObject as RoleObject).mLockTarget != null)
        {
            nearestUnit = (UnitObject as RoleObject).mLockTarget;
            TargetUnit = nearestUnit;
            return;
        }

        List<IUnitObject> enemyList = UnitObjectManager.Instance.GetTaskEnemysInCircle(
            UnitObject, UnitObject.Position, UnitObject.Transform.forward, this.GetSearchRadius((int)GameSceneManager.Instance.SceneModel()), 0.0f);
        if (enemyList == null || enemyList.Count == 0)
        {
            enemyList = UnitObjectManager.Instance.GetEnemysInCircle(
                UnitObject, UnitObject.Position, UnitObject.Transform.forward, this.GetSearchRadius((int)GameSceneManager.Instance.SceneModel()), 0.0f,true);
        }

        // Picks the closest enemy by 3D distance, skipping entries that are null or lack a
        // transform; on a tie the earlier entry is kept. TargetUnit stays unchanged when nothing
        // qualifies.
        for (int i = 0, l = enemyList.Count; i < l; ++i)
        {
            if (nearestUnit == null)
            {
                if (enemyList[i] == null || enemyList[i].Transform == null)
                {
                    continue;
                }

                nearestUnit = enemyList[i];
                tempDistance = Vector3.Distance(UnitObject.Position, enemyList[i].Position);
            }
            else
            {
                if (enemyList[i] == null || enemyList[i].Transform == null)
                {
                    continue;
                }

                if (Vector3.Distance(enemyList[i].Position, UnitObject.Position) < tempDistance)
                {
                    nearestUnit = enemyList[i];
                    tempDistance = Vector3.Distance(enemyList[i].Position, UnitObject.Position);
                }
            }
        }

        if (nearestUnit != null)
        {
            TargetUnit = nearestUnit;
        }
    }
    /// <summary>
    /// Returns a joystick skill id and records its slot in mSkillIndex, or returns 0 or a negative
    /// combo stage for the basic attack. Reads mJoy, which OnUpdate has already ensured is not
    /// null.
    /// </summary>
    public long GetSuitableSkillId()
    {
        // During a melee attack animation other than stages 4 and 5, the combo stage is returned
        // so that the basic attack chain continues before any slot skill.
        if (UnitObject.AnimatorComponent.isAttack && UnitObject.mIsArrow == false && UnitObject.ChangeResource == false
            && UnitObject.AnimatorComponent.isAttack4 == false
            && UnitObject.AnimatorComponent.isAttack5 == false)
        {
            if (UnitObject.AnimatorComponent.isAttack1)
            {
                return -1;
            }
            else if (UnitObject.AnimatorComponent.isAttack2)
            {
                return -2;
            }
            else if (UnitObject.AnimatorComponent.isAttack3)
            {
                return -3;
            }
            else
            {
                return 0;
            }
        }

        Dictionary<int, long> joySkillIds = mJoy.mSkillIds;

        // Slots are tried in the dictionary's enumeration order, and the first one that passes
        // every filter wins.
        foreach (var pair in joySkillIds)
        {
            if (pair.Value <= 0)
            {
                continue;
            }

            // In a changed resource, slots 3 and up and skills of type 5 are excluded, and the
            // auto-skill mark is not required.
            if (UnitObject.ChangeResource && pair.Key >= 3)
            {
                continue;
            }

            var info = SkillData.GetSkillInfo(pair.Value);

            if (UnitObject.ChangeResource && info.mSkillType == SkillType.SkillType_5)
            {
                continue;
            }

            //该技能是否为自动技能
            if (!CheckSkillIsMark(pair.Value) && !UnitObject.ChangeResource)
            {
                continue;
            }

            //技能是否解锁
            if (mJoy.CheckIsLock(pair.Key))
            {
                continue;
            }

            //检查技能是否在CD
            if (mJoy.CheckSkillInCD(pair.Key))
            {
                continue;
            }

            //检测是否可使用技能
            if (!GetConsume(pair.Value))
            {
                continue;
            }

            SkillType skilltype = info.mSkillType;
            switch (skilltype)
            {
                case SkillType.SkillType_1:
                    mSkillIndex = pair.Key;
                    return pair.Value;
                case SkillType.SkillType_2:
                    mSkillIndex = pair.Key;
                    return pair.Value;
                case SkillType.SkillType_3:
                    // Type 3 skills are chosen only when HpRatio is 85 or lower; otherwise the
                    // loop moves on to later slots.
                    int hpRatio = UnitObject.DataObject.QueryPropInt("HpRatio");
                    if (hpRatio <= 85)
                    {
                        mSkillIndex = pair.Key;
                        return pair.Value;
                    }
                    break;
                case SkillType.SkillType_4:
                    mSkillIndex = pair.Key;
                    return pair.Value;
                case SkillType.SkillType_5:
                    mSkillIndex = pair.Key;
                    return pair.Value;
                case SkillType.SkillType_6:
                    mSkillIndex = pair.Key;
                    return pair.Value;
                default:
                    break;
            }
        }

        // 0 means no slot skill qualified, so FindAttackType falls back to the basic attack.
        return 0;
    }
    /// <summary>
    /// Scans column 0 of the "automatic_combat_skills" record for the skill id. A row holding 1 or
    /// 2 instead points to column 1 or 2 of "PartnerSkillColumnRecord" at row PartnerFormation - 1.
    /// Example: PartnerFormation 3 and a row holding 1 compare against row 2, column 1.
    /// </summary>
    public bool CheckSkillIsMark(long _skillId)
    {
        var roleObject = UnitObjectManager.Instance.mRoleObject.DataObject;
        if (roleObject != null)
        {
            bool hasPro = roleObject.FindRecord("automatic_combat_skills");
            if (hasPro)
            {
                var rows = roleObject.GetRecordRows("automatic_combat_skills");
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        long markSkillId = roleObject.QueryRecordInt64("automatic_combat_skills", i, 0);
                        if (_skillId == markSkillId)
                        {
                            return true;
                        }

                        //上阵伙伴
                        if (markSkillId == 1)
                        {
                            int partnerIndex = roleObject.QueryPropInt("PartnerFormation");
                            long partnerSkillId = roleObject.QueryRecordInt64("PartnerSkillColumnRecord", partnerIndex - 1, 1);
                            if (_skillId == partnerSkillId)
                            {
                                return true;
                            }
                        }

                        if (markSkillId == 2)
                        {
                            int partnerIndex = roleObject.QueryPropInt("PartnerFormation");
                            long partnerSkillId = roleObject.QueryRecordInt64("PartnerSkillColumnRecord", partnerIndex - 1, 2);
                            if (_skillId == partnerSkillId)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }

        return false;
    }
    /// <summary>
    /// Evaluates each consume expression against the unit's stats. The result is true once any
    /// entry of type 2 (Hp), 3 (Mp) or 5 (Ang) is affordable, and it stays true for later entries.
    /// </summary>
    private bool GetConsume(long skillId)
    {
        bool result = false;

        var skillInfo = SkillData.GetSkillInfo(skillId);
        SkillInfoDataItem skillInfoData = SkillInfoData.GetSkillInfo(skillId);
        if (skillInfoData == null)
        {
            LogManager.Instance.LogError("SkillInfoDataItem null:", skillId);
            return false;
        }
        int skillLevel = mJoy.GetSkillLevel(skillId);

        var costumes = skillInfo.mConsumeValue;
        for (int j = 0; j < skillInfo.mConsumeType.Count; j++)
        {
            // Consume types without a matching expression are skipped, as are empty expressions.
            if (costumes.Count <= j)
            {
                continue;
            }

            int costume_type = skillInfo.mConsumeType[j];
            string expression = costumes[j];
            if (string.IsNullOrEmpty(expression))
            {
                continue;
            }

            for (int i = 0; i < IBuff.BuffProp.Length; ++i)
            {
                string buffStr = IBuff.BuffProp[i];
                // The property name is the token without its first character. Tokens the unit has
                // no value for are replaced by "0".
                string removeStr = buffStr.Substring(1, buffStr.Length - 1);

                if (!expression.Contains(buffStr))
                {
                    continue;
                }

                
                var data = UnitObject.DataObject.QueryProp(removeStr);
                if (data.Data == null)
                {
                    expression = expression.Replace(buffStr, "0");
                }
                else
                {
                    
                    Var value = UnitObject.DataObject.QueryProp(removeStr);
                    string replaceStr = value.Data.ToString();
                    expression = expression.Replace(buffStr, replaceStr);
                }
            }

            //获取技能等级
            expression = expression.Replace("#Level", skillLevel.ToString());
            int consume_value = (int)NBolan.Calucate(expression);

            switch (costume_type)
            {
                case 2:
                    if (UnitObject.DataObject.QueryPropInt64("Hp") >= consume_value)
                    {
                        result = true;
                    }
                    break;
                case 3:
                    if (UnitObject.DataObject.QueryPropInt64("Mp") >= consume_value)
                    {
                        result = true;
                    }
                    break;
                case 5:
                    if (UnitObject.DataObject.QueryPropInt("Ang") >= consume_value)
                    {
                        result = true;
                    }
                    break;
                default:
                    break;
            }
        }

        return result;    
    }
    #endregion
    #region     
    /// <summary>
    /// Full teardown, unlike Init: it releases UnitObject, clears the waypoint list in place and
    /// sets the radius dictionary to null. GetSearchRadius reads that dictionary's Count, so Init
    /// must run before the component is used again.
    /// </summary>
    public void Clear()
    {
        UnitObject = null;
        mAutoFight = false;
        TargetUnit = null;
        IsFindLastAutoFightPos = false;

        mAutoPathState = false;
        mFindPathToNextPoint = false;
        mAutoPathIndex = 0;        
        mSearchPathRadiusDic.Clear();
        mSearchPathRadiusDic = null;
        mAutoPathEndEnable = false;

        mSkillDistance = 0.0f;
        mNpcCollision = -100;
        mSkillIndex = -100;

        mJoy = null;
        mAutoFightCount = 0;

        IsChangeResource = false;

        mTargetPos = Vector3.zero;
        mAutoPathList.Clear();
        attSkillId = 0;
    }
    #endregion
}
