/*
 * Drives a scene controller NPC. On instantiation it binds two data properties, plays an animator
 * clip chosen by the controller state, and broadcasts the current operator count as a client
 * event. Each frame it measures the distance from the local role to this object. While the role is
 * within range and the state is 0, the OperatorPanel view stays open with the data it needs, and
 * otherwise the panel is closed. showFlag records whether this object opened the panel, so the
 * view is created once on entry and destroyed once on exit or on destruction.
 */
using BrilaNo.Interface;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class ControllerNpcObject : NpcObject
{
    /// <summary>
    /// Radius in world units that opens the panel; it stays 0 until InstantiateComplete sets it to
    /// 4.
    /// </summary>
    private float triggerDistance = 0f;
    /// <summary>
    /// True while this object has the OperatorPanel open; it guards against creating or destroying
    /// the view twice.
    /// </summary>
    private bool showFlag = false;
    /// <summary>
    /// Cached ControllerState value, so CheckTrigger reads a field every frame instead of querying
    /// the data object.
    /// </summary>
    private int controllerState = 0;


    public override void CreateObject()
    {
        base.CreateObject();
    }

    public override void InstantiateComplete(UnityEngine.GameObject go)
    {
        base.InstantiateComplete(go);
        triggerDistance = 4f;
        BindPropManager.BindProp(this, SysUtils.ObjProperty.ControlNumNow.ToString(), OnControllerNumChanged, false);
        BindPropManager.BindProp(this, SysUtils.ObjProperty.ControllerState.ToString(), OnControllerState, false);
        // Applies the state already present at spawn so the animator matches it right away; the
        // handler ignores its argument, so null is passed.
        OnControllerState(null);
    }

    public override void DestroyObject()
    {
        // Mirrors the two bindings made in InstantiateComplete, with the same property names,
        // handlers and flag.
        BindPropManager.UnBindProp(this, SysUtils.ObjProperty.ControlNumNow.ToString(), OnControllerNumChanged, false);
        BindPropManager.UnBindProp(this, SysUtils.ObjProperty.ControllerState.ToString(), OnControllerState, false);
        // Closes the panel only if this object opened it, so a controller the role never
        // approached leaves the view alone.
        if (showFlag)
        {
            showFlag = false;
            GUIManager.Instance.DestroyView("OperatorPanel");
        }
        base.DestroyObject();
    }

    private void OnControllerNumChanged(IGameSceneObj sceneObj)
    {
        // Broadcasts the ControlNumNow value read from the data object; the scene object argument
        // is not used.
        ClientEventManager.Instance.DispatchEvent("UpdateControllerPlayers",this.DataObject.QueryPropInt(SysUtils.ObjProperty.ControlNumNow.ToString()));
    }

    private void OnControllerState(IGameSceneObj sceneObj)
    {
        // Caches the state for CheckTrigger before the clip is applied.
        controllerState = this.DataObject.QueryPropInt(SysUtils.ObjProperty.ControllerState.ToString());
        ControllerState(controllerState);
    }

    private void ControllerState(int state)
    {
        // Without an animator component no clip is played, but the caller has already cached the
        // state.
        if (this.AnimatorComponent == null)
        {
            return;
        }

        // State 0 plays the _2 clip, and states 1 and 2 both play the _1 clip; any other value
        // leaves the animator as it is.
        switch (state)
        {
            case 0:
                if (this.AnimatorComponent.mAnimator != null)
                {
                    this.AnimatorComponent.mAnimator.Play("SceneModel_10620003_diaoqiaojiguan_2");
                }
                break;
            case 1:
                if (this.AnimatorComponent.mAnimator != null)
                {
                    this.AnimatorComponent.mAnimator.Play("SceneModel_10620003_diaoqiaojiguan_1");
                }
                break;
            case 2:
                if (this.AnimatorComponent.mAnimator != null)
                {
                    this.AnimatorComponent.mAnimator.Play("SceneModel_10620003_diaoqiaojiguan_1");
                }
                break;
            default:
                break;
        }
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        CheckTrigger();
    }

    void CheckTrigger()
    {
        if (UnitObjectManager.Instance.mRoleObject == null)
        {
            return;
        }
        float dis = UnityEngine.Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Transform.position, this.Transform.position);
        // For example, at 3.5 units with state 0 the panel opens; at 4.5 units, or at any distance
        // once the state is 1, the else branch closes it.
        if (dis <= triggerDistance && controllerState == 0)
        {
            if(showFlag == false)
            {
                showFlag = true;
                // value and count are the current and required operator counts, read once when the
                // panel opens; later changes reach listeners only through the
                // UpdateControllerPlayers event.
                OperateData opD = new OperateData();
                opD.type = 1;
                opD.objID = Ident;
                opD.uObj = this;
                opD.value = DataObject.QueryPropInt(SysUtils.ObjProperty.ControlNumNow.ToString());
                opD.count = DataObject.QueryPropInt(SysUtils.ObjProperty.NeedControlNum.ToString());
                opD.triggerObjID = DataObject.QueryPropInt(SysUtils.ObjProperty.TriggerObjID.ToString());
                opD.time = 2f;
                // The data is stored under the view name before the view is created.
                IView.SetUIData("OperatorPanel", opD);
                GUIManager.Instance.CreateView("OperatorPanel", true);
            }
        }
        else
        {
            if(showFlag == true)
            {
                showFlag = false;
                GUIManager.Instance.DestroyView("OperatorPanel");
            }
        }
    }
}
