/*
 * Keeps a unit's client-side buff objects, damage-absorb shield value and skill cooldown display
 * in step with the server's record tables, and caches per-boss aggro lists pushed by the server.
 * Init registers this object for callbacks on buff_rec and damage_absorb_rec (and cool_down_rec
 * for the local role) and for custom message 226, and Clear undoes those registrations and nulls
 * the state. Row-add, grid-change and pre-remove callbacks create, refresh or destroy the IBuff
 * objects in mBuffs and raise UI events. OnUpdate loads rows that already exist once through
 * SetBuff and then ticks every buff each frame. Aggro data arrives through on_update_hateData into
 * m_HateTableDic, which GetHateValue and GethighestAggroPlayerID read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrilaNo;
using SysUtils;
using UnityEngine;
using XLua;

[XLua.LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class BuffComponent : IRecord
{
    /// <summary>
    /// One aggro entry for one player against one boss, built from a triple in custom message 226.
    /// </summary>
    public class HateTable
    {
        public SysUtils.ObjID bossID;
        public SysUtils.ObjID playerID;
        public long playerAggro;
        public int playerPriority;

        public HateTable(SysUtils.ObjID bossID, SysUtils.ObjID playerID, long playerAggro, int playerPriority)
        {
            this.bossID = bossID; 
            this.playerID = playerID; 
            this.playerAggro = playerAggro;
            this.playerPriority = playerPriority;
        }
    }
    /// <summary>
    /// Creating the dictionary here lets aggro lookups run before Init; Init replaces it with a
    /// fresh one.
    /// </summary>
    public BuffComponent()
    {
        m_HateTableDic = new Dictionary<SysUtils.ObjID, List<HateTable>>();
    }


    /// <summary>
    /// Must be set before Init, which reads its DataObject and Ident; Clear sets it back to null.
    /// </summary>
    public IUnitObject UnitObject { get;set; }

    /// <summary>
    /// Null until Init and again after Clear; only OnUpdate and the two GetBuff overloads check for
    /// null, so the other buff methods need Init to have run.
    /// </summary>
    private List<IBuff> mBuffs;
    /// <summary>
    /// Column 1 of the damage_absorb_rec row last added or changed; reset to 0 when that record
    /// loses a row or is cleared.
    /// </summary>
    private int mDamageAbsorb;
    /// <summary>
    /// Last RoleHide value seen, compared in OnUpdate so buff visibility is re-applied only when it
    /// changes.
    /// </summary>
    private int mUnitHide;
    /// <summary>
    /// Whether the one-time SetBuff load has run since Init; Clear resets it.
    /// </summary>
    private bool mBuffInited;
    /// <summary>
    /// Aggro entries keyed by boss ID; each list holds at most one entry per player ID.
    /// </summary>
    private Dictionary<SysUtils.ObjID, List<HateTable>> m_HateTableDic;

    /// <summary>
    /// 角色初始化的时候调用
    /// </summary>
    public void Init()
    {
        mBuffs = new List<IBuff>();
        mBuffInited = false;
        mDamageAbsorb = 0;
        m_HateTableDic = new Dictionary<SysUtils.ObjID, List<HateTable>>();
        mUnitHide = UnitObject.DataObject.QueryPropInt("RoleHide");
        // The local role registers under the "self_flag" key and other units under their ident
        // string; Clear must unregister with the same keys, and only the local role listens to
        // cool_down_rec.
        if (UnitObject is RoleObject)
        {
            RecordSystem.RegistRecordCallback("buff_rec", this, "self_flag");
            RecordSystem.RegistRecordCallback("damage_absorb_rec", this, "self_flag");
            RecordSystem.RegistRecordCallback("cool_down_rec", this, "self_flag");
        }
        else
        {
            RecordSystem.RegistRecordCallback("buff_rec", this, UnitObject.Ident.ToString());
            RecordSystem.RegistRecordCallback("damage_absorb_rec", this, UnitObject.Ident.ToString());
        }
        
        // The same message ID 226 is used to receive aggro data here and to request it in
        // GetHateValue.
        CustomSystem.RegistCustomCallback(226, on_update_hateData);
    }

    /// <summary>
    /// Reads the boss ID at index 2 and then triples of (player object ID, Int64 aggro, int
    /// priority) starting at index 4. For a count of 10 the triples sit at 4–6 and 7–9. A boss
    /// already in the cache has its list emptied first, so each message replaces that boss's list
    /// rather than merging into it; a message with no triples leaves the list empty and adds no new
    /// boss.
    /// </summary>
    void on_update_hateData(SysUtils.VarList varList)
    {
        var nVarCount = varList.GetCount();
        SysUtils.ObjID bossID = varList.GetObject(2);
        if(m_HateTableDic.ContainsKey(bossID))
        {
            m_HateTableDic[bossID].Clear();
        }
        // Indices 0, 1 and 3 are not read.
        int i = 4;
        while (i < nVarCount)
        {
            SysUtils.ObjID playerID = varList.GetObject(i++);
            long playerAggro = varList.GetInt64(i++);
            int playerPriority = varList.GetInt(i++);
            if(!m_HateTableDic.ContainsKey(bossID))
            {
                m_HateTableDic.Add(bossID, new List<HateTable>());
            }
            // 先找到是否有此玩家，有则移除避免重复
            for (int j = m_HateTableDic[bossID].Count - 1; j >= 0; j--)
            {
                if (m_HateTableDic[bossID][j].playerID == playerID)
                {
                    m_HateTableDic[bossID].Remove(m_HateTableDic[bossID][j]);
                }
            }
            // Because earlier entries for the same player are removed first, the last triple for a
            // player in one message is the one kept.
            m_HateTableDic[bossID].Add(new HateTable(bossID, playerID, playerAggro, playerPriority));
        }
    }

    /// <summary>
    /// Matches by player name: each cached player ID is resolved through UnitObjectManager, entries
    /// whose unit cannot be found are skipped, and the first name match returns its aggro. Returns
    /// 0 when the boss is not cached or no name matches.
    /// </summary>
    public long GetHateValue(SysUtils.ObjID bossID, string playerName)
    {
        // A request is sent only while no boss has any cached data, and the cache is still read
        // straight after it, so the first call returns 0 and later calls see the reply once
        // on_update_hateData has handled it.
        if(m_HateTableDic.Count == 0)
        {
            SysUtils.VarList varList = SysUtils.VarList.GetVarList();
            varList.AddObject(bossID);
            GameCommand.SendCustom(226, new object[1] { varList });
        }

        List<HateTable> hateTable = null;
        if(!m_HateTableDic.TryGetValue(bossID, out hateTable))
        {
            return 0;
        }

        foreach (HateTable item in hateTable)
        {
            IUnitObject playerObj = UnitObjectManager.Instance.FindUnitObject(item.playerID);
            if(playerObj != null)
            {
                if(playerObj.Name == playerName)
                {
                    return item.playerAggro;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Picks the entry with the largest aggro for the boss and resolves it with
    /// FindUnitObjectByIdent; returns null when the boss has no cached list.
    /// </summary>
    public IUnitObject GethighestAggroPlayerID(SysUtils.ObjID bossID)
    {
        List<HateTable> hateTable = null; 
        if(!m_HateTableDic.TryGetValue(bossID, out hateTable))
        {
            return null;
        }

        long highestAggro = 0;
        SysUtils.ObjID highestPlayerID = SysUtils.ObjID.zero;
        foreach (HateTable item in hateTable)
        {
            // Strict comparison: ties keep the earliest entry (aggros 5, 9, 9 pick the second),
            // and an entry with aggro 0 or below never wins, in which case the lookup is made with
            // ObjID.zero.
            if(item.playerAggro > highestAggro)
            {
                highestAggro = item.playerAggro;
                highestPlayerID = item.playerID;
            }
        }

        IUnitObject obj = UnitObjectManager.Instance.FindUnitObjectByIdent(highestPlayerID);
        return obj;
    }

    //! 设置技能CD
    public void SetSkillCD()
    {
        BrilaNo.GameRecord cool_down_rec = UnitObject.DataObject.GetGameRecordByName("cool_down_rec");
        bool bIsSendEvent = false;
        // This guard tests the column count, not the row count; an empty record simply runs zero
        // loop passes.
        if (cool_down_rec == null || cool_down_rec.GetColcount() == 0)
        {
            bIsSendEvent = false;
        }
        else
        {
            for (int i = 0; i < cool_down_rec.GetRowCount(); i++)
            {
                SysUtils.Var c0Value = UnitObject.DataObject.QueryRecord("cool_down_rec", i, 0);
                if (c0Value.Data != null)
                {
                    long coolDownType = UnitObject.DataObject.QueryRecordInt64("cool_down_rec", i, 0);
                    long systemTime = TimeSyncManager.Instance.ServerNowTicks();//! 系统时间
                    long coolDownTime = UnitObject.DataObject.QueryRecordInt64("cool_down_rec", i, 2);//! 技能CD时间
                    long coolDownTotalTime = UnitObject.DataObject.QueryRecordInt64("cool_down_rec", i, 3);//! 技能总CD时间
                    // Clamping the end time to now makes the remaining time never negative, so an
                    // expired cooldown counts as zero remaining.
                    if (coolDownTime < systemTime)
                    {
                        coolDownTime = systemTime;
                    }

                    // Only the E_CDT_SKCOM type or types from 20000000 to 30000000 inclusive are
                    // forwarded to the UI.
                    if (coolDownType == (long)CoolDownType.E_CDT_SKCOM || (coolDownType >= 20000000 && coolDownType <= 30000000))
                    {
                        float systemTime_Float = GameTools.Long2Float(systemTime, 7);
                        float coolDownTime_Float = GameTools.Long2Float(coolDownTime, 7);
                        // Both values are divided by 1000 before dispatch, so a difference under
                        // 1000 here is under 1 in the units the UI receives.
                        if (coolDownTime_Float - systemTime_Float < 1 * 1000)//! 大于1秒时显示
                            continue;
                        // The total time is converted with the one-argument overload, unlike the
                        // two time points above.
                        float coolDownTotalTime_Float = GameTools.Long2Float(coolDownTotalTime);

                        //! 发送事件
                        ArrayList messageList = new ArrayList();
                        messageList.Add(coolDownType);
                        messageList.Add(systemTime_Float / 1000);
                        messageList.Add(coolDownTime_Float / 1000);
                        messageList.Add(coolDownTotalTime_Float / 1000);

                        bIsSendEvent = true;
                        ClientEventManager.Instance.DispatchEvent("Role_SkillCD", messageList);

                    }
                }
                else
                {
                    break;
                }
            }
        }

        // A null payload tells listeners that no cooldown row was shown.
        if(!bIsSendEvent)
        { 
            ClientEventManager.Instance.DispatchEvent("Role_SkillCD", null);
        }
    }

    //! 是否在CD中
    public bool InSkillCD(long coolDownType)
    {
        BrilaNo.GameRecord cool_down_rec = UnitObject.DataObject.GetGameRecordByName("cool_down_rec");

        if (cool_down_rec == null || cool_down_rec.GetRowCount() == 0)
        {
            return false;
        }

        for (int i = 0; i < cool_down_rec.GetRowCount(); i++)
        {
            SysUtils.Var c0Value = UnitObject.DataObject.QueryRecord("cool_down_rec", i, 0);

            long systemTime = TimeSyncManager.Instance.ServerNowTicks();//! 系统时间
            long coolDownTime = UnitObject.DataObject.QueryRecordInt64("cool_down_rec", i, 2);//! 技能CD时间

            if (c0Value.Data != null)
            {
                long recordCoolDownType = UnitObject.DataObject.QueryRecordInt64("cool_down_rec", i, 0);
                if (coolDownType == recordCoolDownType && systemTime < coolDownTime)
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// Raised only for the local role; other units' buff changes produce no skill-UI event.
    /// </summary>
    void CheckBuffUIStarEffectEvent()
    {
        if (UnitObject is RoleObject)
        {
            ClientEventManager.Instance.DispatchEvent("RoleBuff_SkillUI", null);
        }
    }

    /// <summary>
    /// 从record读取buff列表，并创建实例
    /// </summary>
    public void SetBuff()
    {
        BrilaNo.GameRecord rec_buff = UnitObject.DataObject.GetGameRecordByName("buff_rec");

        if (rec_buff == null || rec_buff.GetRowCount() == 0)
        {
            return;
        }

        for (int i = 0; i < rec_buff.GetRowCount(); i++)
        {
            SysUtils.Var c0Value = UnitObject.DataObject.QueryRecord("buff_rec", i, 0);
            if (c0Value.Data != null)
            {
                long buffId = UnitObject.DataObject.QueryRecordInt64("buff_rec", i, 0);
                long unitId = UnitObject.DataObject.QueryRecordInt64("buff_rec", i, 1);
                long time = UnitObject.DataObject.QueryRecordInt64("buff_rec", i, 4);
                long tick = TimeSyncManager.Instance.ServerNowTicks();
                // The row stores an end time; subtracting the server now gives the remaining
                // ticks, which are divided by 1000 below.
                time -= tick;

                short lay = UnitObject.DataObject.QueryRecordWord("buff_rec", i, 6);
                float Buff_Value = UnitObject.DataObject.QueryRecordFloat("buff_rec", i, 7);             
                // Skipping unit IDs already present keeps this load and the row-add callback from
                // creating the same buff twice.
                if (HasBuffByUnit(unitId) != null)
                {
                    // 该buff已存在
                    continue;
                }
                IBuff newBuff = IBuff.CreateBuff(unitId, buffId, UnitObject);
                // A buff that cannot be created is logged and skipped; later rows are still
                // loaded.
                if (newBuff == null)
                {
                    LogManager.Instance.LogError(new object[]{"buff null:", buffId});
                    continue;
                }
                // Unlike CreateBuff, this path keeps a stack count of 0 as it is and shows no head
                // effects.
                newBuff.ContinueTime = time / 1000f;
                newBuff.ExcuteTime = newBuff.ContinueTime;
                newBuff.Lay = lay;
                // Floors first, then takes the absolute value: -2.5 becomes -3 and then 3, while
                // 2.9 becomes 2.
                newBuff.BuffValue = Mathf.Abs(Mathf.FloorToInt(Buff_Value));
                newBuff.Show();
                if(newBuff is BuffColorGray)
                {
                    (newBuff as BuffColorGray).SetBuffEffect();
                }
                AddBuff(newBuff);
                
                CheckBuffUIStarEffectEvent();

                // When this unit is the local role's locked target, the NPC buff panel is told to
                // refresh for it.
                if (UnitObjectManager.Instance.mRoleObject != null 
                    && UnitObjectManager.Instance.mRoleObject.mLockTarget != null
                    && UnitObject.Ident == UnitObjectManager.Instance.mRoleObject.mLockTarget.Ident)
                {
                    ClientEventManager.Instance.DispatchEvent("MainPanel_NpcBuffChange", UnitObject.Ident);
                }
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// 更新buff
    /// </summary>
    public void OnUpdate()
    {
        if (mBuffs == null)
        {
            return;
        }
        //!不再根据当前是否拥有buff判断，改成了根据是否加载界面buff判断，避免玩家丢失仅剩一个buff时仍会创建buff
        if (Time.frameCount % 10 == 0 && mBuffInited == false)
        {
            SetBuff();
            mBuffInited = true;
        }
        var buffCount = mBuffs.Count;
        if (buffCount <= 0)
        {
            return;
        }

        var bUnitHideUpdate = false;
        // Only non-role units react to RoleHide changes; the value is re-read every frame and the
        // flag is set only on change.
        if (!(UnitObject is RoleObject) && UnitObject != null && UnitObject.DataObject != null)
        {
            var temp = UnitObject.DataObject.QueryPropInt("RoleHide");
            if (temp != mUnitHide)
            {
                bUnitHideUpdate = true;
                mUnitHide = temp;
            }
        }
            
        // Count is re-read on every pass, so the loop follows any change to mBuffs made during a
        // buff's update.
        for (int i = 0; i < mBuffs.Count; ++i)
        {
            mBuffs[i].OnUpdate();
            //!人物隐藏不闪烁，其他显示闪烁
            if (!(UnitObject is RoleObject) && bUnitHideUpdate && mBuffs[i].ShowByUnitHide)
                mBuffs[i].Show((mUnitHide > 0 ? false : true));
        }
    }
    
    /// <summary>
    /// 据buff权重判断停止哪些buff的特效
    /// </summary>
    /// <param name="weight"></param>
    public void StopOtherBuffEffect(int weight)
    {
        for (int i = 0; i < mBuffs.Count; ++i)
        {
            mBuffs[i].DestroyBuffEffect(weight);
        }
    }

    /// <summary>
    /// 判断当前角色是否拥有指定ID的buff
    /// </summary>
    /// <param name="configId"></param>
    public bool HasBuff(int configId)
    {
        for (int i = 0; i < mBuffs.Count; i++)
        {
            if (mBuffs[i].mBuffId == (long)configId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 判断当前角色是否拥有唯一ID的buff
    /// </summary>
    /// <param name="unitId"></param>
    public IBuff HasBuffByUnit(long unitId)
    {
        for (int i = 0; i < mBuffs.Count; i++)
        {
            if (mBuffs[i].mUnitId == unitId)
            {
                return mBuffs[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 获取同类效果的buff的id
    /// </summary>
    /// <param name="bt"></param>
    /// <returns></returns>
    public long HasBuff(BuffType bt)
    {
        for (int i = 0; i < mBuffs.Count; i++)
        {
            if (mBuffs[i].mBuffType == bt)
            {
                return mBuffs[i].mBuffId;
            }
        }
        return -1;
    }

    /// <summary>
    /// 显示所有buff的特效
    /// </summary>
    public void ShowAllBuffEffect()
    {
        var buffCount = mBuffs.Count;
        if (buffCount <= 0)
        {
            return;
        }
        for (int i = 0; i < mBuffs.Count; i++)
        {
            mBuffs[i].ShowEffect();
        }
    }

    /// <summary>
    /// 添加buff
    /// </summary>
    /// <param name="buff"></param>
    public void AddBuff(IBuff buff)
    {
        mBuffs.Add(buff);
    }

    /// <summary>
    /// Applies the same visibility to every buff.
    /// </summary>
    public void Show(bool show)
    {
        var buffCount = mBuffs.Count;
        if (buffCount <= 0)
        {
            return;
        }
        for (int i = 0; i < mBuffs.Count; i++)
        {
            mBuffs[i].Show(show);
        }
    }

    /// <summary>
    /// Updates every buff with the unit ID, not only the first.
    /// </summary>
    public void SetBuffValue(long uid, int value)
    {
        var buffCount = mBuffs.Count;
        if (buffCount <= 0)
        {
            return;
        }
        for (int i = 0; i < mBuffs.Count; i++)
        {
            if (mBuffs[i].mUnitId == uid)
            {
                mBuffs[i].SetValue(value);
            }
        }
    }
    /// <summary>
    /// 移除buff
    /// </summary>
    /// <param name="uid">uniqe id</param>
    private void RemoveBuff(long uid)
    {
        if (mBuffs.Count <= 0)
        {
            return;
        }
        IBuff buff = null;
        int index = -1;
        for (int i = 0; i < mBuffs.Count; i++)
        {
            if (mBuffs[i].mUnitId == uid)
            {
                index = i;
                break;
            }
        }
        if (index != -1)
        {
            buff = mBuffs[index];
            mBuffs.RemoveAt(index);
            if (buff != null)
            {
                buff.OnDestroy();
                buff = null;
            }
            else
            {
                LogManager.Instance.LogError(new object[]{"RemoveBuff error:", uid});
            }
        }
        else
        {
            LogManager.Instance.LogError(new object[]{"RemoveBuff inddex error:", uid});
        }
    }

    /// <summary>
    /// 根据唯一标识ID获取buff
    /// </summary>
    /// <param name="uid">唯一标识id</param>
    /// <returns></returns>
    public IBuff GetBuff(long uid)
    {
        if (mBuffs == null)
        {
            return null;
        }
        for (int i = 0; i < mBuffs.Count; i++)
        {
            if (mBuffs[i].mUnitId == uid)
            {
                return mBuffs[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 据buff Id获取Buff
    /// </summary>
    /// <param name="buffId"></param>
    /// <returns></returns>
    public IBuff GetBuff(int buffId)
    {
        if (mBuffs == null)
        {
            return null;
        }
        for (int i = 0; i < mBuffs.Count; i++)
        {
            if (mBuffs[i].mBuffId == buffId)
            {
                return mBuffs[i];
            }
        }
        return null;
    }

    /// <summary>
    // 获取所有要显示在UI上的buff
    /// </summary>
    /// <returns></returns>
    public List<IBuff> GetAllBuff()
    {
        // Returns a new list holding only buffs flagged mShowUI.
        List<IBuff> list = new List<IBuff>();

        for (int i = 0; i < mBuffs.Count; i++)
        {
            if (mBuffs[i].mShowUI)
            {
                list.Add(mBuffs[i]);
            }
        }

        return list;
    }

    /// <summary>
    // 获取所有buff
    // 没考虑性能问题，返回引用类型，禁止修改
    /// </summary>
    /// <returns></returns>
    public List<IBuff> GetAllBuffList()
    {
        // Returns the live list, not a copy, so changes made by callers alter this component's
        // buff set.
        return mBuffs;
    }

    /// <summary>
    // 头顶UI显示的buff
    /// </summary>
    /// <returns></returns>
    public List<IBuff> GetAllUIBuff()
    {
        // This list and the one from GetAllFightBuff split the mShowUI buffs by mHead; together
        // they hold the same buffs as GetAllBuff.
        List<IBuff> list = new List<IBuff>();

        for (int i = 0; i < mBuffs.Count; i++)
        {
            if (mBuffs[i].mShowUI && mBuffs[i].mHead)
            {
                list.Add(mBuffs[i]);
            }
        }

        return list;
    }

    /// <summary>
    // 技能条UI显示的buff
    /// </summary>
    /// <returns></returns>
    public List<IBuff> GetAllFightBuff()
    {
        List<IBuff> list = new List<IBuff>();

        for (int i = 0; i < mBuffs.Count; i++)
        {
            if (mBuffs[i].mShowUI && !mBuffs[i].mHead)
            {
                list.Add(mBuffs[i]);
            }
        }

        return list;
    }

    /// <summary>
    /// Shield value kept up to date by the damage_absorb_rec callbacks.
    /// </summary>
    public int GetDamageAbsorb()
    {
        return mDamageAbsorb;
    }

    /// <summary>
    /// 清空所有buff
    /// </summary>
    public void Clear()
    {
        if (UnitObject is RoleObject)
        {
            RecordSystem.UnRegistRecordCallback("buff_rec", this, "self_flag");
            RecordSystem.UnRegistRecordCallback("damage_absorb_rec", this, "self_flag");
            RecordSystem.UnRegistRecordCallback("cool_down_rec", this, "self_flag");
        }
        else
        {
            RecordSystem.UnRegistRecordCallback("buff_rec", this, UnitObject.Ident.ToString());
            RecordSystem.UnRegistRecordCallback("damage_absorb_rec", this, UnitObject.Ident.ToString());
        }
        for (int i = 0; i < mBuffs.Count; i++)
        {
            if (mBuffs[i] != null)
            {
                mBuffs[i].OnDestroy();
                mBuffs[i] = null;
            }
        }
        mBuffs.Clear();
        mBuffs = null;
        mBuffInited = false;
        CustomSystem.UnRegistCustomCallback(226, on_update_hateData);
        m_HateTableDic.Clear();
        m_HateTableDic = null;
        UnitObject = null;
    }

    /// <summary>
    /// 清空所有buff
    /// </summary>
    public void ClearAllBuff()
    {
        // Same as Clear, including the callback unregistration.
        Clear();
    }

    /// <summary>
    /// 创建buff
    /// </summary>
    private void CreateBuff(int nRow)
    {      
        long buffId = UnitObject.DataObject.QueryRecordInt64("buff_rec", nRow, 0);
        long unitId = UnitObject.DataObject.QueryRecordInt64("buff_rec", nRow, 1);
        long time = UnitObject.DataObject.QueryRecordInt64("buff_rec", nRow, 4);
        long tick = TimeSyncManager.Instance.ServerNowTicks();
        time -= tick;
        short lay = UnitObject.DataObject.QueryRecordWord("buff_rec", nRow, 6);
        float Buff_Value = UnitObject.DataObject.QueryRecordFloat("buff_rec", nRow, 7);

        if (lay == 0)
            lay = 1;
        //判断是否已拥有了这个buff
        IBuff buff = HasBuffByUnit(unitId);
        if (buff == null)
        {
            IBuff newBuff = IBuff.CreateBuff(unitId, buffId, UnitObject);
            if (newBuff == null)
            {
                // A buff that cannot be created is dropped without a log entry here.
                return;
            }
            newBuff.ContinueTime = time / 1000f;
            newBuff.ExcuteTime = newBuff.ContinueTime;
            newBuff.Lay = lay;
            newBuff.BuffValue = Mathf.Abs(Mathf.FloorToInt(Buff_Value));
            newBuff.Show();
            if(newBuff is BuffColorGray)
            {
                (newBuff as BuffColorGray).SetBuffEffect();
            }
          
            #region 增加特殊Buff显示特效

            // Head effects play only for the local role and only when no buff of the same
            // configuration ID is already held; the check runs before AddBuff, so the new buff is
            // not counted.
            if (UnitObject is RoleObject&&!HasBuff((int)buffId))
            {
                var buffInfo = SkillData.GetBuffInfo(buffId);
                if (buffInfo!=null&& String.IsNullOrEmpty(buffInfo.mEffectText) == false)
                {
                    // The effect text is a comma-separated list; empty entries from doubled or
                    // trailing commas are skipped.
                    string[] effList = buffInfo.mEffectText.Split(',');
                    for (int i = 0; i < effList.Length; ++i)
                    {
                        if (!String.IsNullOrEmpty(effList[i]))
                        {
                            // Shows each non-empty split entry; it always shows at the local
                            // role's head point.
                            HUDManager.Instance.ShowHUDEffect(true,UnitObjectManager.Instance.mRoleObject.HeadPoint,effList[i]);
                        }
                    }
                }
            }

            #endregion

            AddBuff(newBuff);

            CheckBuffUIStarEffectEvent();
        }
        else
        {
            buff.ContinueTime = time / 1000f;
            buff.ExcuteTime = buff.ContinueTime;
            buff.Lay = lay;
            buff.BuffValue = Mathf.Abs(Mathf.FloorToInt(Buff_Value));
            buff.Show();

            CheckBuffUIStarEffectEvent();
            // A refreshed gray-color buff calls UpdateState, while a new one calls SetBuffEffect.
            if (buff is BuffColorGray)
            {
                (buff as BuffColorGray).UpdateState();
            }
        }
    }

    //!为了主界面刷新buff UI 使用
    void DispatchEvent()
    {
        // The role event carries ObjID.zero, while the NPC and player events carry the unit's
        // ident; units of any other type raise nothing.
        if (UnitObject is RoleObject)
        {
            ClientEventManager.Instance.DispatchEvent("MainPanel_RoleBuffChange", SysUtils.ObjID.zero);
        }
        else if (UnitObject is NpcObject)
        {
            ClientEventManager.Instance.DispatchEvent("MainPanel_NpcBuffChange", UnitObject.Ident);
        }
        else if (UnitObject is PlayerObject)
        {
            ClientEventManager.Instance.DispatchEvent("MainPanel_PlayerBuffChange", UnitObject.Ident);
        }
    }

    #region Implemented Interface
    /// <summary>
    /// No action is taken for this notification.
    /// </summary>
    public void on_record_table(int nRecordCount)
    {
    }

    /// <summary>
    /// Handles additions to all three records; for buff_rec the buff is created before the panel
    /// refresh event is sent.
    /// </summary>
    public void on_record_add_row(string strRecordName, int nRow, int nRows)
    {
        if (strRecordName == "buff_rec")
        {
            CreateBuff(nRow);
            DispatchEvent();
        }
        if (strRecordName == "damage_absorb_rec")
        {
            // The shield value is column 1 of the added row, pushed to the HUD when one exists.
            mDamageAbsorb = UnitObject.DataObject.QueryRecordInt("damage_absorb_rec", nRow, 1);
            ClientEventManager.Instance.DispatchEvent("Shield_Change", UnitObject.Ident);
            if(UnitObject.HudComponent != null)
            {
                UnitObject.HudComponent.UpdateShield(mDamageAbsorb);
            }
        }
        // Mirrors the per-row conversion in SetSkillCD without its 1000 threshold, so a newly
        // added cooldown is always sent.
        if (strRecordName == "cool_down_rec")
        {
            long coolDownType = UnitObject.DataObject.QueryRecordInt64("cool_down_rec", nRow, 0);
            long systemTime = TimeSyncManager.Instance.ServerNowTicks();//! 系统时间
            long coolDownTime = UnitObject.DataObject.QueryRecordInt64("cool_down_rec", nRow, 2);//! 技能CD时间
            long coolDownTotalTime = UnitObject.DataObject.QueryRecordInt64("cool_down_rec", nRow, 3);//! 技能总CD时间
            if (coolDownTime < systemTime)
            {
                coolDownTime = systemTime;
            }

            if (coolDownType == (long)CoolDownType.E_CDT_SKCOM || (coolDownType >= 20000000 && coolDownType <= 30000000))
            {
                float systemTime_Float = GameTools.Long2Float(systemTime, 7);
                float coolDownTime_Float = GameTools.Long2Float(coolDownTime, 7);
                float coolDownTotalTime_Float = GameTools.Long2Float(coolDownTotalTime);

                //! 发送事件
                ArrayList messageList = new ArrayList();
                messageList.Add(coolDownType);
                messageList.Add(systemTime_Float / 1000);
                messageList.Add(coolDownTime_Float / 1000);
                messageList.Add(coolDownTotalTime_Float / 1000);

                ClientEventManager.Instance.DispatchEvent("Role_SkillCD", messageList);

            }
        }
    }

    /// <summary>
    /// Only the shield is handled here; buff rows are handled before removal, while the row can
    /// still be read.
    /// </summary>
    public void on_record_remove_row(string strRecordName, int nRow)
    {
        if (strRecordName == "damage_absorb_rec")
        {
            mDamageAbsorb = 0;
            ClientEventManager.Instance.DispatchEvent("Shield_Change", UnitObject.Ident);
            if(UnitObject.HudComponent != null)
            {
                UnitObject.HudComponent.UpdateShield(mDamageAbsorb);
            }
        }
    }

    /// <summary>
    /// Runs while the row still exists so its unit ID can be read from column 1 before the buff is
    /// destroyed.
    /// </summary>
    public void on_record_remove_row_before(string strRecordName, int nRow)
    {
        if (strRecordName == "buff_rec")
        {
            long unitId = UnitObject.DataObject.QueryRecordInt64("buff_rec", nRow, 1);
            RemoveBuff(unitId);
            CheckBuffUIStarEffectEvent();
            DispatchEvent();
        }
    }

    /// <summary>
    /// No action is taken for this notification.
    /// </summary>
    public void on_record_grid(string strRecordName, int nCount)
    {
    }

    /// <summary>
    /// Any changed cell refreshes the whole buff from its row; a unit ID not yet held creates
    /// nothing, yet the panel event is still sent.
    /// </summary>
    public void on_record_single_grid(string strRecordName, int nRow, int nCol)
    {
        if (strRecordName == "buff_rec")
        {
            long unitId = UnitObject.DataObject.QueryRecordInt64("buff_rec", nRow, 1);
            long time = UnitObject.DataObject.QueryRecordInt64("buff_rec", nRow, 4);
            long tick = TimeSyncManager.Instance.ServerNowTicks();
            time -= tick;
            short lay = UnitObject.DataObject.QueryRecordWord("buff_rec", nRow, 6);
            float Buff_Value = UnitObject.DataObject.QueryRecordFloat("buff_rec", nRow, 7);

            // A stack count of 0 is stored as 1, the same as in CreateBuff.
            if (lay == 0)
                lay = 1;
            //判断是否已拥有了这个buff
            IBuff buff = GetBuff(unitId);
            if (buff != null)
            {
                buff.ContinueTime = time / 1000f;
                buff.ExcuteTime = buff.ContinueTime;
                buff.Lay = lay;
                buff.BuffValue = Mathf.Abs(Mathf.FloorToInt(Buff_Value));
                buff.Show();
                CheckBuffUIStarEffectEvent();
            }
            DispatchEvent();
        }

        // Unlike on_record_add_row, the HUD is updated here before the Shield_Change event is
        // sent.
        if (strRecordName == "damage_absorb_rec")
        {
            mDamageAbsorb = UnitObject.DataObject.QueryRecordInt("damage_absorb_rec", nRow, 1);
            if(UnitObject.HudComponent != null)
            {
                UnitObject.HudComponent.UpdateShield(mDamageAbsorb);
            }
            ClientEventManager.Instance.DispatchEvent("Shield_Change", UnitObject.Ident);
        }

        // Same cooldown conversion and filter as on_record_add_row, sent for any change to the
        // row.
        if (strRecordName == "cool_down_rec")
        {
            long coolDownType = UnitObject.DataObject.QueryRecordInt64("cool_down_rec", nRow, 0);
            long systemTime = TimeSyncManager.Instance.ServerNowTicks();//! 系统时间
            long coolDownTime = UnitObject.DataObject.QueryRecordInt64("cool_down_rec", nRow, 2);//! 技能CD时间
            long coolDownTotalTime = UnitObject.DataObject.QueryRecordInt64("cool_down_rec", nRow, 3);//! 技能总CD时间
            if (coolDownTime < systemTime)
            {
                coolDownTime = systemTime;
            }

            if (coolDownType == (long)CoolDownType.E_CDT_SKCOM || (coolDownType >= 20000000 && coolDownType <= 30000000))
            {
                float systemTime_Float = GameTools.Long2Float(systemTime, 7);
                float coolDownTime_Float = GameTools.Long2Float(coolDownTime, 7);
                float coolDownTotalTime_Float = GameTools.Long2Float(coolDownTotalTime);

                //! 发送事件
                ArrayList messageList = new ArrayList();
                messageList.Add(coolDownType);
                messageList.Add(systemTime_Float / 1000);
                messageList.Add(coolDownTime_Float / 1000);
                messageList.Add(coolDownTotalTime_Float / 1000);

                ClientEventManager.Instance.DispatchEvent("Role_SkillCD", messageList);

            }
        }
    }

    /// <summary>
    /// Clearing the shield record resets it to 0; clearing the cooldown record sends
    /// Role_ClearSkillCD with a null payload.
    /// </summary>
    public void on_record_clear(string strRecordName)
    {
        if (strRecordName == "damage_absorb_rec")
        {
            mDamageAbsorb = 0;
            if(UnitObject.HudComponent != null)
            {
                UnitObject.HudComponent.UpdateShield(mDamageAbsorb);
            }
            ClientEventManager.Instance.DispatchEvent("Shield_Change", UnitObject.Ident);
        }
        else if (strRecordName == "cool_down_rec")
        {
            ClientEventManager.Instance.DispatchEvent("Role_ClearSkillCD", null);
        }
    }

    #endregion
}
