/*
 * Keeps a static table of per-NPC shadow settings keyed by config ID. Init must run first; until
 * then, and for any ID not added, GetInfoByCfgID returns null.
 */
using UnityEngine;
using System.Collections.Generic;

public class NoShadowNpcData
{
    public static Dictionary<long, NoShadowNpcInfo> mNpcShadowDic = null;

    public void Init()
    {
        mNpcShadowDic = new Dictionary<long, NoShadowNpcInfo>();

        NoShadowNpcInfo tempInfo = new NoShadowNpcInfo();
        tempInfo.ID = 4035001;
        tempInfo.NoCastShadow = true;

        // Add throws on a duplicate key, so repeat Init calls work only because the dictionary is
        // recreated above.
        mNpcShadowDic.Add(tempInfo.ID, tempInfo);
    }

    public static NoShadowNpcInfo GetInfoByCfgID(long cfgid)
    {
        if (mNpcShadowDic == null)
            return null;

        NoShadowNpcInfo tempInfo = null;
        if (mNpcShadowDic.TryGetValue(cfgid, out tempInfo))
        {
            return tempInfo;
        }

        return null;
    }

    
}

public class NoShadowNpcInfo
{
    public long ID;
    public bool NoCastShadow;
}
