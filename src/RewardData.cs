/*
 * Keeps one shared static table of RewardItem records keyed by a long ID. Init creates the empty
 * dictionary on its first call and returns early after that, and GetItem looks records up,
 * returning null for unknown keys.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
 
public class RewardData : MonoBehaviour
{
    public static Dictionary<long, RewardItem> mConfigDic = null;

    public void Init()
    {
        if(mConfigDic == null)
        {
            mConfigDic = new Dictionary<long, RewardItem>();
            if ( mConfigDic == null )
            {
                return;
            }
        }
        else
        {
            return;
        }
    }
     

    public static RewardItem GetItem(long key)
    {
        RewardItem r = null;
        // Needs Init to have run first, because mConfigDic starts null.
        mConfigDic.TryGetValue(key, out r);

        return r;
    } 
}

public class RewardItem
{
    public long PropID;
    public string Key;
    public long Value;
    public long Probality;
    public string Account;
    public string ItemID;
    public long ItemCount;
}
