/****************************************************************
 * 本地玩家角色
*****************************************************************/
using UnityEngine;

using BrilaNo;
using SysUtils;
using BrilaNo.Interface;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class LocalUnitObject : NpcObject
{
    /// <summary>
    /// Every local unit starts with its own GameSceneObj as DataObject, so the property setters
    /// below have an object to write to.
    /// </summary>
    public LocalUnitObject()
    {
        DataObject = new GameSceneObj();
    }

    /// <summary>
    /// After the base object is built, adds a HUD with an empty label and zero arguments, then a
    /// move component.
    /// </summary>
    public override void CreateObject()
    {
        base.CreateObject();

        AddHud(string.Empty, 0, 0);
        AddMoveBase();
    }

    protected override void FreeHUD()
    {
        base.FreeHUD();
    }

    /// <summary>
    /// Writes the integer 1 to the CantMove property through DataObject.
    /// </summary>
    public void SetCanMove()
    {
        string strProp = "CantMove";
        Var start = new Var(SysUtils.VarType.Int, (int)1);

        DataObject.UpdateProperty(ref strProp, start);
    }

    /// <summary>
    /// Logs the speed, then stores it as a float property.
    /// </summary>
    public void SetMoveSpeed(float moveSpeed)
    {
        LogManager.Instance.Log("SetMoveSpeed " + moveSpeed);

        string strProp = "MoveSpeed";
        Var speed = new Var((ushort)SysUtils.Def.VARTYPE_FLOAT, (float)moveSpeed);

        DataObject.UpdateProperty(ref strProp, speed);
    }

    /// <summary>
    /// Dead units keep their current animation, and starting to move forces Run. Stopping switches
    /// to Idle only when the unit is not hurt, not transferring and currently in one of the listed
    /// locomotion, idle or born states, so any other action keeps playing.
    /// </summary>
    protected override void MoveState(bool move)
    {     
        if (IsDead == true)
            return;

        if (AnimatorComponent != null)
        {
            if (move == true)
            {
                AnimatorComponent.ForcePlayAction("Run", false, false);
            }
            else
            {
                //正在受击，则不进入Idle状态
                if (FSMComponent != null)
                {
                    if (FSMComponent.InState("FSMSTATE_HURT") == true)
                        return;
                }

                if (IsTransfer == false)
                {
                    if (AnimatorComponent.isRun == true ||
                        AnimatorComponent.isIdle == true ||
                        AnimatorComponent.isFightIdle == true ||
                        AnimatorComponent.isPatrol == true ||
                        AnimatorComponent.isBorn == true||
                        AnimatorComponent.isLeftWalk==true|| AnimatorComponent.isRightWalk == true)
                    {
                        AnimatorComponent.ForcePlayAction("Idle", false, false);
                    }
                }
            }
        }
    }
}
