/*
 * Routes server custom messages to client handlers: Init registers each handler against a numeric
 * message id with CustomSystem, and Uninit unregisters the same pairs, so the two lists must be
 * kept in step. Most handlers pass the VarList unchanged to UnitObjectManager. The rest read typed
 * fields by index, starting at index 2, and then dispatch client events, update player settings or
 * reply through GameSender. Awake publishes the component as the static Instance. OnSystemInfo and
 * Update share mIndex and mLastTime to count a repeated system notice within windows of roughly
 * one second.
 */
using SysUtils;
using System;
using System.Collections;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class ServerCustomMsgManager : MonoBehaviour
{
    /// <summary>
    /// Set only by Awake; it is null until a component has awoken, and a later Awake overwrites it.
    /// </summary>
    private static ServerCustomMsgManager _Instance = null;
    /// <summary>
    /// Seconds accumulated since mIndex was last reset.
    /// </summary>
    private float mLastTime;
    /// <summary>
    /// Count of matching system notices since the last reset.
    /// </summary>
    private int mIndex;

    public static ServerCustomMsgManager Instance
    {
        get
        {
            return ServerCustomMsgManager._Instance;
        }
    }

    private void Awake()
    {
        ServerCustomMsgManager._Instance = this;
    }

    /// <summary>
    /// Each message id maps to one handler here; adding one also needs the matching unregister call
    /// in Uninit.
    /// </summary>
    public void Init()
    {
        CustomSystem.RegistCustomCallback(1, new CustomSystem.OnCustom(this.OnSystemInfo));
        CustomSystem.RegistCustomCallback(0x2bd, new CustomSystem.OnCustom(this.OnPlayerAction));
        CustomSystem.RegistCustomCallback(0x2c1, new CustomSystem.OnCustom(this.OnPlayerSwitchLocation));
        CustomSystem.RegistCustomCallback(0x2be, new CustomSystem.OnCustom(this.OnSkillSuccess));
        CustomSystem.RegistCustomCallback(0x12d, new CustomSystem.OnCustom(this.OnEffectCreate));
        CustomSystem.RegistCustomCallback(80, new CustomSystem.OnCustom(this.OnPaymentFinishCallback));
        CustomSystem.RegistCustomCallback(0x2c0, new CustomSystem.OnCustom(this.OnMutiSkillCallback));
        CustomSystem.RegistCustomCallback(0x1cd, new CustomSystem.OnCustom(this.OnStopSocialAtion));
        CustomSystem.RegistCustomCallback(0x2c2, new CustomSystem.OnCustom(this.OnCancelSkill));
        CustomSystem.RegistCustomCallback(0x2c3, new CustomSystem.OnCustom(this.OnSyncIK));
        CustomSystem.RegistCustomCallback(0xe1, new CustomSystem.OnCustom(this.OnChangeResource));
        CustomSystem.RegistCustomCallback(20, new CustomSystem.OnCustom(this.OnPlayerPlayAction));
        CustomSystem.RegistCustomCallback(0x22, new CustomSystem.OnCustom(this.OnGuildHistileCallBack));
        CustomSystem.RegistCustomCallback(0x2d4, new CustomSystem.OnCustom(this.OnGetScreenNum));
    }

    /// <summary>
    /// Builds fresh delegates over the same instance methods as Init, one for each id registered
    /// there.
    /// </summary>
    public void Uninit()
    {
        CustomSystem.UnRegistCustomCallback(1, new CustomSystem.OnCustom(this.OnSystemInfo));
        CustomSystem.UnRegistCustomCallback(0x2bd, new CustomSystem.OnCustom(this.OnPlayerAction));
        CustomSystem.UnRegistCustomCallback(0x2c1, new CustomSystem.OnCustom(this.OnPlayerSwitchLocation));
        CustomSystem.UnRegistCustomCallback(0x2be, new CustomSystem.OnCustom(this.OnSkillSuccess));
        CustomSystem.UnRegistCustomCallback(0x12d, new CustomSystem.OnCustom(this.OnEffectCreate));
        CustomSystem.UnRegistCustomCallback(80, new CustomSystem.OnCustom(this.OnPaymentFinishCallback));
        CustomSystem.UnRegistCustomCallback(0x2c0, new CustomSystem.OnCustom(this.OnMutiSkillCallback));
        CustomSystem.UnRegistCustomCallback(0x1cd, new CustomSystem.OnCustom(this.OnStopSocialAtion));
        CustomSystem.UnRegistCustomCallback(0x2c2, new CustomSystem.OnCustom(this.OnCancelSkill));
        CustomSystem.UnRegistCustomCallback(0x2c3, new CustomSystem.OnCustom(this.OnSyncIK));
        CustomSystem.UnRegistCustomCallback(0xe1, new CustomSystem.OnCustom(this.OnChangeResource));
        CustomSystem.UnRegistCustomCallback(20, new CustomSystem.OnCustom(this.OnPlayerPlayAction));
        CustomSystem.UnRegistCustomCallback(0x22, new CustomSystem.OnCustom(this.OnGuildHistileCallBack));
        CustomSystem.UnRegistCustomCallback(0x2d4, new CustomSystem.OnCustom(this.OnGetScreenNum));
    }

    private void OnEffectCreate(VarList args)
    {
        UnitObjectManager.Instance.OnEffectCreate(args);
    }

    public void OnPaymentFinishCallback(VarList args)
    {
        // Index 2 holds a result code; only 0 proceeds, and any other value is ignored without
        // logging.
        int num = args.GetInt(2);
        if (num == 0)
        {
            string str = args.GetString(3);
            string packageID = args.GetString(4);
            int revenue = args.GetInt(5);
            // With an empty transaction id neither PluginsManager nor the tracking event is
            // notified; only an error is logged.
            if (string.IsNullOrEmpty(str))
            {
                LogManager.Instance.LogError("transactionId empty");
            }
            else
            {
                PluginsManager.Instance.OnPayFinish(str);
                ClientEventManager.Instance.DispatchEvent("AppTrack_Charge", packageID, revenue);
            }
        }
    }

    private void OnPlayerAction(VarList args)
    {
        UnitObjectManager.Instance.OnUnitObjectAction(args);
    }

    private void OnSkillSuccess(VarList args)
    {
        UnitObjectManager.Instance.OnUnitSkillSuccess(args);
    }

    private void OnUnitObjectSituDead(VarList args)
    {
        UnitObjectManager.Instance.OnUnitObjectSituDead(args);
    }

    private void OnPlayerSwitchLocation(VarList args)
    {
        CameraManager.Instance.mSmooth = true;
        RoleControlManager.Instance.SetUnControl(30);
    }

    private void OnUnitSituDead(VarList args)
    {
        UnitObjectManager.Instance.OnUnitObjectSituDead(args);
    }

    private void OnMutiSkillCallback(VarList args)
    {
        // The two skill ids and the object go into the ArrayList in that order, so listeners read
        // them by position at 0, 1 and 2.
        long skillId = args.GetInt64(2);
        long formatSkillId = args.GetInt64(3);
        ObjID pos = args.GetObject(4);
        ArrayList paramsList = new ArrayList();
        paramsList.Add(skillId);
        paramsList.Add(formatSkillId);
        paramsList.Add(pos);
        ClientEventManager.Instance.DispatchEvent("Role_Muti_Skill", paramsList);
    }

    private void OnStopSocialAtion(VarList args)
    {
        UnitObjectManager.Instance.OnStopSocialAction(args);
    }

    private void OnCancelSkill(VarList args)
    {
        UnitObjectManager.Instance.OnCancelSkill(args);
    }

    private void OnSyncIK(VarList args)
    {
        UnitObjectManager.Instance.OnSyncIK(args);
    }

    private void OnChangeResource(VarList args)
    {
        UnitObjectManager.Instance.OnChangeResource(args);
    }

    private void OnPlayerPlayAction(VarList args)
    {
        UnitObjectManager.Instance.OnPlayerPlayAction(args);
    }

    private void OnGuildHistileCallBack(VarList args)
    {
        int num = args.GetInt(2);
        // Only sub-type 0x4b carries hostile data, as a JSON string at index 3; other sub-types
        // are dropped.
        if (num == 0x4b)
        {
            string jsonStr = args.GetString(3);
            GuildHostileDataManager.UpdateHostileData(jsonStr);
        }
    }

    private void OnGetScreenNum(VarList args)
    {
        int num = args.GetInt(2);
        // Caps the server's count at the configured maximum; with a maximum of 20, a value of 15
        // is stored as is, while 30 stores 20.
        if (num <= PlayerPrefsManager.Instance.GetSettingConf().ScreenPlayer)
        {
            PlayerPrefsManager.Instance.ScreenPlayer = num;
        }
        else
        {
            // On the capped path the configured maximum is passed to GameSender.Custom before it
            // is stored locally.
            VarList list = new VarList();
            list.AddInt(0x169);
            list.AddInt(0);
            list.AddInt(1);
            list.AddInt(PlayerPrefsManager.Instance.GetSettingConf().ScreenPlayer);
            NetManager.Instance.GameSender.Custom(ref list);
            PlayerPrefsManager.Instance.ScreenPlayer = PlayerPrefsManager.Instance.GetSettingConf().ScreenPlayer;
        }
    }

    private void OnSystemInfo(VarList args)
    {
        int num = args.GetInt(2);
        // Only sub-type 2 with this key is counted, and the event is dispatched on every match
        // whatever the count.
        if (num == 2)
        {
            string str = args.GetString(3);
            if (str.Equals("sys_skill_0009"))
            {
                this.mIndex++;
                // The error is logged on the fifth match within a window and on each match after
                // it; six matches before a reset give two logs.
                if (this.mIndex >= 5)
                {
                    LogManager.Instance.LogError("弹了5次忍术正在冷却中");
                }
                ClientEventManager.Instance.DispatchEvent("VertufySkillCD", null);
            }
        }
    }

    private void Update()
    {
        // Resets the counter once more than one second has built up; with 0.4-second frames it
        // resets on the third frame (1.2 > 1), and counting starts again from zero.
        this.mLastTime += Time.deltaTime;
        if (this.mLastTime > 1f)
        {
            this.mIndex = 0;
            this.mLastTime = 0f;
        }
    }
}
