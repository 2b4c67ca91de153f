/*
 * Answers ground-height and walkability queries for scene positions through a single scene-wide
 * instance that Awake publishes. Height queries cast rays straight down against the Default,
 * Ground and Build layers. Among several stacked hits (floors, bridges, roofs), they pick the
 * height nearest a reference y. Path queries run NavMesh.CalculatePath over the Walkable and
 * FindPath areas. Every method shares one NavMeshPath, one RaycastHit and one result list, so each
 * call overwrites what the previous call left in them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class NavMeshDataManager : MonoBehaviour 
{
    /// <summary>
    /// Stays null until Awake runs; a later instance's Awake replaces the reference.
    /// </summary>
    public static NavMeshDataManager mInstance;
    public static NavMeshDataManager Instance {get { return mInstance; } }

    private RaycastHit mRaycastHit;
    public float mRayHeight = 100;
    public float mCheckDistance = 500;
    /// <summary>
    /// Fixed buffer for RaycastNonAlloc: a downward ray reports at most 50 hits, and extra hits are
    /// dropped.
    /// </summary>
    private RaycastHit[] mRayCastAll = new RaycastHit[50];
    /// <summary>
    /// Returned directly by GetAllHitPointsByRay, so callers must read it before the next ray query
    /// clears it.
    /// </summary>
    private List<Vector3> mRetPoints = new List<Vector3>();
    private bool mApplyGravity;
    public static int INALIDATE_HEIGHT=-10000;
    private NavMeshPath navMeshPath;

	private void Awake()
	{
        mInstance = this;
        // Every path method reuses this one path object and clears its corners before each query.
        navMeshPath = new NavMeshPath();
    }


    public bool ApplyGravity
    {
        get { return mApplyGravity; }
        // The event is dispatched on every assignment, even when the value does not change.
        set
        {
            mApplyGravity = value;
            ClientEventManager.Instance.DispatchEvent("SceneApplayGravity", mApplyGravity);
        }
    }

    public bool CheckRayPoint(Vector3 worldPoint, ref Vector3 outPoint)
    {
        // The ray starts mRayHeight above the point and runs mCheckDistance down: with 100 and
        // 500, a point at y=10 is tested from y=110 down to y=-390. On a miss outPoint keeps the
        // caller's value.
        worldPoint.y = worldPoint.y + mRayHeight;
        if(Physics.Raycast(worldPoint,-Vector3.up,out mRaycastHit,mCheckDistance,
            (1<<LayerMask.NameToLayer("Default")) |(1 << LayerMask.NameToLayer("Ground")) | (1 << LayerMask.NameToLayer("Build")) ) )
        {
            outPoint = mRaycastHit.point;
            return true;
        }
        return false;
    }

    public float GetGroundHeight(Vector3 worldPoint, float upDistance=0.5f)
    {
        Vector3 tempWorldPoint = worldPoint;
        // With the default 0.5, a point at y=10 probes from 10.5 down to -489.5; surfaces above
        // 10.5 are ignored, and a miss returns the input y.
        tempWorldPoint.y = worldPoint.y + upDistance;
        if (Physics.Raycast(tempWorldPoint, -Vector3.up, out mRaycastHit, mCheckDistance,
            (1 << LayerMask.NameToLayer("Default")) | (1 << LayerMask.NameToLayer("Ground")) | (1 << LayerMask.NameToLayer("Build")) ) )
        {
            return mRaycastHit.point.y;
        }
        return worldPoint.y;
    }

    //获取主角当前地面高度
    public bool GetGroundHeight(Vector3 worldPoint, out Vector3 outWorldPos)
    {
        Vector3 tempWorldPoint = worldPoint;
        tempWorldPoint.y = worldPoint.y + 0.5f;
        outWorldPos = tempWorldPoint;
        if (Physics.Raycast(tempWorldPoint, -Vector3.up, out mRaycastHit, mCheckDistance,
            (1 << LayerMask.NameToLayer("Default")) | (1 << LayerMask.NameToLayer("Ground")) | (1 << LayerMask.NameToLayer("Build")) ) )
        {
            outWorldPos.y = mRaycastHit.point.y;
            return true;
        }

        // The second try starts 200 above the point, so it can land on a surface well above the
        // character. On total failure outWorldPos keeps this raised y.
        tempWorldPoint.y = worldPoint.y + 200f;
        outWorldPos = tempWorldPoint;
        if (Physics.Raycast(tempWorldPoint, -Vector3.up, out mRaycastHit, mCheckDistance,
            (1 << LayerMask.NameToLayer("Default")) | (1 << LayerMask.NameToLayer("Ground")) | (1 << LayerMask.NameToLayer("Build"))))
        {
            outWorldPos.y = mRaycastHit.point.y;
            return true;
        }

        return false;
    }

    //获取某位置高度，静态方法
    public static float CheckGroudHeight(Vector3 worldPoint, float upDistance = 0.5f)
    {
        Vector3 tempWorldPoint = worldPoint;
        tempWorldPoint.y = worldPoint.y + upDistance;

        RaycastHit raycastHit;
        // A static copy that uses its own local hit and a fixed 500 range, so it needs no instance
        // and ignores mCheckDistance.
        float checkDistance = 500;
        if (Physics.Raycast(tempWorldPoint, -Vector3.up, out raycastHit, checkDistance,
            (1 << LayerMask.NameToLayer("Default")) | (1 << LayerMask.NameToLayer("Ground")) | (1 << LayerMask.NameToLayer("Build")) ) )
        {
            return raycastHit.point.y;
        }
        else
            return worldPoint.y;
    }

    //获取距离脚踩点最近的单立方点高度
    public float GetClosestHeightByFoot(Vector3 worldPoint, Vector3? currPoint=null)
    {
        List<Vector3> allPoints = GetAllHitPointsByRay(worldPoint);
        float minDistance = float.MaxValue;
        float retHeight = worldPoint.y;

        // A single hit is returned without the reachability check. With no hits, the loop does
        // nothing and the input y comes back.
        if(allPoints.Count == 1)
        {
            return allPoints[0].y;
        }
        else
        {
            for(int i = 0, imax = allPoints.Count; i < imax; i++)
            {
                if(currPoint != null)
                {
                    Vector3 tempPoint = currPoint.Value;
                    // With currPoint given, only hits that have a complete or partial navmesh path
                    // from currPoint compete. If none pass, the input y is returned.
                    if( ValidPoint(tempPoint, allPoints[i]))
                    {
                        //找最近点
                        float currDistance = Mathf.Abs(worldPoint.y - allPoints[i].y);
                        // Nearest by height only: hits at y 0, 5 and 12 against y=6 give distances
                        // 6, 1 and 6, so 5 wins. The strict comparison keeps the earlier hit on a
                        // tie.
                        if (minDistance > currDistance)
                        {
                            minDistance = currDistance;
                            retHeight = allPoints[i].y;
                        }
                    }
                }
                else
                {
                    //找最近点
                    float currDistance = Mathf.Abs(worldPoint.y - allPoints[i].y);
                    if(minDistance > currDistance)
                    {
                        minDistance = currDistance;
                        retHeight = allPoints[i].y;
                    }
                }
                
            }
        }
        return retHeight;
    }

    public List<Vector3> GetAllHitPointsByRay(Vector3 worldPoint)
    {
        worldPoint.y = worldPoint.y + mRayHeight;
        // The hits come back in the order the physics query returns them.
        int rayHitCount = Physics.RaycastNonAlloc(worldPoint, -Vector3.up, mRayCastAll, mCheckDistance,
            (1 << LayerMask.NameToLayer("Default")) | (1 << LayerMask.NameToLayer("Ground")) | (1 << LayerMask.NameToLayer("Build")) );
        mRetPoints.Clear();
        for(int i=0;i< rayHitCount; i++)
        {
            mRetPoints.Add(mRayCastAll[i].point);
        }
        return mRetPoints;
    }

    public List<Vector3> CalculatePath(Vector3 sourcePosition,Vector3 targetPosition, bool includeFindPath=true)
    {
        //注意已确认需求不计算不连通导路，只计算可达路线
        List<Vector3> retPath =new List<Vector3>();
        navMeshPath.ClearCorners();
        NavMeshHit hit;
        // Each end snaps to the nearest navmesh point within sampleMaxDistance; if none is that
        // close, the raw position is used.
        if (NavMesh.SamplePosition(sourcePosition, out hit, sampleMaxDistance, NavMesh.AllAreas))
        {
            sourcePosition = hit.position;
        }

        if (NavMesh.SamplePosition(targetPosition, out hit, sampleMaxDistance, NavMesh.AllAreas))
        {
            targetPosition = hit.position;
        }

        if (includeFindPath)
        {
            NavMesh.CalculatePath(sourcePosition, targetPosition, 1 << NavMesh.GetAreaFromName("Walkable") | 1 << NavMesh.GetAreaFromName("FindPath"), navMeshPath);
        }
        else
        {
            NavMesh.CalculatePath(sourcePosition, targetPosition, 1 << NavMesh.GetAreaFromName("Walkable") | 1 << NavMesh.GetAreaFromName("FindPath"), navMeshPath);
        }

        // Only a complete path is returned. Partial or invalid results give an empty list.
        if (navMeshPath.status == NavMeshPathStatus.PathComplete)
        {
            retPath.AddRange(navMeshPath.corners);
        }
        return retPath;
    }

    //寻找可行走点
    public bool CanWalk(Vector3 sourcePosition, Vector3 targetPosition, out Vector3 canWalkPos)
    {
        navMeshPath.ClearCorners();
        List<Vector3> posList = GetAllHitPointsByRay(targetPosition);
        // Candidates are tried in hit order, and the first with a complete or partial path wins.
        // Because a partial path counts, the chosen point may not actually be reached.
        foreach (var pos in posList)
        {
            NavMesh.CalculatePath(sourcePosition, pos, 1 << NavMesh.GetAreaFromName("Walkable") | 1 << NavMesh.GetAreaFromName("FindPath"), navMeshPath);
            if (navMeshPath.status == NavMeshPathStatus.PathComplete||navMeshPath.status ==NavMeshPathStatus.PathPartial)
            {
                canWalkPos = pos;
                return true;
            }
        }
        canWalkPos = targetPosition;
        return false;
    }

    public bool ValidPoint(Vector3 sourcePosition, Vector3 targetPosition)
    {
        navMeshPath.ClearCorners();
        {
            NavMesh.CalculatePath(sourcePosition, targetPosition, 1 << NavMesh.GetAreaFromName("Walkable") | 1 << NavMesh.GetAreaFromName("FindPath"), navMeshPath);
        }
        if (navMeshPath.status == NavMeshPathStatus.PathComplete || navMeshPath.status == NavMeshPathStatus.PathPartial)
        {
            return true;
        }
        return false;
    }
    public bool ValidPointForAutoFight(Vector3 sourcePosition, Vector3 targetPosition)
    {
        navMeshPath.ClearCorners();
        {
            NavMesh.CalculatePath(sourcePosition, targetPosition, 1 << NavMesh.GetAreaFromName("Walkable") | 1 << NavMesh.GetAreaFromName("FindPath"), navMeshPath);
        }
        if (navMeshPath.status == NavMeshPathStatus.PathComplete )
        {
            // A complete path must also have at least two corners, a start and an end, to count.
            if (navMeshPath.corners.Length < 2)
                return false;
            return true;
                
        }
        return false;
    }

    //获得调整的高度
    public float GetAdjustHeight(Vector3 sourcePsoition, Vector3 targetPosition)
    {
        List<Vector3> allPoints = GetAllHitPointsByRay(targetPosition);
        float minDistance = float.MaxValue;
        float retHeight = targetPosition.y;

        if(allPoints.Count == 1)
        {
            return allPoints[0].y;
        }
        else
        {
            for(int i = 0, imax = allPoints.Count; i < imax; i++)
            {
                //找最近点
                float currDistance = Mathf.Abs(sourcePsoition.y - allPoints[i].y);
                if(minDistance > currDistance)
                {
                    minDistance = currDistance;
                    retHeight = allPoints[i].y;
                }
            }
        }
        return retHeight;
    }

    /// <summary>
    /// Used by CalculatePath as the search radius when snapping endpoints onto the navmesh.
    /// </summary>
    public float sampleMaxDistance = 1;
    public bool GetCanWalkPoint(Vector3 sourcePsoition, Vector3 targetPosition,out Vector3 destPosition)
    {
        // Stacked hits under the target are tried in hit order, and the first that passes
        // ValidPointForAutoFight is returned. That check does not touch the shared hit list, so
        // iterating it here is sound.
        List<Vector3> allPoints = GetAllHitPointsByRay(targetPosition);
        for (int i = 0,max= allPoints.Count; i < max; i++ )
        {
            if(ValidPointForAutoFight(sourcePsoition,allPoints[i]))
            {
                destPosition = allPoints[i];
                return true;
            }
        }
        // On failure the destination falls back to the source, so the caller stays in place.
        destPosition = sourcePsoition;
        return false;
    }
}
