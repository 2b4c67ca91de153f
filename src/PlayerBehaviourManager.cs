/*
 * Tracks the player's current action in a lazily created singleton. On each change it cancels
 * conflicting automation: auto-pathing for AUTO_FIGHT and BASE_AERE, and otherwise auto-fight,
 * plus team following when the role has a captain.
 */
using UnityEngine;
using XLua;

/// <summary>
/// 玩家行为管理
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class PlayerBehaviourManager
{
    private static PlayerBehaviourManager mInstance;
    public static PlayerBehaviourManager Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new PlayerBehaviourManager();
            }
            return mInstance;
        }
    }

    private ActionBehaviour mCurrAction;
    public void SetAction(ActionBehaviour ab)
    {
        // Setting the same action again returns early, so the cancel events are not dispatched
        // twice.
        if (mCurrAction == ab)
        {
            return;
        }
        mCurrAction = ab;
        if (mCurrAction == ActionBehaviour.AUTO_FIGHT || mCurrAction == ActionBehaviour.BASE_AERE)
        {
            ClientEventManager.Instance.DispatchEvent("CancelAutoPath", null);
        }
        else
        {
            RoleObject role = UnitObjectManager.Instance.mRoleObject;
            if (role != null)
            {
                if (role.AutoFight && role.AutoFightComponent != null)
                {                    
                    role.AutoFightComponent.AutoFight = false;
                }
                // Inside this else branch mCurrAction can never be AUTO_FIGHT, so only TEAM_FOLLOW
                // keeps team following active.
                if (mCurrAction != ActionBehaviour.TEAM_FOLLOW && mCurrAction != ActionBehaviour.AUTO_FIGHT)
                {
                    if (role.CaptainID > 0)
                    {
                        ClientEventManager.Instance.DispatchEvent("CancelTeamFollow", null);
                    }
                }
            }
        }
    }

    public ActionBehaviour GetAction()
    {
        return mCurrAction;
    }
    public void Reset()
    {
        // Reset bypasses SetAction, so no cancel events fire, and the next SetAction compares
        // against NONE.
        mCurrAction = ActionBehaviour.NONE;
    }

}
