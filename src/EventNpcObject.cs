/*
 * Client side of an event NPC whose behaviour is chosen by bits of its HandleType property. With
 * the sit bit set, it collects the child transforms Pos1 to PosN as seats and rebuilds
 * mSitDownDataList from the sit_down_rec record, one 1-based seat number and seated object per
 * row. Each waiting unit then gets a 0.5-second timer that places it on its seat and plays the sit
 * animation. With the springer bit set, chat text containing a configured key phrase sends that
 * phrase's event ID to the server, but only while the local role is in range. It also manages a
 * loading effect and a fire effect.
 */
using BrilaNo.Interface;
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class SitDownData
{
    /// <summary>
    /// 1-based seat number, compared with the values JudgeSitPosState and GetSitPosTransByIndex
    /// take.
    /// </summary>
    public int index;
    /// <summary>
    /// ID of the unit in that seat, matched against unit.Ident in SetPlayerSitDown.
    /// </summary>
    public SysUtils.ObjID sitObj;
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class EventNpcObject : NpcObject, IRecord
{
    /// <summary>
    /// Read by OnFireStateChange to decide whether the fire effect is shown or hidden.
    /// </summary>
    public bool mFireState = false;
    public UnityEngine.GameObject mFireEffectObj;
    /// <summary>
    /// Read once in InstantiateComplete; DestroyObject tests the same sit bit, so unregistering
    /// matches registering.
    /// </summary>
    public int handleType = 0;
    int mSitMaxNum = 0; //最大坐下数量
    /// <summary>
    /// Entry i holds the i-th Pos child that was found. A missing child is skipped, so later seats
    /// shift down one slot and GetIndexByTransform numbers them by list position.
    /// </summary>
    public System.Collections.Generic.List<UnityEngine.Transform> mSitPosList = new System.Collections.Generic.List<UnityEngine.Transform>(); //坐下位置列表
    /// <summary>
    /// Set by CheckSitAble to the nearest free seat in range, or null when there is none.
    /// </summary>
    public UnityEngine.Transform mRoleCheckTrans; //角色检测的位置(主要为坐下来使用) 
    public UnityEngine.GameObject mLoadEffect; //读取中
    public System.Collections.Generic.List<SitDownData> mSitDownDataList = new System.Collections.Generic.List<SitDownData>();//玩家的坐下记录

    public int SitMaxNum
    {
        get
        {
            return mSitMaxNum;
        }
    }

    public override void CreateObject()
    {
        base.CreateObject();
        ShowLoadEffect();
    }

    public override void InstantiateComplete(UnityEngine.GameObject go)
    {
        base.InstantiateComplete(go);

        ClientEventManager.Instance.AddEventListener("DetectionRoleChat", TalkFontDetection);

        handleType = DataObject.QueryPropInt(SysUtils.ObjProperty.HandleType.ToString());
        // Only NPCs with the sit bit get seats and the record callback; for the others mSitPosList
        // stays empty and mSitMaxNum stays 0.
        if((handleType & (int)SysUtils.HandleType.HANDLE_SIT_DIRECT) != 0)
        {
            mSitMaxNum = DataObject.QueryPropInt(SysUtils.ObjProperty.SitDownMax.ToString());
            // Keyed by this NPC's ID string; DestroyObject unregisters with the same record name
            // and key.
            RecordSystem.RegistRecordCallback("sit_down_rec", this, Ident.ToString());
            for(int i = 0; i < mSitMaxNum; ++i)
            {
                UnityEngine.Transform trans = go.transform.Find(GameTools.StringBuilder("Pos", i + 1));
                if(trans != null)
                {
                    mSitPosList.Add(trans);
                }
            }
        }

        // Reads any sit records already present at instantiation, whether or not the sit bit is
        // set.
        SitDownRecChange();
    }

    public override void DestroyObject()
    {
        ClientEventManager.Instance.RemoveEventListener("DetectionRoleChat", TalkFontDetection);

        if ((handleType & (int)SysUtils.HandleType.HANDLE_SIT_DIRECT) != 0)
        {
            RecordSystem.UnRegistRecordCallback("sit_down_rec", this, Ident.ToString());
        }

        // The fire effect is destroyed outright, while the load effect below is returned to the
        // pool.
        if(mFireEffectObj != null)
        {
            UnityEngine.Object.Destroy(mFireEffectObj);
            mFireEffectObj = null;
        }

        if (mLoadEffect != null)
        {
            PoolManager.Instance.AddPool(mLoadEffect.gameObject, false);
            mLoadEffect = null;
        }

        base.DestroyObject();
    }

    /// <summary>
    /// 篝火的开启和隐藏
    /// </summary>
    /// <param name="sceneObj"></param>
    private void OnFireStateChange(IGameSceneObj sceneObj)
    {
        if(npcConfigData == null)
        {
            return;
        }

        if(mFireState == true)
        {
            // The effect is requested once and then toggled with SetActive; until
            // ShowFireEffectCallBack stores the object, mFireEffectObj stays null, so another call
            // with the state on requests it again.
            if(mFireEffectObj == null)
            {
                if(npcConfigData.FireEffect != 0)
                {
                    EffectManager.Instance.PlayEffect(this, this.Position, npcConfigData.FireEffect, ShowFireEffectCallBack);
                }
            }
            else
            {
                mFireEffectObj.SetActive(true);
            }
        }
        else
        {
            if(mFireEffectObj != null)
            {
                mFireEffectObj.SetActive(false);
            }
        }
    }

    private void ShowFireEffectCallBack(UnityEngine.GameObject obj)
    {
        mFireEffectObj = obj;
    }

    //显示加载特效
    void ShowLoadEffect()
    {
        // Skipped when there is no config, no positive EventLoadEffect ID, or a fire effect
        // already exists.
        if (npcConfigData == null || npcConfigData.EventLoadEffect <= 0 || this.mFireEffectObj != null)
        {
            return;
        }

        EffectManager.Instance.PlayEffect(this.Position, npcConfigData.EventLoadEffect, this.transform, true, LoadEffectCallBack);
    }

    void LoadEffectCallBack(UnityEngine.GameObject obj)
    {
        mLoadEffect = obj;
    }

    public void SetLoadEffectState(bool state)
    {
        if (mLoadEffect == null)
        {
            return;
        }
        // The effect is moved back onto this NPC's position each time its state is set.
        mLoadEffect.SetActive(state);
        mLoadEffect.transform.position = base.transform.position;
    }

    /// <summary>
    /// 聊天字段检测
    /// </summary>
    /// <param name="talkText"></param>
    void TalkFontDetection(object talkText)
    {
        if(talkText == null)
        {
            return;
        }

        // Only NPCs with the springer bit respond to chat.
        if((handleType & (int)SysUtils.HandleType.HANDLE_SPRINGER) == 0)
        {
            return;
        }

        if(UnitObjectManager.Instance.mRoleObject == null ||  npcConfigData == null || npcConfigData.TalkFontIds == null)
        {
            return;
        }

        float dis = UnityEngine.Vector3.Distance(Position, UnitObjectManager.Instance.mRoleObject.Position);
        // SpringRange is the same radius CheckSitAble uses for seats.
        if(dis > npcConfigData.SpringRange)
        {
            return;
        }

        // The cast throws if the event argument is not a string.
        string text = (string)talkText;

        int max = npcConfigData.TalkFontIds.Length;
        for(int i = 0; i < max; ++i)
        {
            TalkFontKey data = BigWorldData.GetItemDataById(GameTools.IntParse(npcConfigData.TalkFontIds[i]));
            if(data == null)
            {
                continue;
            }

            // One message is sent for each matching key, so text containing two configured phrases
            // sends two messages.
            if (text.Contains(TextData.GetCSharpText(data.fontKey)))
            {
                SysUtils.VarList lst = SysUtils.VarList.GetVarList();
                lst.AddInt((int)SysUtils.ClusterMsgID.CM_DETECT_TALKFONT_CALL);
                lst.AddObject(Ident);
                lst.AddInt(data.eventId);
                GameCommand.SendCustom((int)SysUtils.C2SCommand.GameCommand_C2S_CustomMsg, lst);
            }
        }
    }

    /// <summary>
    /// 获取已坐数量
    /// </summary>
    /// <returns></returns>
    public int GetSitDownNum()
    {
        return mSitDownDataList.Count;
    }

    public System.Collections.Generic.List<SitDownData> GetSitDownDataList()
    {
        return mSitDownDataList;
    }

    /// <summary>
    /// 获取可用坐下位置
    /// </summary>
    /// <returns></returns>
    public UnityEngine.Transform GetSitPosition()
    {
        // Returns null when all seats are taken, when there is no local role, or when no listed
        // seat is free; otherwise it returns the first free seat in list order.
        if (GetSitDownNum() >= SitMaxNum)
        {
            return null;
        }

        RoleObject roleObj = UnitObjectManager.Instance.mRoleObject;
        if (roleObj == null)
        {
            return null;
        }

        int max = mSitPosList.Count;
        // For example, with seats 1 and 3 occupied out of three, list entry 1 (seat 2) is
        // returned.
        for (int i = 0; i < max; ++i)
        {
            if (JudgeSitPosState(i + 1))
            {
                continue;
            }
            return mSitPosList[i];
        }
        return null;
    }

    /// <summary>
    /// Returns the distance to the nearest free seat within SpringRange and stores that seat in
    /// mRoleCheckTrans; otherwise it returns -1 and clears the field.
    /// </summary>
    public float CheckSitAble()
    {
        RoleObject roleObj = UnitObjectManager.Instance.mRoleObject;
        if (roleObj == null || npcConfigData == null)
        {
            mRoleCheckTrans = null;
            return -1f;
        }

        int max = mSitPosList.Count;
        float nearestDis = -1f;
        for (int i = 0; i < max; ++i)
        {
            if (JudgeSitPosState(i + 1))
            {
                continue;
            }

            // For example, free seats at 1.2 and 0.8 units with a SpringRange of 2 yield 0.8 and
            // the second seat; if the only free seat is at 2.5 units, the result is -1.
            float dis = UnityEngine.Vector3.Distance(mSitPosList[i].position, roleObj.Transform.position);
            if (dis <= npcConfigData.SpringRange)
            {
                if (nearestDis == -1f)
                {
                    nearestDis = dis;
                    mRoleCheckTrans = mSitPosList[i];
                }
                else if (dis < nearestDis)
                {
                    nearestDis = dis;
                    mRoleCheckTrans = mSitPosList[i];
                }
            }
        }

        if(nearestDis == -1f)
        {
            mRoleCheckTrans = null;
        }
        return nearestDis;
    }

    public int GetSitDownIndex()
    {
        // Returns 0 when no seat was chosen, when the stored seat is not in the list, or when it
        // became occupied after CheckSitAble ran.
        if(mRoleCheckTrans == null)
        {
            return 0;
        }
        int index = GetIndexByTransform(mRoleCheckTrans);
        if (JudgeSitPosState(index))
        {
            return 0;
        }
        return index;
    }

    /// <summary>
    /// 根据Trans获取索引
    /// </summary>
    /// <param name="trans"></param>
    /// <returns></returns>
    public int GetIndexByTransform(UnityEngine.Transform trans)
    {
        int max = mSitPosList.Count;
        for (int i = 0; i < max; ++i)
        {
            if (trans == mSitPosList[i])
            {
                return i + 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// 判断坐下位置信息
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public bool JudgeSitPosState(int index)
    {
        // A seat counts as taken when any record row carries its number.
        int count = mSitDownDataList.Count;
        for (int i = 0; i < count; ++i)
        {
            if (mSitDownDataList[i].index == index)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 根据索引获取Trans信息
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    UnityEngine.Transform GetSitPosTransByIndex(int index)
    {
        // Returns list entry index-1; 0, negative or too-large numbers give null.
        int count = mSitPosList.Count;
        for(int i = 0; i < count; ++i)
        {
            if(i + 1 == index)
            {
                return mSitPosList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 设置角色坐下
    /// </summary>
    /// <param name="unit"></param>
    /// <returns></returns>
    public bool SetPlayerSitDown(IUnitObject unit)
    {
        // A unit with no record row returns false and is not moved.
        int index = -1;
        int max = mSitDownDataList.Count;
        for(int i = 0; i < max; ++i)
        {
            if(unit.Ident.EqualTo(mSitDownDataList[i].sitObj))
            {
                index = mSitDownDataList[i].index;
                break;
            }
        }
        if(index == -1)
        {
            return false;
        }
        return SetPlayerSitState(index, unit);
    }

    /// <summary>
    /// 设置角色坐下状态
    /// </summary>
    /// <returns></returns>
    bool SetPlayerSitState(int index, IUnitObject unit)
    {
        if(unit == null)
        {
            return false;
        }

        UnityEngine.Transform trans = GetSitPosTransByIndex(index);
        if(trans == null)
        {
            return false;
        }
        // The offset direction uses only the seat's local z, turned into world space by this NPC's
        // transform.
        UnityEngine.Vector3 dir = UnityEngine.Vector3.zero;
        dir.z = trans.localPosition.z;

        UnityEngine.Vector3 point1 = Transform.TransformPoint(trans.localPosition);
        UnityEngine.Vector3 dir2 = Transform.TransformVector(dir);

        // The unit stands 0.4 units beyond the seat point along that direction and faces back
        // against it; for a seat at local (0,0,2), it ends 2.4 forward of the origin, facing the
        // origin.
        UnityEngine.Vector3 pos2 = point1 + dir2.normalized * 0.4f;

        unit.Transform.position = pos2;
        unit.Rotation = UnityEngine.Quaternion.LookRotation(dir2 * -1f);
        return true;
    }
    /// <summary>
    /// 获取坐下位置的角度
    /// </summary>
    /// <returns></returns>
    public float GetEulerAngles(int index)
    {
        UnityEngine.Transform trans = GetSitPosTransByIndex(index);
        if (trans == null)
        {
            return -1f;
        }

        UnityEngine.Vector3 dir = UnityEngine.Vector3.zero;
        dir.z = trans.localPosition.z;
        UnityEngine.Vector3 dir2 = Transform.TransformVector(dir);
        // Same facing as SetPlayerSitState, so the yaw matches the rotation given to a seated
        // unit.
        UnityEngine.Quaternion q = UnityEngine.Quaternion.LookRotation(dir2 * -1f);
        UnityEngine.Vector3 euler = q.eulerAngles;
        // Multiplying by pi/180 turns the yaw from degrees into radians; -1 signals an unknown
        // seat.
        return euler.y * 0.0174532924f;
    }
    /// <summary>
    /// 坐下记录表值改变
    /// </summary>
    public void SitDownRecChange()
    {
        if(DataObject == null)
        {
            return;
        }

        if(DataObject.FindRecord(SysUtils.ObjRecord.sit_down_rec.ToString()) == false)
        {
            return;
        }

        // The list is rebuilt from scratch on each call; zero rows leave it empty and skip
        // positioning.
        int rows = DataObject.GetRecordRows(SysUtils.ObjRecord.sit_down_rec.ToString());
        if(rows <= 0)
        {
            mSitDownDataList.Clear();
            return;
        }

        mSitDownDataList.Clear();

        for(int i = 0; i < rows; ++i)
        {
            SitDownData data = new SitDownData();
            // Column 0 holds the seat number and column 1 the seated object.
            data.index = DataObject.QueryRecordInt(SysUtils.ObjRecord.sit_down_rec.ToString(), i, 0);
            data.sitObj = DataObject.QueryRecordObject(SysUtils.ObjRecord.sit_down_rec.ToString(), i, 1);
            mSitDownDataList.Add(data);
        }

        SetPlayerState();
    }

    /// <summary>
    /// 设置玩家坐下状态
    /// </summary>
    void SetPlayerState()
    {
        int count = mSitDownDataList.Count;
        if(count <= 0)
        {
            return;
        }

        IUnitObject unit = null;
        
        for(int i = 0; i < count; ++i)
        {
            unit = UnitObjectManager.Instance.FindUnitObject(mSitDownDataList[i].sitObj);
            if(unit == null || unit.AnimatorComponent == null)
            {
                continue;
            }

            // Units already sitting are left alone, so repeated record changes do not restart
            // their animation.
            if(unit.AnimatorComponent.isSitDown)
            {
                continue;
            }

            // Units not waiting to sit are skipped; later units are still handled in this pass.
            if(unit.WaitSitDown == false)
            {
                continue;
            }

            // The unit's ID string names the timer and is passed as the first argument, so
            // PlaySitAnimator can remove it.
            string timeKey = unit.Ident.ToString();
            TimerManager.Instance.AddOnceTimer(timeKey, 0.5f, PlaySitAnimator, timeKey, unit);
        }
    }

    void PlaySitAnimator(object[] args)
    {
        if(args.Length < 2)
        {
            return;
        }

        string key = args[0] as string;
        IUnitObject unit = args[1] as IUnitObject;

        TimerManager.Instance.RemoveTimer(key, false);
        if(unit == null || unit.AnimatorComponent == null)
        {
            return;
        }

        // Places the unit on its recorded seat, clears the waiting flag and plays the sit
        // animation; if no seat is found, the animation still plays where the unit stands.
        SetPlayerSitDown(unit);
        unit.WaitSitDown = false;
        unit.AnimatorComponent.SitDown();
    }
}
