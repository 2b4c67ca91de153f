/*
 * Orders HUDs by descending GetLength, so that HUDManager.Update can use list index directly as
 * sibling index; equal lengths compare as 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
[Hotfix]
[LuaCallCSharp]
public class HUDSort : IComparer<HUD>
{
    public int Compare(HUD x,HUD y)
    {
        if (x.GetLength() > y.GetLength())
        {
            return -1;
        }
        else if (x.GetLength() < y.GetLength())
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }
}
