/*
 * Sets up an attackable occlusion NPC from its config and synced properties. Creation reads the
 * NPC type, watches Hp and takes the collision radius from config. With no config it logs an error
 * and skips base creation. Once the model is instantiated, it scales the model, picks its layer
 * and adds the skill, fight and script-animation parts. It then resolves a display name, attaches
 * a monster HUD and binds the HP and hide properties. HP changes are forwarded as a UI event, and
 * the hide flag toggles the model.
 */
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class OcclusionAttackingNpcObject : IUnitObject
{
    public override void CreateObject()
    {
        int num = DataObject.QueryPropInt("NpcType");
        base.NpcType = num;
        base.RegistPropChange("Hp", new IUnitObject.OnPropChange(this.OnHpChange), true);
        base.IsComputeCollision = true;
        // Without config data there is no collision radius, so base creation is skipped entirely.
        if (this.npcConfigData == null)
        {
            LogManager.Instance.LogError(new object[] { "NpcItem null: id = ", this.ConfigId });
        }
        else
        {
            base.mCollisionSize = this.npcConfigData.CollideRadius;
            base.CreateObject();
        }
    }

    public override void InstantiateComplete(GameObject go)
    {
        base.InstantiateComplete(go);
        // Config scale is a percentage, so a ScaleMode of 150 gives a uniform scale of 1.5. The
        // step is skipped when the server has already scaled the model.
        if ((this.npcConfigData != null) && !base.mServerScaled)
        {
            float num = ((float) this.npcConfigData.ScaleMode) / 100f;
            go.transform.localScale = new Vector3(num, num, num);
        }
        // Hidden NPCs always go to layer 20. Otherwise the global show-unit setting decides
        // between the unit's own layer and layer 20.
        if (DataObject.QueryPropInt("RoleHide") > 0)
        {
            GameTools.SetLayer(go.transform, 20);
        }
        else
        {
            base.SelfVisible = UnitObjectManager.Instance.GetShowUnit();
            if (base.SelfVisible)
            {
                GameTools.SetLayer(go.transform, base.Layer);
            }
            else
            {
                GameTools.SetLayer(go.transform, 20);
            }
        }
        // An optional "AirWall" child is moved onto the layer of the same name.
        Transform transform = go.transform.Find("AirWall");
        if (transform != null)
        {
            transform.gameObject.layer = LayerMask.NameToLayer("AirWall");
        }
        base.AddSkillBase();
        base.AddFightBase();
        base.AddScriptAnimBase();
        int maxHp = DataObject.QueryPropInt("HpRatio");
        int hp = 100;
        string str = DataObject.QueryPropString("NpcName");
        // Name fallback order is the synced "NpcName", then the text looked up by ConfigId, then
        // the ConfigId digits themselves. This means the HUD never gets an empty name.
        if (string.IsNullOrEmpty(str))
        {
            base.Name = TextData.GetCharacterText(this.ConfigId.ToString());
        }
        else
        {
            base.Name = str;
        }
        if (string.IsNullOrEmpty(base.Name))
        {
            base.Name = this.ConfigId.ToString();
        }
        this.AddNormalHud(base.Name, maxHp, hp, HUDManager.HUDType.MONSTER);
        // Hp, MaxHp and MaxHpAdd all send the same event with this NPC's Ident, so the main panel
        // can re-read the HP values.
        BindPropManager.BindProp(this, "Hp", new BindCallBackDelelage(this.OnNpcHpChange), false);
        BindPropManager.BindProp(this, "MaxHp", new BindCallBackDelelage(this.OnNpcHpChange), false);
        BindPropManager.BindProp(this, "MaxHpAdd", new BindCallBackDelelage(this.OnNpcHpChange), true);
        BindPropManager.BindProp(this, "RoleHide", new BindCallBackDelelage(this.OnNpcHideChange), true);
    }

    private void OnNpcHideChange(BrilaNo.Interface.IGameSceneObj sceneObj)
    {
        // Any positive RoleHide counts as hidden.
        bool visible = (DataObject.QueryPropInt("RoleHide") > 0) ? true : false;
        this.SetInvisible(visible);
    }

    private void OnNpcHpChange(BrilaNo.Interface.IGameSceneObj sceneObj)
    {
        ClientEventManager.Instance.DispatchEvent("MainPanel_NpcHpMsg", base.Ident);
    }

    /// <summary>
    /// A true argument hides the model, and a false argument shows it.
    /// </summary>
    private void SetInvisible(bool visible)
    {
        if (visible)
        {
            base.ShowModel(false);
        }
        else
        {
            base.ShowModel(true);
        }
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
    }

    public override void OnLocation(Vector3 target, float orient)
    {
        base.OnLocation(target, orient);
    }

    public override void DestroyObject()
    {
        base.DestroyObject();
    }

    public void AddNormalHud(string name, int hp, int maxHp, HUDManager.HUDType type)
    {
        // The HUD is taken from a cache and registered with the manager. FreeHUD returns it to the
        // same cache.
        base.HudComponent = HUDManager.Instance.GetHUD().GetCacheHUD(type);
        base.HudComponent.InitHUD(base.Transform, name, 1, type);
        base.HudComponent.UpdateHudName(base.Transform, name);
        base.HudComponent.ShowChildrenStatus(false);
        HUDManager.Instance.AddHud(base.HudComponent);
    }

    protected override void FreeHUD()
    {
        if (base.HudComponent != null)
        {
            HUDManager.Instance.GetHUD().FreeHud(base.HudComponent);
            // Clearing the reference stops a second FreeHUD call from returning the same HUD
            // twice.
            base.HudComponent = null;
        }
    }

    public void PlayAction(string animName)
    {
        // Plays directly on the model's Animator and quietly does nothing if the model has no
        // Animator. ForcePlayAction goes through the animator component instead.
        Animator component = base.ModelObject.GetComponent<Animator>();
        if (component == null)
        {
            return;
        }
        component.Play(animName);
    }

    public void ForcePlayAction(string animName)
    {
        base.AnimatorComponent.ForcePlayAction(animName, true, false, 0);
    }
}
