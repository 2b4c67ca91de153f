/*
 * Pools HUD objects per HUDManager.HUDType in queues of inactive instances. GetCacheHUD returns
 * the first live entry of a type's queue, or builds a new HUD from that type's prefab. FreeHud
 * deactivates and stores a HUD, queues it at most once and removes it from HUDManager. PreloadHUd
 * fills the queues once, RemoveCache and RemoveHUDByCount destroy queued extras down to per-type
 * caps, and the prefab properties must be set before any type is built.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class HUDPool
{
    /// <summary>
    /// 缓存最多hud的数量
    /// </summary>
    public enum CacheHUDNum
    {
        /// <summary>
        /// These caps are used by RemoveCache. PreloadHUd creates the same counts with literal
        /// numbers, so editing a value here does not change preloading. ROLE is never preloaded,
        /// while RemoveCache keeps one.
        /// </summary>
        HUD_BOSS_NUM = 3,
        HUD_ENEMY_PLAYER_NUM = 5,
        HUD_ITEM_NUM = 2,
        HUD_KILLSTARNPC_NUM = 1,
        HUD_MONSTER_NUM = 30,
        HUD_NPC_NUM = 30,
        HUD_PLAYER_NUM = 5,
        HUD_ROLE_NUM = 1,
        HUD_TEAM_PLAYER_NUM = 5,
        HUD_GUILDWORLDNPC_NUM=5,
    }

    //HUD的缓存池 key=类型 , value=具体类型的缓存
    private Dictionary<HUDManager.HUDType, Queue<HUD>> mPools;

    /// <summary>
    /// Each prefab feeds GetHUDInstance for its types; for example, mPlayerprefab serves PLAYER,
    /// TEAM_PLAYER, ENEMY_PLAYER and ROLE. UnInit nulls all of them but leaves queued HUDs in
    /// place.
    /// </summary>
    public UnityEngine.Object mPlayerprefab { get; set; }
    public UnityEngine.Object mNpcPrefab { get; set; }
    public UnityEngine.Object mItemPrefab { get; set; }
    public UnityEngine.Object mMonsterPrefab { get; set; }  //怪物和宝箱

    public UnityEngine.Object mKillStarPrefab { get; set; } //击杀之星预设

    public UnityEngine.Object mGuildWorldPrefab { get; set; }
    public HUDPool()
    {
        mPools = new Dictionary<HUDManager.HUDType, Queue<HUD>>();
    }

    /// <summary>
    /// 清空预设引用
    /// </summary>
    public void UnInit()
    {
        mPlayerprefab = null;
        mNpcPrefab = null;
        mItemPrefab = null;
        mMonsterPrefab = null;
        mKillStarPrefab = null;
        mGuildWorldPrefab = null;
    }

    /// <summary>
    /// 从缓冲中取hud，如果没有则创建
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public HUD GetCacheHUD(HUDManager.HUDType type)
    {
        //如果缓存中存在,则获取
        Queue<HUD> tempQueue;
        // The queue is created on the first request so that later FreeHud calls for this type find
        // it.
        if (!mPools.ContainsKey(type))
        {
            mPools[type] = new Queue<HUD>();
        }

        tempQueue = mPools[type];

        HUD temphud = null;
        if (tempQueue == null || tempQueue.Count <= 0)
        {
            // A newly built HUD does not pass through GetHUDUseStatus, so it keeps the active
            // state of its prefab copy.
            temphud = GetHUDInstance(type);
        }
        else
        {
            // A queued HUD whose GameObject was destroyed compares equal to null through Unity's
            // overloaded operator and is dropped here. If every entry is dead, the loop drains the
            // queue and a new instance is built below.
            while (tempQueue.Count > 0)
            {
                temphud = tempQueue.Dequeue();
                if (temphud != null)
                {
                    GetHUDUseStatus(temphud, true);
                    break;
                }
            }

            if (temphud == null)
            {
                temphud = GetHUDInstance(type);
            }
        }

        return temphud;
    }

    /// <summary>
    /// 释放hud
    /// </summary>
    /// <param name="hud"></param>
    public void FreeHud(HUD hud)
    {
        if (hud != null)
        {
            // Release runs inside GetHUDUseStatus before Store, and both happen before the HUD is
            // queued.
            GetHUDUseStatus(hud, false);
            hud.Store();

            // Only these four types are built as HUDRole in GetHUDInstance, so the cast holds for
            // them. The leader mark is cleared so a reused HUD starts without it.
            if (hud.Type == HUDManager.HUDType.PLAYER || hud.Type == HUDManager.HUDType.ROLE || hud.Type == HUDManager.HUDType.TEAM_PLAYER || hud.Type == HUDManager.HUDType.ENEMY_PLAYER)
            {
                (hud as HUDRole).IsLeader(false, 1);
            }

            if (!mPools.ContainsKey(hud.Type))
            {
                mPools[hud.Type] = new Queue<HUD>();
            }

            Queue<HUD> tempQueue = mPools[hud.Type];

            // Contains scans the whole queue, so freeing the same HUD twice leaves one entry
            // instead of handing it out twice later.
            if (!tempQueue.Contains(hud))
            {
                tempQueue.Enqueue(hud);
            }

            // 必须将HUD从HUDManager中删除，不然下次用到该队列缓存的hud基类的时候，就会把其他类型的hud当做原有的类型来处理，就会出问题
            HUDManager.Instance.RemoveHud(hud);
        }
    }

    /// <summary>
    /// 设置HUD状态
    /// </summary>
    /// <param name="hud"></param>
    /// <param name="outThePool"></param>
    private void GetHUDUseStatus(HUD hud, bool outThePool)
    {
        if (outThePool)
        {
            hud.gameObject.SetActive(true);
        }
        else
        {
            hud.Release();
            hud.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 实例化HUD
    /// </summary>
    /// <param name="type"></param>
    private HUD GetHUDInstance(HUDManager.HUDType type)
    {
        // Types not listed in the switch, such as NONE, leave gobj and hud null, and the method
        // returns null.
        GameObject gobj = null;
        HUD hud = null;
        switch (type)
        {
            case HUDManager.HUDType.ITEM:
                gobj = Object.Instantiate(mItemPrefab) as GameObject;
                hud = gobj.AddComponent<HUDPropItem>();
                break;
            case HUDManager.HUDType.PLAYER:
            case HUDManager.HUDType.TEAM_PLAYER:
            case HUDManager.HUDType.ENEMY_PLAYER:
            case HUDManager.HUDType.ROLE:
                gobj = Object.Instantiate(mPlayerprefab) as GameObject;
                hud = gobj.AddComponent<HUDRole>();
                break;
            case HUDManager.HUDType.NPC:
                gobj = Object.Instantiate(mNpcPrefab) as GameObject;
                hud = gobj.AddComponent<HUDNpc>();
                break;
            case HUDManager.HUDType.BOSS:
            case HUDManager.HUDType.MONSTER:
                gobj = Object.Instantiate(mMonsterPrefab) as GameObject;
                hud = gobj.AddComponent<HUDMonster>();
                break;
            case HUDManager.HUDType.KILLSTARNPC:
                gobj = Object.Instantiate(mKillStarPrefab) as GameObject;
                hud = gobj.AddComponent<HUDKillStarNpc>();
                break;
            case HUDManager.HUDType.GUILDWORLDNPC:
                gobj = Object.Instantiate(mGuildWorldPrefab) as GameObject;
                hud = gobj.AddComponent<HUDGuildWorldNpc>();
                break;
        }

        // DontDestroyOnLoad keeps the clone across scene loads. Setting Type is what lets FreeHud
        // route the HUD back to the right queue.
        if (gobj != null)
        {
            Object.DontDestroyOnLoad(gobj);
            hud.Type = type;
        }

        return hud;
    }
    /// <summary>
    /// Trims every queue to its CacheHUDNum cap. NONE is trimmed to zero. For ROLE, the given
    /// roleHUD is spared so the current role's HUD survives while extras are destroyed.
    /// </summary>
    public void RemoveCache(HUD roleHUD)
    {
        RemoveHUDByCount(HUDManager.HUDType.BOSS, null, (int)HUDPool.CacheHUDNum.HUD_BOSS_NUM);
        RemoveHUDByCount(HUDManager.HUDType.ENEMY_PLAYER, null, (int)HUDPool.CacheHUDNum.HUD_ENEMY_PLAYER_NUM);
        RemoveHUDByCount(HUDManager.HUDType.ITEM, null, (int)HUDPool.CacheHUDNum.HUD_ITEM_NUM);
        RemoveHUDByCount(HUDManager.HUDType.KILLSTARNPC, null, (int)HUDPool.CacheHUDNum.HUD_KILLSTARNPC_NUM);
        RemoveHUDByCount(HUDManager.HUDType.MONSTER, null, (int)HUDPool.CacheHUDNum.HUD_MONSTER_NUM);
        RemoveHUDByCount(HUDManager.HUDType.NONE, null, 0);
        RemoveHUDByCount(HUDManager.HUDType.NPC, null, (int)HUDPool.CacheHUDNum.HUD_NPC_NUM);
        RemoveHUDByCount(HUDManager.HUDType.PLAYER, null, (int)HUDPool.CacheHUDNum.HUD_PLAYER_NUM);
        RemoveHUDByCount(HUDManager.HUDType.ROLE, roleHUD, (int)HUDPool.CacheHUDNum.HUD_ROLE_NUM);
        RemoveHUDByCount(HUDManager.HUDType.TEAM_PLAYER, null, (int)HUDPool.CacheHUDNum.HUD_TEAM_PLAYER_NUM);
        RemoveHUDByCount(HUDManager.HUDType.GUILDWORLDNPC, null, (int)HUDPool.CacheHUDNum.HUD_GUILDWORLDNPC_NUM);
    }

    /// <summary>
    /// Set only after a full preload, so PreloadHUd does its work once per pool instance.
    /// </summary>
    bool bPreloaded = false;
    public void PreloadHUd()
    {
        if (bPreloaded)
            return;
        // One list is shared across all calls and cleared at the end of each.
        List<HUD> cache = new List<HUD>();

        CreateCacheInstances(cache, HUDManager.HUDType.BOSS, 3);
        CreateCacheInstances(cache, HUDManager.HUDType.ENEMY_PLAYER, 5);
        CreateCacheInstances(cache, HUDManager.HUDType.ITEM, 2);
        CreateCacheInstances(cache, HUDManager.HUDType.KILLSTARNPC, 1);
        CreateCacheInstances(cache, HUDManager.HUDType.MONSTER, 30);
        CreateCacheInstances(cache, HUDManager.HUDType.NPC, 30);
        CreateCacheInstances(cache, HUDManager.HUDType.PLAYER, 5);
        CreateCacheInstances(cache, HUDManager.HUDType.TEAM_PLAYER, 5);
        CreateCacheInstances(cache, HUDManager.HUDType.GUILDWORLDNPC, 5);

        bPreloaded = true;
    }

    /// <summary>
    /// 创建几行实例缓存起来
    /// </summary>
    /// <param name="cache">临时缓存</param>
    /// <param name="type">对象类型</param>
    /// <param name="num">数量</param>
    private void CreateCacheInstances(List<HUD> cache, HUDManager.HUDType type, byte num)
    {
        // All num instances are built first and then each is freed, which deactivates it, queues
        // it under its type and removes it from HUDManager. Because cache[i] indexes from zero,
        // the list must be empty on entry, and the Clear below keeps that true. Since num is a
        // byte, counts above 255 cannot be passed.
        for (byte i = 0; i < num; ++i)
        {
            cache.Add(GetHUDInstance(type));
        }
        for (byte i = 0; i < num; ++i)
        {
            FreeHud(cache[i]);
        }
        cache.Clear();
    }

    /// <summary>
    /// 清除缓存中的某种类型hud，剩余remainCount个
    /// </summary>
    /// <remarks>
    /// 会销毁缓存中对应类型的多余hud，直到剩余remainCount个,
    /// </remarks>
    /// <param name="hType">场景中显示的HUD类型</param>
    /// <param name="remainCount">剩余的个数</param>
    public void RemoveHUDByCount(HUDManager.HUDType hType, HUD except, int remainCount)
    {
        Queue<HUD> queue;

        // A type that was never requested or freed has no queue, and the method returns without
        // changes.
        mPools.TryGetValue(hType, out queue);

        if (queue == null)
        {
            return;
        }

        if (except != null)
        {
            HUD hud = null;
            bool found = false;
            // The except HUD is dequeued without being destroyed. After the loop it is appended
            // again only if it was dequeued. For example, with 4 queued and remainCount 1, three are
            // dequeued and, if one was the except HUD, it is added back, leaving two.
            while (queue.Count > remainCount)
            {
                hud = queue.Dequeue();
                // 如果遇到相同的，就跳过
                if (hud != except)
                {
                    Object.Destroy(hud.gameObject);
                }
                else
                {
                    found = true;
                }
            }

            if (found)
            {
                queue.Enqueue(except);
            }
        }
        else
        {
            // Destroys from the front, so the longest-queued HUDs go first. For example, 35 queued
            // MONSTER HUDs with a cap of 30 lose their five oldest. Object.Destroy removes the
            // GameObject at the end of the frame, but the entries leave the queue immediately.
            while (queue.Count > remainCount)
            {
                Object.Destroy(queue.Dequeue().gameObject);
            }
        }
    }

    /// <summary>
    /// 释放资源.
    /// </summary>
    public void Release()
    {
        // 清除缓存池
        mPools.Clear();
    }
}
