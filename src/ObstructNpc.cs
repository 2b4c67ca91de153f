/*
 * Drives an obstacle NPC's animator from the server-synced "ControllerState" property. When the
 * model is ready, it binds a property callback and applies the current state at once. Later
 * changes only flip the "Closed"/"Opened" animator bools, so the animator's own transitions play.
 * The initial apply also jumps straight to the end pose. The binding is removed before the base
 * object is destroyed.
 */
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class ObstructNpc : NpcObject
{
    /// <summary>
    /// Last value read from "ControllerState"; it is refreshed on every callback before use.
    /// </summary>
    private int controllerState;

    public override void CreateObject()
    {
        base.CreateObject();
    }

    public override void InstantiateComplete(GameObject go)
    {
        base.InstantiateComplete(go);
        // The binding must happen after the base setup, because the animator only exists once the
        // model is instantiated.
        BindPropManager.BindProp(this, "ControllerState", new BindCallBackDelelage(this.OnControllerState), false);
        // A null argument marks this as the initial apply, which snaps the pose instead of
        // transitioning.
        this.OnControllerState(null);
    }

    public override void DestroyObject()
    {
        // Unbinds with the same property name and handler that were bound, before the base
        // teardown releases the object.
        BindPropManager.UnBindProp(this, "ControllerState", new BindCallBackDelelage(this.OnControllerState), false);
        base.DestroyObject();
    }

    private void OnControllerState(BrilaNo.Interface.IGameSceneObj sceneObj)
    {
        this.controllerState = base.DataObject.QueryPropInt("ControllerState");
        // Live changes arrive with a scene object and go through the bool-only path, so
        // transitions animate. The null call from InstantiateComplete takes the snap path below.
        if (sceneObj != null)
        {
            this.ControllerState(this.controllerState);
        }
        else
        {
            if ((this.AnimatorComponent == null) || (this.AnimatorComponent.mAnimator == null))
            {
                return;
            }
            switch (this.controllerState)
            {
                case 0:
                    this.AnimatorComponent.mAnimator.SetBool("Closed", true);
                    this.AnimatorComponent.mAnimator.SetBool("Opened", false);
                    // Playing at normalized time 1 on layer -1 starts the state at its end, so the
                    // object appears already settled.
                    this.AnimatorComponent.mAnimator.Play("10400010_2", -1, 1f);
                    break;

                case 1:
                    this.AnimatorComponent.mAnimator.SetBool("Closed", false);
                    this.AnimatorComponent.mAnimator.SetBool("Opened", true);
                    this.AnimatorComponent.mAnimator.Play("10400010_1", -1, 1f);
                    break;

                // State 2 produces the same animator result as state 1.
                case 2:
                    this.AnimatorComponent.mAnimator.SetBool("Closed", false);
                    this.AnimatorComponent.mAnimator.SetBool("Opened", true);
                    this.AnimatorComponent.mAnimator.Play("10400010_1", -1, 1f);
                    break;
            }
            // A zero-length update applies the bools and the Play call in this frame. Values other
            // than 0, 1 and 2 change nothing but still reach this update.
            this.AnimatorComponent.mAnimator.Update(0f);
        }
    }

    private void ControllerState(int state)
    {
        switch (state)
        {
            case 0:
                if (this.AnimatorComponent.mAnimator != null)
                {
                    this.AnimatorComponent.mAnimator.SetBool("Closed", true);
                    this.AnimatorComponent.mAnimator.SetBool("Opened", false);
                }
                break;

            case 1:
                if (this.AnimatorComponent.mAnimator != null)
                {
                    this.AnimatorComponent.mAnimator.SetBool("Closed", false);
                    this.AnimatorComponent.mAnimator.SetBool("Opened", true);
                }
                break;

            case 2:
                if (this.AnimatorComponent.mAnimator != null)
                {
                    this.AnimatorComponent.mAnimator.SetBool("Closed", false);
                    this.AnimatorComponent.mAnimator.SetBool("Opened", true);
                }
                break;
        }
    }
}
