/*
 * Shows a dropped item's name HUD and trail effect, and sends a single custom game command 522
 * with its item id and amount. Start registers a BattleOver listener and a one-shot timer keyed by
 * the instance ID. Both call OnBattleOver, which sends the command and removes the object unless a
 * FlyToRole is moving it. OnDestroy undoes Start's registrations and still sends the command if it
 * never went out, so an initialised drop is claimed even if it is never collected.
 */
using UnityEngine;
using System;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class ItemPickUp : MonoBehaviour
{
    public static int BDalayTip = 150;
    private bool inited = false;
    private enum PickUpCode
    {
        PickSuccess,
        PickBagFull,
        PickDistanceOut,
        PickFilter,
    }

    public PickUpData mPickUpData;
    public Action PickUp;
    public float mfItemPickupTime;
    public int mTryTime = 0;
    public bool mSendMsg = false;
    private GameObject prefab;
    private bool bPickup = false;
    private HUD mHud = null;

    void Start()
    {
        // A drop with neither item nor equipment info is handed back to ItemPickUpManager and left
        // uninitialised, so OnDestroy skips its cleanup.
        if (mPickUpData == null || (mPickUpData.iInfo == null && mPickUpData.eInfo == null))
        {
            ItemPickUpManager.Instance.DestroyObj(this);
            return;
        }

        ClientEventManager.Instance.AddEventListener("BattleOver", OnBattleOver);

        // The instance ID string names the timer, so OnDestroy removes only this drop's timer.
        thisID = GetInstanceID().ToString();

        // Whichever of the timer and the BattleOver event fires first claims the item; bPickup
        // stops the second one from sending again.
        TimerManager.Instance.AddOnceTimer(thisID, 10, OnBattleOver);

        inited = true;
        mTryTime = 0;
        mSendMsg = false;

        string itemName = string.Empty;

        if (mPickUpData.iInfo != null)
        {
            itemName = mPickUpData.iInfo.ID.ToString();
        }
        else if (mPickUpData.eInfo != null)
        {
            itemName = mPickUpData.eInfo.ID.ToString();
        }

        mHud = HUDManager.Instance.GetHUD().GetCacheHUD(HUDManager.HUDType.ITEM);

        // A stack shows its name plus the count, so an amount of 3 adds " X 3"; a single item
        // shows just its name.
        if (mPickUpData.amount > 1)
        {
            mHud.InitHUD(transform, TextData.GetCharacterText(itemName) + " X " + mPickUpData.amount,mPickUpData.ColorLevel, HUDManager.HUDType.ITEM);
        }
        else
        {
            mHud.InitHUD(transform, TextData.GetCharacterText(itemName), mPickUpData.ColorLevel, HUDManager.HUDType.ITEM);
        }

        HUDManager.Instance.AddHud(mHud);

        IResManager.Instance.LoadAsset(ResourcesDefine.mCommonEffectPath + "trail_" + mPickUpData.ColorLevel,
            OnLoadComplete);
    }

    private void OnBattleOver(object o)
    {
        var fly = GetComponent<FlyToRole>();

        if (!bPickup)
        {
            ItemPickup(UnitObjectManager.Instance.mRoleObject);
            bPickup = true;
        }

        // A flying item is left for FlyToRole to destroy on arrival; otherwise the drop is removed
        // at once.
        if (fly == null)
        {
            Destroy(gameObject);
        }
    }

    private void OnLoadComplete(UnityEngine.Object o, object arg)
    {
        prefab = (GameObject)o;
        // Passing null works because ItemPickupEnd does not use its argument; this runs the PickUp
        // callback and attaches the trail as a child.
        ItemPickupEnd(null);
    }

    public void RemoveHUD()
    {
        if (mHud != null)
        {
            HUDManager.Instance.GetHUD().FreeHud(mHud);
            mHud = null;
        }
    }
    /// <summary>
    /// Used when the item starts flying, so only FlyToRole's movement and any attached effects stay
    /// visible.
    /// </summary>
    public void HideMesh()
    {
        foreach (var mesh in GetComponentsInChildren<MeshRenderer>())
        {
            mesh.enabled = false;
        }
    }

    private void ItemPickup(IUnitObject pickRole)
    {
        bPickup = true;

        // mSendMsg guards the command itself, so calls from both OnBattleOver and OnDestroy send
        // it only once.
        if (mSendMsg)
        {
            return;
        }
        mSendMsg = true;
        GameCommand.SendCustom(522, mPickUpData.ItemId, mPickUpData.amount);
    }

    public void ItemPickupEnd(IUnitObject pickRole)
    {
        if (PickUp != null)
        {
            PickUp();
        }

        if (prefab != null)
        {
            var obj = Instantiate(prefab) as GameObject;
            obj.transform.parent = transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.position = transform.position;
        }
    }

    void OnDestroy()
    {
        // A drop that Start did not set up, such as one without data, has nothing to undo or send.
        if (!inited)
        {
            return;
        }

        TimerManager.Instance.RemoveTimer(thisID);

        ClientEventManager.Instance.RemoveEventListener("BattleOver", OnBattleOver);

        if (mHud != null)
        {
            HUDManager.Instance.GetHUD().FreeHud(mHud);
            mHud = null;
        }

        // An item destroyed before it was claimed still has its command sent here.
        if (!bPickup)
        {
            ItemPickup(UnitObjectManager.Instance.mRoleObject);    
        }

        prefab = null;
    }

    private string thisID;

    public void Reset()
    {
        // Re-running Start clears the send flags and rebuilds the HUD, timer and listener; drops
        // that were never initialised are left alone.
        if (inited)
        {
            Start();
        }
    }
}
