/*
 * Tracks whether a RoleObject is indoors by setting its InDoor flag when it enters this trigger
 * and clearing it when it leaves. Each entry by an outdoor player also pushes the BoxRain instance
 * away from the trigger, toward the player's side.
 */
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class InDoorTrigger : MonoBehaviour
{
    void Awake()
    {
    }
    void OnDestroy()
    {
    }


    void OnTriggerEnter(Collider collider)
    {
        if (null == collider)
        {
            return;
        }

        var player = collider.gameObject.GetComponent<RoleObject>();
        if (null == player)
        {
            return;
        }

        if (player.InDoor)
        {
            return;
        }

        // The flag is set before the BoxRain check, so it stays set even when no BoxRain exists.
        player.InDoor = true;

        if (null == BoxRain.Instance)
        {
            return;
        }

        var len = 7.5f;
        // Dividing by the distance gives a unit direction, so the shift is 7.5 units whatever the
        // distance: a player 3 units along +x from the trigger moves BoxRain 7.5 units along +x.
        BoxRain.Instance.gameObject.transform.position += len * (player.Position - this.gameObject.transform.position)/Vector3.Distance(player.Position,this.gameObject.transform.position);
    }

    void OnTriggerExit(Collider collider)
    {
        if (null == collider)
        {
            return;
        }

        var player = collider.gameObject.GetComponent<RoleObject>();
        if (null == player)
        {
            return;
        }

        if (!player.InDoor)
        {
            return;
        }

        player.InDoor = false;
    }
}
