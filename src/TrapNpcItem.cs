/*
 * Data holder with an ID defaulting to -1 and a DestroyEffect number defaulting to 0.
 */
using System.Net.Configuration;
using UnityEngine;

public class TrapNpcItem
{
    public long ID = -1;
    public int DestroyEffect = 0;
}
