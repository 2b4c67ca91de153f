/*
 * Two checkers watch the player's distance to scene entry points on every 20th frame and react
 * once when the player comes within 2 units. CopyEntryChecker loads copy doors for the scene in
 * Play and opens the copy panels. MultiEntryChecker loads multi-scene doors and dispatches a
 * team-entry event. Both keep mOpenDic, which maps each entry id to whether the player is
 * currently in range, so the action fires on entry and is re-armed when the player leaves. Stop
 * clears that map, and checks are skipped when there is no role, no data object, or GroupID is
 * above 0.
 */
using UnityEngine;
using XLua;
using System.Collections.Generic;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class CopyEntryChecker : CheckerBase
{
    /// <summary>
    /// 缓存几个入口状态
    /// </summary>
    Dictionary<long, bool> mOpenDic = new Dictionary<long, bool>();

    int mSceneID;
    /// <summary>
    /// Scene passed to Play; SendMessage compares it against the target scene of the requested
    /// copy.
    /// </summary>
    int mCurrSceneID;
    List<CopyItem> mDoors;
    /// <summary>
    /// Copy chosen through SendMessage; UpdateUINpc checks it before the scene doors.
    /// </summary>
    CopyItem mItem;

    public CopyEntryChecker()
    {
        this.Name = "CopyEntryChecker";
    }

    /// <summary>
    /// Returns false for ids that were never recorded, so an unseen entry counts as not in range.
    /// </summary>
    public bool IsOpen(long id)
    {
        if (mOpenDic.ContainsKey(id))
        {
            return mOpenDic[id];
        }
        else
        {
            return false;
        }
    }

    public void SetOpen(long id, bool val)
    {
        mOpenDic[id] = val;
    }

    /// <summary>
    /// Same lookup as IsOpen.
    /// </summary>
    public bool CheckNearCopyID(long id)
    {
        if (mOpenDic.ContainsKey(id))
        {
            return mOpenDic[id];
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Does nothing while CopyLevelInfoPanel is already showing. Data is set before each
    /// CreateView, so the new view can read copyId.
    /// </summary>
    public void CheckOpenUI(long copyId, bool showInfo)
    {
        if (!GUIManager.Instance.HasView("CopyLevelInfoPanel"))
        {
            IView.SetUIData("CopyPanel", (object)copyId);
            GUIManager.Instance.CreateView("CopyPanel", true);
            if (showInfo)
            {
                IView.SetUIData("CopyLevelInfoPanel", (object)copyId);
                GUIManager.Instance.CreateView("CopyLevelInfoPanel", true);
            }
        }
    }

    /// <summary>
    /// Unpauses first; if the scene has no doors, Stop pauses the checker again and clears the
    /// in-range map.
    /// </summary>
    public override void Play(int sceneID)
    {
        base.Play(sceneID);
        this.mCurrSceneID = sceneID;
        this.mDoors = ChapterData.GetTargetScenes(sceneID);
        if (this.mDoors == null)
        {
            Stop();
            return;
        }
    }

    public override void Stop()
    {
        base.Stop();
        this.mOpenDic.Clear();
    }

    /// <summary>
    /// Returns while mIsSelectCopy is set. The modulo runs the check on one frame in twenty, about
    /// three times a second at 60 fps.
    /// </summary>
    protected override void OnUpdate()
    {
        if (RoleControlManager.Instance.mIsSelectCopy) { return; }
        if (Time.frameCount % 20 == 0)
        {
            UpdateUINpc();
        }
    }

    /// <summary>
    /// data must be a numeric copy id, because long.Parse throws on other text. When the copy's
    /// target scene is the current scene, base.Play unpauses without reloading mDoors.
    /// </summary>
    public override void SendMessage(string data)
    {
        base.SendMessage(data);
        mItem = ChapterData.GetCopyDataByID(long.Parse(data));
        if (mItem != null)
        {
            mSceneID = mItem.TargetScene;
            if (mCurrSceneID == mSceneID)
            {
                base.Play(mSceneID);
            }
        }
    }

    private Vector3 mTempRolePos;
    public void UpdateUINpc()
    {
        if (this.mDoors == null)
        {
            return;
        }
        if (UnitObjectManager.Instance.mRoleObject == null)
        {
            return;
        }
        // Players below the level from GameTools.DiffCopyOpenLevel get no entry checks.
        if (UnitObjectManager.Instance.mRoleObject.Level < GameTools.DiffCopyOpenLevel())
        {
            return;
        }
        if (UnitObjectManager.Instance.mRoleObject.DataObject == null || UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("GroupID") > 0)
        {
            return;
        }

        bool hadCheckHeroic = false;
        // The requested copy is tested first, with both heights zeroed so that only horizontal
        // distance counts.
        if (mItem != null && mItem.Difficult == 1)
        {
            Vector3 temp = mItem.pos;
            temp.y = 0;
            mTempRolePos = UnitObjectManager.Instance.mRoleObject.Transform.position;
            mTempRolePos.y = 0;

            // Example: role at (3,5,0) and item at (4,0,0) are compared as (3,0,0) and (4,0,0),
            // giving distance 1, which is in range.
            if (Vector3.Distance(mTempRolePos, temp) < 2)
            {
                // Acts only on the first check in range: it opens the panels with info while the
                // role is moving, then records the id as open.
                if (!IsOpen(mItem.Id))
                {
                    hadCheckHeroic = true;

                    if (RoleControlManager.Instance.mIsMoving)
                    {
                        CheckOpenUI(mItem.Id, true);
                    }
                    SetOpen(mItem.Id, true);
                }
                // While the player stands near the requested copy, the scene door loop is skipped
                // entirely.
                return;
            }
            else
            {
                // Leaving range re-arms the copy so the next approach fires again.
                SetOpen(mItem.Id, false);
            }
        }

        if (!hadCheckHeroic)
        {
            for (int i = 0; i < mDoors.Count; i++)
            {
                CopyItem item = mDoors[i];
                // Only doors with Difficult equal to 1 are considered.
                if (item.Difficult != 1)
                    continue;
                //由于该npc没有碰撞体，无法使用碰撞检测。切换到直接检测坐标//鞋尖坐标，而不是摄像机坐标
                item.pos.y = NavMeshDataManager.Instance.GetClosestHeightByFoot(item.pos);
                // Full 3D distance with <= 2, unlike the horizontal < 2 test used for mItem above.
                if (Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, item.pos) <= 2)
                {
                    if (!IsOpen(item.Id))
                    {
                        if (RoleControlManager.Instance.mIsMoving)
                        {
                            // Scene doors open the copy panel without the level info panel.
                            CheckOpenUI(item.Id, false);
                        }
                        SetOpen(item.Id, true);
                    }
                }
                else
                {
                    // Re-arms the door once the player moves away.
                    SetOpen(item.Id, false);
                }
            }
        }
    }
}

/// <summary>
/// Like CopyEntryChecker, but with no level gate and no mIsSelectCopy gate.
/// </summary>
public class MultiEntryChecker : CheckerBase
{
    /// <summary>
    /// 缓存几个入口状态
    /// </summary>
    Dictionary<long, bool> mOpenDic = new Dictionary<long, bool>();

    int mSceneID;
    List<MultiDataItem> mDoors;
    MultiDataItem mItem;

    public MultiEntryChecker()
    {
        this.Name = "MultiEntryChecker";
    }

    public bool IsOpen(long id)
    {
        if (mOpenDic.ContainsKey(id))
        {
            return mOpenDic[id];
        }
        else
        {
            return false;
        }
    }

    public void SetOpen(long id, bool val)
    {
        mOpenDic[id] = val;
    }

    public bool CheckNearCopyID(long id)
    {
        if (mOpenDic.ContainsKey(id))
        {
            return mOpenDic[id];
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// showInfo is not used. An open MessageTrdPromptPanel is closed first, then the id is sent as
    /// an int, so a long beyond int range is truncated.
    /// </summary>
    public void CheckOpenUI(long multiID, bool showInfo)
    {
        if (GUIManager.Instance.HasView("MessageTrdPromptPanel"))
        {
            GUIManager.Instance.DestroyView("MessageTrdPromptPanel");
        }
        ClientEventManager.Instance.DispatchEvent("OnCheckTeamEntryValidated", (int)multiID);
    }

    public override void Play(int sceneID)
    {
        base.Play(sceneID);
        // No doors for the scene means the checker pauses itself at once.
        this.mDoors = MultiSceneData.GetSceneDoors(sceneID);
        if (this.mDoors == null)
        {
            Stop();
            return;
        }
    }

    public override void Stop()
    {
        base.Stop();
        this.mOpenDic.Clear();
    }

    protected override void OnUpdate()
    {
        if (Time.frameCount % 20 == 0)
        {
            UpdateUINpc();
        }
    }

    /// <summary>
    /// Adds nothing to the base, which does nothing.
    /// </summary>
    public override void SendMessage(string data)
    {
        base.SendMessage(data);
    }

    private Vector3 mTempRolePos;
    public void UpdateUINpc()
    {
        if (this.mDoors == null)
        {
            return;
        }
        if (UnitObjectManager.Instance.mRoleObject == null)
        {
            return;
        }

        if (UnitObjectManager.Instance.mRoleObject.DataObject == null || UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("GroupID") > 0)
        {
            return;
        }

        foreach (MultiDataItem item in this.mDoors)
        {
            if (item != null)
            {
                // Only the role's height is zeroed, so a nonzero y in item.location still adds to
                // the distance.
                mTempRolePos = UnitObjectManager.Instance.mRoleObject.Transform.position;
                mTempRolePos.y = 0;
                float value = Vector3.Distance(mTempRolePos, item.location);
                // The first door in range ends the loop, so doors after it keep their state for
                // that check.
                if (value < 2f)
                {
                    if (!IsOpen(item.ID))
                    {
                        SetOpen(item.ID, true);
                        // Fires on the first check in range whether or not the role is moving.
                        CheckOpenUI(item.ID, true);
                    }
                    break;
                }
                else
                {
                    SetOpen(item.ID, false);
                }
            }
        }
    }
}
