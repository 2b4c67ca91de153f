/*
 * Holds an ID, a scene id, a refresh parameter and location point text.
 */
using UnityEngine;

public class WorldRefressLocaltion
{
    public long ID;
    public long RefreshObjectParam1;
    public int SceneId;
    public string LocationPoint;
}
