/*
 * Manages the client's network connection as a MonoBehaviour singleton. A connect starts in
 * ConnectTo, which asks a text server for the game address; the reply callbacks only set
 * miRecieveMemberType, and a 0.5 s repeating timer polls that value in CheckConnectToMember before
 * opening the game socket through ConnecToMember or ConnectFightServer. InitNetWork builds
 * ClientNet and takes its socket, receiver and sender, and RegisterCallback then wires socket
 * events and custom messages to handlers here. An outside caller drives OnUpdate, which pumps the
 * network, sends heartbeats and handles deferred kick-outs. Lost connections go to ReConnect, a
 * timer that retries a bounded number of times.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using LitJson;
using BrilaNo;
using BrilaNo.Interface;
using SysUtils;
using UnityEngine;
using UnityEngine.Networking;
using XLua;

/// <summary>
/// The XLua attributes let Lua hot-patch this class and call into it.
/// </summary>
[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class NetManager : MonoBehaviour
{
    /// <summary>
    /// OnUpdate calls mClientNet.Excutue only when iTick is a multiple of this, so on every second
    /// call (ticks 2, 4, 6 and so on).
    /// </summary>
    private const int mfIntervalTime = 2;

    /// <summary>
    /// This field and the next three are hidden from the debugger view and exposed through
    /// GameClient, GameSock, GameRecv and GameSender, which InitNetWork fills from mClientNet.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IGameClient cfs;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IGameSock cft;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IGameReceiver cfu;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IGameSender cfv;

    /// <summary>
    /// Holds the result of mClientNet.Init. It gates OnUpdate and UnInitNetWork, and it makes
    /// InitNetWork shut down an earlier instance first.
    /// </summary>
    private bool mbNetInit;
    /// <summary>
    /// This class only clears this flag, together with mbRecvMsgVersion, in UserLoginClear before
    /// each connect.
    /// </summary>
    public bool mbConnected;
    /// <summary>
    /// Counts the attempts in the current ReConnect cycle. It is reset to 0 when a cycle starts or
    /// gives up.
    /// </summary>
    private int mReconnectCount;
    public bool mbRecvMsgVersion;
    /// <summary>
    /// SelfBreakNet sets this and on_connected clears it. on_close starts a reconnect only while it
    /// is false, so a deliberate disconnect does not start one.
    /// </summary>
    public bool mIsBreakNet;
    /// <summary>
    /// on_server_ready reports a login event only while this is true and then clears it. This class
    /// never sets it to true.
    /// </summary>
    public bool mFirstReady;
    /// <summary>
    /// Chooses the target of OnReconnectTimer and the retry in on_connect_fail. When true, they use
    /// the address stored in PlayerPrefsManager.FightServer instead of the main Server.
    /// </summary>
    public bool mbFightServer;
    /// <summary>
    /// Tells CheckConnectToMember whether the text server's address belongs to the fight server or
    /// the main server. on_server_fight_Message and OnServerFightReconnect set it.
    /// </summary>
    private bool mConnectFightServer;

    public ClientNet mClientNet = new ClientNet();
    /// <summary>
    /// Heartbeat interval in seconds, which also acts as a state. Below 0 disables heartbeats. At
    /// 0, the next SendGameHeartBeat restarts timing and loads GlobalData.HeartBeat.
    /// </summary>
    private int m_BeatDuration;
    /// <summary>
    /// Time of the last heartbeat sent, and time of the last reply (set by on_heart_beat), both
    /// read from Time.realtimeSinceStartup.
    /// </summary>
    private float m_BeatStartTime;
    private float m_BeatReplyTime;

    /// <summary>
    /// Passed to the subsystem RegistCallback calls. ReConnect and ConnectFightServer set it to
    /// false, and ConnectFightServer restores it to true when it finishes.
    /// </summary>
    private bool bClear = true;
    private bool bReconnectFaild;
    private static NetManager _Instance = null;

    /// <summary>
    /// Set by on_error_code. OnUpdate acts on it only after loading has finished, so the kick-out
    /// waits until any level load completes.
    /// </summary>
    private bool mKickOut;
    /// <summary>
    /// Result of the text-socket exchange, polled by CheckConnectToMember: 0 pending, 1 address
    /// received, 2 version_error, -1 connect or send failure or empty reply, -2 empty address in
    /// the reply.
    /// </summary>
    private int miRecieveMemberType = 0;
    /// <summary>
    /// Address returned by the text server. It is used when the poll sees state 1.
    /// </summary>
    private string mTextIp = string.Empty;
    private int mTextPort;
    public static string mstrRoleName = string.Empty;
    private int iTick;
    /// <summary>
    /// Set by CreateGuideRole. The next on_login_succeed then chooses the temporary role instead of
    /// deleting it, and clears this flag.
    /// </summary>
    public bool mIsTempCreate = false;

    private enum E_CROSS_HELP_S2C_MSG
    {
        CROSS_HELP_S2C_NONE = -1,
        CROSS_HELP_S2C_TRANSFER_TO_CROSS_SERVER = 0,
        CROSS_HELP_S2C_TRANSFER_TO_NORMAL_SERVER = 1,
        CROSS_HELP_S2C_MAX = 2,
    }


    /// <summary>
    /// Values for loginType. tempRole has no case of its own in on_login_succeed's switch, so it
    /// falls to default.
    /// </summary>
    [Hotfix]
    [LuaCallCSharp(GenFlag.No)]
    public class LoginSucceedType
    {
        public const int loginNormal = 0;
        public const int loginChange = 1;
        public const int loginLogin = 2;
        public const int loginCreate = 3;
        public const int loginDelete = 4;
        public const int reConnect = 5;
        public const int tempRole = 6;
        public const int LoginFromGuide = 7;
    }
    /// <summary>
    /// Static and public, so it is set from outside before a login completes. on_login_succeed
    /// switches on it and then resets it to loginNormal.
    /// </summary>
    public static int loginType = LoginSucceedType.loginNormal;

    public static NetManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    /// <summary>
    /// Each Awake overwrites the static reference, so the last NetManager to awaken is the one
    /// Instance returns. Instance stays null until one has awakened.
    /// </summary>
    private void Awake()
    {
        _Instance = this;
    }

    public IGameClient GameClient
    {
        get
        {
            return cfs;
        }

        set
        {
            cfs = value;
        }
    }

    public IGameSock GameSock
    {
        get
        {
            return cft;
        }

        set
        {
            cft = value;
        }
    }

    public IGameReceiver GameRecv
    {
        get
        {
            return cfu;
        }

        set
        {
            cfu = value;
        }
    }

    public IGameSender GameSender
    {
        get
        {
            return cfv;
        }

        set
        {
            cfv = value;
        }
    }

    public bool BClear
    {
        get
        {
            return bClear;
        }

        set
        {
            bClear = value;
        }
    }

    public int BeatDuration
    {
        get
        {
            return m_BeatDuration;
        }

        set
        {
            m_BeatDuration = value;
        }
    }

    public bool ReconnectFaild
    {
        get
        {
            return bReconnectFaild;
        }

        set
        {
            bReconnectFaild = value;
        }
    }

    /// <summary>
    /// First step of a two-step connect. Returns whether the TextSock connect call succeeded, while
    /// the address reply arrives later and is picked up by the CheckServerListen timer. That timer
    /// repeats without limit (-1) until CheckConnectToMember removes it. An empty IP only resets
    /// the poll state to 0 and returns false.
    /// </summary>
    public bool ConnectTo(string strServerIP, int iPort)
    {
        if (!string.IsNullOrEmpty(strServerIP))
        {
            PlayerPrefsManager.ServerInfo server_info = PlayerPrefsManager.Instance.Server;
            server_info.server_ip = strServerIP;
            server_info.server_port = iPort;
            TimerManager.Instance.AddRepeatTimer("CheckServerListen", 0.5f, -1, CheckConnectToMember, null);

            TextSock textSock = new TextSock(OnTextSockConnected, OnTextSockConnectFailed, OnTextSockRecieveData);
            if (null != textSock)
            {
                return textSock.Connect(server_info.server_ip, server_info.server_port);
            }
        }
        else
        {
            miRecieveMemberType = 0;
        }
        return false;
    }

    /// <summary>
    /// args[0] selects the reply type. "svrlist" carries the IP at index 1 and the port at index 2,
    /// and the socket is closed at once. A non-empty IP with port 7000 stores both and sets state
    /// 1, while an empty IP sets -2. "version_error" sets 2, and any other first value leaves the
    /// state unchanged, so polling continues.
    /// </summary>
    void OnTextSockRecieveData(TextSock textSock, ref VarList args)
    {
        int count = args.GetCount();
        if (count <= 0)
        {
            miRecieveMemberType = -1;
            LogManager.Instance.LogError("OnTextSockRecieveData param null");
            return;
        }

        string strsvrlist = args.GetString(0);
        if (strsvrlist.Equals("svrlist"))
        {
            string strip = args.GetString(1);
            int iport = args.GetInt(2);
            LogManager.Instance.LogWarning(strip, "|", iport);
            textSock.Disconnect();
            if (string.IsNullOrEmpty(strip))
            {
                miRecieveMemberType = -2;
            }
            else
            {
                mTextIp = strip;
                mTextPort = iport;
                miRecieveMemberType = 1;
            }
        }
        else if (strsvrlist.Equals("version_error"))
        {
            miRecieveMemberType = 2;
        }
    }

    /// <summary>
    /// Sends the request as soon as the text socket is up. A failed send sets -1, and the poll then
    /// dispatches TextServer_Connect_Failed.
    /// </summary>
    void OnTextSockConnected(TextSock textSock)
    {
        if (!textSock.Send("svrlist"))
        {
            LogManager.Instance.LogError("textSock Send failed");
            miRecieveMemberType = -1;
        }
    }

    void OnTextSockConnectFailed(TextSock textSock)
    {
        textSock.Disconnect();
        miRecieveMemberType = -1;
    }

    /// <summary>
    /// Turns the state left by the text-socket callbacks into an action. Each handled non-zero
    /// state resets the value to 0 and removes the CheckServerListen timer, so each ConnectTo
    /// produces one outcome. State 0 keeps waiting.
    /// </summary>
    void CheckConnectToMember(params object[] args)
    {
        switch (miRecieveMemberType)
        {
            case 0:
                break;
            case 1:
                {
                    miRecieveMemberType = 0;
                    TimerManager.Instance.RemoveTimer("CheckServerListen", false);

                    // The fight-server branch stores the result of ConnectFightServer in
                    // mbFightServer, so later reconnects go to the same kind of server.
                    if (mConnectFightServer)
                    {
                        var server = PlayerPrefsManager.Instance.FightServer;
                        if (!mTextIp.Equals("0.0.0.0"))
                        {
                            server.server_ip = mTextIp;
                        }
                        server.server_port = mTextPort;

                        PlayerPrefsManager.Instance.FightServer = server;
                        mbFightServer = ConnectFightServer(server.server_ip, server.server_port, GlobalData.FightLoginStr, GlobalData.FightServerId);

                    }
                    else
                    {
                        PlayerPrefsManager.ServerInfo server_info = PlayerPrefsManager.Instance.Server;
                        if (!mTextIp.Equals("0.0.0.0"))
                        {
                            server_info.server_ip = mTextIp;
                        }
                        server_info.server_port = mTextPort;
                        PlayerPrefsManager.Instance.Server = server_info;
                        ConnecToMember(server_info.server_ip, server_info.server_port, GlobalData.UserAccount, GlobalData.LoginStr);
                    }
                    break;
                }
            // A version error only ends polling and closes the wait panel. No event is dispatched.
            case 2:
                {
                    miRecieveMemberType = 0;
                    TimerManager.Instance.RemoveTimer("CheckServerListen", false);
                    GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
                    break;
                }
            // States -1 and -2 both close the wait panel and dispatch TextServer_Connect_Failed.
            case -1:
                {
                    miRecieveMemberType = 0;

                    TimerManager.Instance.RemoveTimer("CheckServerListen", false);
                    GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
                    ClientEventManager.Instance.DispatchEvent("TextServer_Connect_Failed");
                    break;
                }
            case -2:
                {
                    miRecieveMemberType = 0;

                    TimerManager.Instance.RemoveTimer("CheckServerListen", false);
                    GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
                    ClientEventManager.Instance.DispatchEvent("TextServer_Connect_Failed");
                    break;
                }
        }
    }

    /// <summary>
    /// Restarts the text-server handshake with the main server address currently stored in
    /// PlayerPrefsManager.
    /// </summary>
    public void ReConnectTextServer()
    {
        PlayerPrefsManager.ServerInfo server_info = PlayerPrefsManager.Instance.Server;
        ConnectTo(server_info.server_ip, server_info.server_port);
    }

    /// <summary>
    /// Rebuilds the network stack, shutting down any earlier init first. Exceptions are only
    /// logged, so the config load and RegisterCallback below still run. GameCommand receives the
    /// sender so that commands like the heartbeat can go out through it.
    /// </summary>
    public void InitNetWork()
    {
        if (mbNetInit)
        {
            mClientNet.ShutDown(true);
            mClientNet.UnInit();
        }
        try
        {
            mbNetInit = mClientNet.Init(GlobalData.DeviceUID);
            GameSock = mClientNet.GetGameSock();
            GameClient = mClientNet.GetGameClient();
            GameRecv = GameSock.GetGameReceiver();
            GameSender = GameSock.GetGameSender();
            GameCommand.SetSender(GameSender);
        }
        catch (Exception exception)
        {
            LogManager.Instance.LogError("InitNetWork : ", exception);
        }

        var serverId = PlayerPrefsManager.Instance.Server.server_id;
        // Requests Conf_<server id>.json under ActivityPath. LoadActivityComplete parses it only
        // on an HTTP 200 response.
        LoadOtherWebConfig(GameTools.StringBuilder(GlobalData.ActivityPath, "/Conf_", serverId, ".json"), LoadActivityComplete);
        RegisterCallback();
    }

    /// <summary>
    /// Detaches GameCommand's sender before shutting down. It then drops mClientNet and clears
    /// mbNetInit, which stops OnUpdate from pumping.
    /// </summary>
    public void UnInitNetWork()
    {
        if (mbNetInit)
        {
            try
            {
                GameCommand.SetSender(null);
                mClientNet.ShutDown(true);
                mClientNet.UnInit();
                mClientNet = null;
                mbNetInit = false;
            }
            catch (Exception exception)
            {
                LogManager.Instance.LogError("UnInitNetWork : ", exception);

            }
        }
    }

    /// <summary>
    /// This is not a Unity message name, so an owner has to call it each frame.
    /// </summary>
    public void OnUpdate()
    {
        if (!mbNetInit || mClientNet == null)
        {
            return;
        }
        iTick++;
        if (iTick % mfIntervalTime == 0)
        {
            mClientNet.Excutue();
        }

        // Heartbeats run only while a role object exists and the scene reports ready.
        if (UnitObjectManager.Instance.mRoleObject != null && GameSceneManager.Instance.SceneReady())
        {
            SendGameHeartBeat();
        }

        // A kick-out flagged by on_error_code is handled once, after loading ends: the socket is
        // dropped and Server_Kick_Out is dispatched.
        if (mKickOut && !LoadingManager.Instance.IsLoading)
        {
            mKickOut = false;
            SelfBreakNet();
            ClientEventManager.Instance.DispatchEvent("Server_Kick_Out");
        }
    }

    //CallBy:NetManager OnUpdate
    private void SendGameHeartBeat()
    {
        if (m_BeatDuration < 0)
        {
            return;
        }
        else if (m_BeatDuration == 0)
        {
            m_BeatStartTime = Time.realtimeSinceStartup;
            // m_BeatDuration is 0 here, so the reply time starts equal to the start time.
            m_BeatReplyTime = Time.realtimeSinceStartup + m_BeatDuration;
            m_BeatDuration = GlobalData.HeartBeat;
        }
        float curTime = Time.realtimeSinceStartup;
        if (curTime - m_BeatStartTime >= m_BeatDuration)
        {
            m_BeatStartTime = curTime;
            GameCommand.SendCustom(4);
        }
        // Resetting m_BeatReplyTime first limits the timeout action to at most once per timeout
        // window.
        if (curTime - m_BeatReplyTime > m_BeatDuration + GlobalData.TimeoutBeat)
        {
            m_BeatReplyTime = curTime;
            if (GameSceneManager.Instance.SceneRes == "10610000")
            {
                SelfBreakNet();
                ClientEventManager.Instance.DispatchEvent("Server_Reconnect_Failed");
            }
            else
            {
                ReConnect();
            }
        }
    }

    /// <summary>
    /// Registered for custom message 11. Any arrival counts as a reply and restarts the timeout
    /// window.
    /// </summary>
    public void on_heart_beat(VarList args)
    {
        m_BeatReplyTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Registered for custom message 457, with args[2] choosing the direction. With 0, it stores
    /// the fight server address, login string and id from args 3 to 6 and starts the text
    /// handshake, and mConnectFightServer makes the poll finish in ConnectFightServer. With 1, it
    /// reconnects straight to the main server through ConnectFightServer. Other ids do nothing.
    /// </summary>
    public void on_server_fight_Message(VarList args)
    {
        var id = args.GetInt(2);
        if (id == 0)
        {
            mConnectFightServer = true;
            string strServerIP = args.GetString(3);
            int iPort = args.GetInt(4);
            string FightLoginStr = args.GetString(5);
            int FightServerId = args.GetInt(6);

            var fightserver = new PlayerPrefsManager.ServerInfo();
            fightserver.server_ip = strServerIP;
            fightserver.server_port = iPort;

            PlayerPrefsManager.Instance.FightServer = fightserver;

            GlobalData.FightLoginStr = FightLoginStr;

            GlobalData.FightServerId = FightServerId.ToString();

            ConnectTo(strServerIP, iPort);
        }
        else if (id == 1)
        {
            mConnectFightServer = false;
            var mainuserserver = PlayerPrefsManager.Instance.Server;
            // ConnectFightServer is reused for the main server here, so the stored FightServer is
            // overwritten with the main address.
            ConnectFightServer(mainuserserver.server_ip, mainuserserver.server_port, GlobalData.LoginStr, string.Empty);

            mbFightServer = false;
        }
    }

    /// <summary>
    /// Reads, from index 1 onward: account, login string, fight login string, IP, port and fight
    /// server id. Index 0 is skipped. It then drops the socket, registers callbacks on a fresh user
    /// socket and restarts the text handshake aimed at the fight server.
    /// </summary>
    public void OnServerFightReconnect(VarList args)
    {
        int idx = 1;

        string UserAccount = args.GetString(idx++);

        string loginStr = args.GetString(idx++);

        var FightLoginStr = args.GetString(idx++);

        string ip = args.GetString(idx++);

        int port = args.GetInt(idx++);

        int FightServerId = args.GetInt(idx++);

        GlobalData.LoginStr = loginStr;
        GlobalData.UserChargeAccount = UserAccount;

        var fightserver = new PlayerPrefsManager.ServerInfo();
        fightserver.server_ip = ip;
        fightserver.server_port = port;

        PlayerPrefsManager.Instance.FightServer = fightserver;

        GlobalData.FightLoginStr = FightLoginStr;

        GlobalData.FightServerId = FightServerId.ToString();

        mConnectFightServer = true;

        SelfBreakNet();
        // The order is disconnect, then a new user socket, then RegisterCallback, the same order
        // used by ConnectGameServer and ConnectFightServer.
        GameSock.InitUserSock();

        RegisterCallback();


        UserLoginClear();
        ConnectTo(ip, port);
    }

    public void SetValidateString(string strValidateString)
    {
    }

    /// <summary>
    /// Wires socket events, subsystems and custom messages to the current GameSock and GameRecv, so
    /// it must run after InitNetWork or InitUserSock has set them. BClear is passed to the mutual,
    /// custom, record, view and table systems.
    /// </summary>
    private void RegisterCallback()
    {
        GameSock.RegisterCallBack(SocketEvent.E_ON_CONNECTED, (CallBack)on_connected);
        GameSock.RegisterCallBack(SocketEvent.E_ON_CONNECT_FAIL, (CallBack)on_connect_fail);
        GameSock.RegisterCallBack(SocketEvent.E_ON_CONNECT_BLOCK, (CallBack)on_connect_block);
        GameSock.RegisterCallBack(SocketEvent.E_ON_CLOSE, (CallBack)on_close);
        GameRecv.RegisterCallBack(SocketEvent.E_ON_QUEUE, (CallBack)on_queue);
        GameRecv.RegisterCallBack(SocketEvent.E_ON_SET_LOGIN_STRING, (CallBack)on_set_login_string);
        GameRecv.RegisterCallBack(SocketEvent.E_ON_ERROR_CODE, (CallBack)on_error_code);
        GameRecv.RegisterCallBack(SocketEvent.E_ON_LOGIN_SUCCEED, (CallBack)on_login_succeed);
        GameRecv.RegisterCallBack(SocketEvent.E_ON_SET_ENCODE, (CallBack)on_set_encode);
        GameRecv.RegisterCallBack(SocketEvent.E_ON_SERVER_MSG_VERSION, (CallBack)on_server_msg_version);
        GameRecv.RegisterCallBack(SocketEvent.E_ON_SERVER_FIGHT_RECONNECT, (CallBack)OnServerFightReconnect);
        UnitObjectManager.Instance.RegisterCallback(GameRecv);
        GameSceneManager.Instance.RegisterCallback(GameRecv);
        MutualSystem.RegistCallback(GameRecv, BClear);
        CustomSystem.RegistCallback(GameRecv, BClear);
        RecordSystem.RegistCallback(GameRecv, BClear);
        ViewSystem.RegistCallback(GameRecv, BClear);
        TableSystem.RegistCallback(BClear);

        ServerCustomMsgManager.Instance.Init();

        WeatherManager.Instance.Init();
        TimeSyncManager.Instance.Init();

        // Lua custom messages are removed before they are added again, so each call re-adds them
        // from scratch.
        LuaManager.Instance.UnRegistLuaCustomMsg();
        LuaManager.Instance.RegistLuaCustomMsg();

        GameRecv.RegisterCallBack(SocketEvent.E_ON_MSG_TRACERT, (CallBack)on_msg_tracert);
        GameRecv.RegisterCallBack(SocketEvent.E_ON_TERMINATE, (CallBack)on_terminate);
        // Custom message ids 11, 457 and 212 go to the heartbeat reply, fight-server switch and
        // server-ready handlers.
        CustomSystem.RegistCustomCallback(11, (CustomSystem.OnCustom)on_heart_beat);
        CustomSystem.RegistCustomCallback(457, (CustomSystem.OnCustom)on_server_fight_Message);
        CustomSystem.RegistCustomCallback(212, (CustomSystem.OnCustom)on_server_ready);

    }

    /// <summary>
    /// Mirrors RegisterCallback by removing the same handlers. It also resets DataProviderManager.
    /// </summary>
    public void UnregisterCallback()
    {
        GameSock.RemoveCallBack(SocketEvent.E_ON_CONNECTED);
        GameSock.RemoveCallBack(SocketEvent.E_ON_CONNECT_FAIL);
        GameSock.RemoveCallBack(SocketEvent.E_ON_CONNECT_BLOCK);
        GameSock.RemoveCallBack(SocketEvent.E_ON_CLOSE);
        GameRecv.RemoveCallBack(SocketEvent.E_ON_QUEUE);
        GameRecv.RemoveCallBack(SocketEvent.E_ON_SET_LOGIN_STRING);
        GameRecv.RemoveCallBack(SocketEvent.E_ON_ERROR_CODE);
        GameRecv.RemoveCallBack(SocketEvent.E_ON_LOGIN_SUCCEED);
        GameRecv.RemoveCallBack(SocketEvent.E_ON_SET_ENCODE);
        GameRecv.RemoveCallBack(SocketEvent.E_ON_SERVER_MSG_VERSION);
        GameRecv.RemoveCallBack(SocketEvent.E_ON_SERVER_FIGHT_RECONNECT);
        UnitObjectManager.Instance.UnregisterCallback(GameRecv);
        GameSceneManager.Instance.UnregisterCallback(GameRecv);
        MutualSystem.UnregistCallback(GameRecv);
        CustomSystem.UnregistCallback(GameRecv);
        RecordSystem.UnregistCallback(GameRecv);
        ViewSystem.UnregistCallback(GameRecv);
        TableSystem.UnregistCallback();

        ServerCustomMsgManager.Instance.Uninit();

        LuaManager.Instance.UnRegistLuaCustomMsg();
        DataProviderManager.Instance.Reset();
        GameRecv.RemoveCallBack(SocketEvent.E_ON_MSG_TRACERT);
        GameRecv.RemoveCallBack(SocketEvent.E_ON_TERMINATE);
        CustomSystem.UnRegistCustomCallback(11, (CustomSystem.OnCustom)on_heart_beat);
        CustomSystem.UnRegistCustomCallback(457, (CustomSystem.OnCustom)on_server_fight_Message);
        CustomSystem.UnRegistCustomCallback(212, (CustomSystem.OnCustom)on_server_ready);

    }

    public static void on_msg_tracert(VarList args)
    {
    }

    public static void on_terminate(SysUtils.VarList args)
    {
    }

    /// <summary>
    /// Clears mIsBreakNet, so a later close counts as a drop and triggers ReConnect.
    /// </summary>
    private void on_connected(VarList args)
    {
        mIsBreakNet = false;
        ClientEventManager.Instance.DispatchEvent("Connect_Succeed_Msg");
    }

    /// <summary>
    /// BeatDuration is 0 before heartbeats first start, and ReConnect sets it to -1, so the tip
    /// appears only for failures outside a reconnect cycle. The three checks are independent, and
    /// more than one can run.
    /// </summary>
    private void on_connect_fail(VarList args)
    {
        if (0 == m_BeatDuration)
        {
            ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemByLua("sys_network_001"));
            GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
        }

        if (mbFightServer)
        {
            ReConnect();
        }

        if (GameSceneManager.Instance.SceneRes == "10610000")
        {
            SelfBreakNet();
            ClientEventManager.Instance.DispatchEvent("Server_Reconnect_Failed");
        }
    }

    private void on_connect_block(VarList args)
    {
        ReConnect();
    }

    /// <summary>
    /// Only unplanned closes reconnect. SelfBreakNet sets mIsBreakNet before it disconnects.
    /// </summary>
    private void on_close(VarList args)
    {
        if (!mIsBreakNet)
        {
            ReConnect();
        }
    }

    /// <summary>
    /// args[1] is the queue count. A count of 0 or less closes QueuePanel. Otherwise the panel
    /// opens if it is not already open, and OnLoginQueue carries the count.
    /// </summary>
    private void on_queue(VarList args)
    {
        int roleCount = args.GetInt(1);
        if (roleCount <= 0)
        {
            GUIManager.Instance.DestroyView("QueuePanel");
        }
        else
        {
            if (!GUIManager.Instance.HasView("QueuePanel"))
                GUIManager.Instance.CreateView("QueuePanel", true);
            ClientEventManager.Instance.DispatchEvent("OnLoginQueue", roleCount);
        }
    }

    private void on_set_login_string(VarList args)
    {
        GlobalData.LoginStr = args.GetString(0);
        GlobalData.UserChargeAccount = args.GetString(1);
    }

    /// <summary>
    /// A kick-out is deferred to OnUpdate. Invalid login string and role index errors return
    /// without any UI. Every other code, including logon failure after its Login_Over_Time event,
    /// closes the wait panel and shows the text looked up by the enum's name.
    /// </summary>
    private void on_error_code(VarList args)
    {
        ErrCode errorCode = (ErrCode)args.GetInt(0);
        if (errorCode == ErrCode.MGS_ERR_KICK_OUT)
        {
            mKickOut = true;
            return;
        }
        else if (errorCode == ErrCode.MGS_ERR_LOGIN_STRING_INVALID)
        {
            return;
        }
        else if (errorCode == ErrCode.MGS_ERR_ROLE_INDEX)
        {
            return;
        }
        else if (errorCode == ErrCode.MGS_ERR_LOGON_FAILED)
        {
            ClientEventManager.Instance.DispatchEvent("Login_Over_Time");
        }
        GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
        string strErrorTip = TextData.GetSystemText(errorCode.ToString());
        ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", strErrorTip);
    }

    /// <summary>
    /// First it scans for a temporary role. The first one found is chosen if mIsTempCreate is set
    /// and deleted otherwise, and the method returns there even when the name is empty. A first
    /// login with no roles and no guide fight creates a guide role instead. Otherwise it arms
    /// heartbeats and acts on loginType.
    /// </summary>
    public void on_login_succeed(VarList args)
    {
        ViewPortManager.Instance.ClearData();
        int roleCount = GameRecv.GetRoleCount();
        for (int i = 0; i < roleCount; i++)
        {
            int index = GameRecv.GetRoleIndex(i);
            // CheckIsTemp is given the role index from GetRoleIndex, not the loop counter.
            if (CheckIsTemp(index))
            {
                string RoleName = GameRecv.GetRoleName(index);
                if (RoleName != string.Empty)
                {
                    if (mIsTempCreate)
                    {
                        GUIManager.Instance.DestroyView("LoginPanel");
                        GUIManager.Instance.DestroyView("ServerListPanel");

                        GUIManager.Instance.CreateView("LoadingPanel", true);
                        GameSender.ChooseRole(RoleName);
                    }
                    else
                    {
                        GameSender.DeleteRole(RoleName);
                    }

                    mIsTempCreate = false;
                }
                return;
            }
        }

        if (!PlayerPrefsManager.Instance.GuideFight && roleCount < 1)
        {
            CreateGuideRole(0);
            loginType = LoginSucceedType.tempRole;
            return;
        }
        else if (!PlayerPrefsManager.Instance.GuideFight)
        {
            PlayerPrefsManager.Instance.GuideFight = true;
        }

        if (GlobalData.isAndroid || GlobalData.isiPhone)
        {
            Tp2Sdk.Tp2UserLogin(GlobalData.TP2AccountType, GameTools.IntParse(GlobalData.mDistrictId), GlobalData.DeviceUID, GlobalData.UserAccount);
        }

        BuglyManager.Instance.SetUserId(GlobalData.UserAccount);
        GameSceneManager.Instance.SceneId = 0;

        // Arms heartbeats. The next SendGameHeartBeat turns 0 into GlobalData.HeartBeat.
        BeatDuration = 0;
        switch (loginType)
        {
            case LoginSucceedType.loginNormal:
                GUIManager.Instance.DestroyView("LoginPanel");
                GUIManager.Instance.DestroyView("ServerListPanel");
                LoginLoaded.CreateLoginRolePanel();
                break;
            case LoginSucceedType.loginChange:
                CollectLogout();
                GUIManager.Instance.DestroyAllOpenView();
                UnitObjectManager.Instance.ClearAllUnit();
                LoginSceneManager.openRoleLogin = true;
                LoadingManager.Instance.LoadLevel("10630006");
                break;
            // Unlike loginChange, this case also drops the socket and sets openRoleLogin to false
            // before loading the same level.
            case LoginSucceedType.loginLogin:
                CollectLogout();
                GUIManager.Instance.DestroyAllOpenView();
                SelfBreakNet();
                UnitObjectManager.Instance.ClearAllUnit();
                LoginSceneManager.openRoleLogin = false;
                LoadingManager.Instance.LoadLevel("10630006");
                break;
            case LoginSucceedType.loginCreate:
                IView.SetUIData("LoadingPanel", true);
                ClientEventManager.Instance.DispatchEvent("CreatePanelUpdata");
                break;
            case LoginSucceedType.loginDelete:
                ClientEventManager.Instance.DispatchEvent("ChoosePanelUpdata");
                break;
            case LoginSucceedType.reConnect:
                break;
            case LoginSucceedType.LoginFromGuide:
                LoginSceneManager.openRoleLogin = true;
                IView.SetUIData("LoginRolePanel", true);
                UnitObjectManager.Instance.ClearAllUnit();
                LoadingManager.Instance.LoadLevel("10630006");
                if (GUIManager.Instance.HasView("FadePanel"))
                {
                    GUIManager.Instance.DestroyView("FadePanel");
                }
                if (GUIManager.Instance.HasView("TalkBubblePanel"))
                {
                    GUIManager.Instance.DestroyView("TalkBubblePanel");
                }
                break;
            default:
                break;
        }
        // Every path that reaches here resets loginType and clears the quest flow NPC state. The
        // early returns above skip this reset.
        loginType = LoginSucceedType.loginNormal;
        QuestFlowNpcManager.mRecovered = false;
        QuestFlowNpcManager.mQuestFlowNpcList.Clear();
        QuestFlowNpcManager.mQuestFlowOtherSceneDic.Clear();
        QuestManager.mAlreadyGuideToDoTask = false;
    }

    private void LoadOtherWebConfig(string path, LoadWebConfigComplete cb)
    {
        StartCoroutine(WebOtherStreamLoader(path, cb));
    }

    /// <summary>
    /// Appends a p timestamp parameter, from GetTimestamp(1) in debug and GetTimestamp(300)
    /// otherwise, and allows 3 seconds. Network, HTTP and non-200 results are only logged and the
    /// callback is not called. The request is disposed on every path.
    /// </summary>
    IEnumerator WebOtherStreamLoader(string path, LoadWebConfigComplete cb)
    {
        var www = UnityWebRequest.Get(GameTools.StringBuilder(path, "?p=", GlobalData.mDebug ? GameTools.GetTimestamp(1) : GameTools.GetTimestamp(300)));
        www.timeout = 3;
        yield return www.SendWebRequest();
        if (www.isNetworkError || www.isHttpError)
        {
            LogManager.Instance.LogError("WebOtherStreamLoader error1:", path);
        }
        else
        {
            if (www.responseCode == 200)
            {
                cb(www.downloadHandler.text);
            }
            else
            {
                LogManager.Instance.LogError("WebOtherStreamLoader error2:", path);
            }
        }
        www.Dispose();
    }

    /// <summary>
    /// Reads ActivityAnnouncement.ActivityNumber. Each entry needs imagepath and key, while
    /// beginTime and endTime are optional and stay at default when missing. Ids count from 1 in
    /// array order, and the new list replaces GlobalData.GetActivityList. Empty input changes
    /// nothing.
    /// </summary>
    void LoadActivityComplete(string json)
    {
        if (string.IsNullOrEmpty(json))
        {
            return;
        }
        var jsonData = JsonMapper.ToObject(json);
        if (jsonData["ActivityAnnouncement"] != null)
        {
            List<ActivtyPanelItem> activityList = new List<ActivtyPanelItem>();
            var jsonDatas = jsonData["ActivityAnnouncement"]["ActivityNumber"];
            for (var i = 0; i < jsonDatas.Count; i++)
            {
                var activtyPanelItem = new ActivtyPanelItem();
                activtyPanelItem.Id = i + 1;
                activtyPanelItem.imapath = GameTools.StringBuilder(GlobalData.ActivityPath, "/", jsonDatas[i]["imagepath"].ToString());
                activtyPanelItem.key = jsonDatas[i]["key"].ToString();
                if (jsonDatas[i].Keys.Contains("beginTime"))
                {
                    activtyPanelItem.beginTime = GameTools.LongParse(jsonDatas[i]["beginTime"].ToString());
                }
                if (jsonDatas[i].Keys.Contains("endTime"))
                {
                    activtyPanelItem.endTime = GameTools.LongParse(jsonDatas[i]["endTime"].ToString());
                }
                activityList.Add(activtyPanelItem);
            }
            GlobalData.GetActivityList = activityList;
        }
    }

    /// <summary>
    /// Sends a temporary role request with the given index, an empty name and the fixed values 0,
    /// 1, 1 and 99. It then sets mIsTempCreate so the next on_login_succeed chooses that role.
    /// </summary>
    public void CreateGuideRole(int index)
    {
        var args = VarList.GetVarList();

        args.AddInt(index);
        args.AddString(string.Empty);
        args.AddInt(0);
        args.AddInt(1);
        args.AddInt(1);
        args.AddInt(99);
        GameSender.CreateTempRole(ref args);

        mIsTempCreate = true;
    }

    /// <summary>
    /// Hides the login panel. If LoginRolePanel does not exist, it creates that panel. If the panel
    /// is shown, it asks it to refresh.
    /// </summary>
    public void change_2_create_role()
    {
        GUIManager.Instance.HideView("LoginPanel");
        IView CreateRoleUI = GUIManager.Instance.GetView("LoginRolePanel");
        if (CreateRoleUI == null)
        {
            LoginLoaded.CreateLoginRolePanel();
            return;
        }
        if (CreateRoleUI.InShow)
        {
            ClientEventManager.Instance.DispatchEvent("ChoosePanelUpdata");
        }
    }

    private void on_set_encode(VarList args)
    {
        GameSender.ClientRetEncode();
    }

    private void on_server_msg_version(VarList args)
    {
    }

    /// <summary>
    /// Registered for custom message 212. It reports one login event per arming of mFirstReady,
    /// sending sex, job and level as strings, a fixed "0", and the current server time as a string.
    /// </summary>
    public void on_server_ready(VarList args)
    {
        if (!mFirstReady) return;
        mFirstReady = false;

        IGameSceneObj player = UnitObjectManager.Instance.mRoleObject.DataObject;
        if (player == null)
        {
            return;
        }

        string account = PlayerPrefsManager.Instance.Account;
        int sex = player.QueryPropInt("Sex");
        string sexStr = sex.ToString();
        int job = player.QueryPropInt("Job");
        string jobStr = job.ToString();
        int level = player.QueryPropInt("Level");
        string levelStr = level.ToString();
        PluginsManager.Instance.CollectLoginEvent(account, sexStr, "0", jobStr, levelStr, TimeSyncManager.Instance.ConvertSecsToString(TimeSyncManager.Instance.ServerNowSecond()));
    }

    /// <summary>
    /// Builds the same event fields as on_server_ready and reports a logout. It does nothing
    /// without a role object or its data object.
    /// </summary>
    public void CollectLogout()
    {
        if (UnitObjectManager.Instance.mRoleObject == null) return;
        IGameSceneObj player = UnitObjectManager.Instance.mRoleObject.DataObject;
        if (player != null)
        {
            string account = PlayerPrefsManager.Instance.Account;
            int sex = player.QueryPropInt("Sex");
            string sexStr = sex.ToString();
            int job = player.QueryPropInt("Job");
            string jobStr = job.ToString();
            int level = player.QueryPropInt("Level");
            string levelStr = level.ToString();
            PluginsManager.Instance.CollectLogoutEvent(account, sexStr, "0", jobStr, levelStr, TimeSyncManager.Instance.ConvertSecsToString(TimeSyncManager.Instance.ServerNowSecond()));
        }
    }

    /// <summary>
    /// Stops heartbeats and clears BClear. It starts a retry timer only if none is running, so
    /// repeated triggers such as close, block and heartbeat timeout share one cycle. The first
    /// attempt runs immediately, then once per ReConnectInterval.
    /// </summary>
    public void ReConnect()
    {
        BClear = false;
        BeatDuration = -1;

        if (TimerManager.Instance.HasTimer("OnReconnectTimer")) return;
        mReconnectCount = 0;
        TimerManager.Instance.AddRepeatTimer("OnReconnectTimer", GlobalData.ReConnectInterval, -1, OnReconnectTimer, null);
        OnReconnectTimer(null);
    }

    /// <summary>
    /// With ReConnectCount 3, calls 1 to 3 each try to connect. The 4th call removes the timer,
    /// drops the socket and dispatches Server_Reconnect_Failed. Because mbFightServer takes the
    /// result of ConnectFightServer, one failed fight attempt sends the following attempts to the
    /// main server.
    /// </summary>
    private void OnReconnectTimer(params object[] args)
    {
        ++mReconnectCount;
        if (mReconnectCount > GlobalData.ReConnectCount)
        {
            mReconnectCount = 0;
            TimerManager.Instance.RemoveTimer("OnReconnectTimer", false);
            GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
            SelfBreakNet();
            ClientEventManager.Instance.DispatchEvent("Server_Reconnect_Failed");
            return;
        }
        GUIManager.Instance.CreateView("ReconnectionWaitPanel", true);

        SelfBreakNet();
        GameSock.InitUserSock();
        if (mbFightServer)
        {
            var fightserver = PlayerPrefsManager.Instance.FightServer;

            mbFightServer = ConnectFightServer(fightserver.server_ip, fightserver.server_port, GlobalData.FightLoginStr, GlobalData.FightServerId);
        }
        else
        {
            PlayerPrefsManager.ServerInfo server_info = PlayerPrefsManager.Instance.Server;
            ConnecToMember(server_info.server_ip, server_info.server_port, GlobalData.UserAccount, GlobalData.LoginStr, 2);
        }
    }

    /// <summary>
    /// Full reconnect to the main server: the socket is dropped, a fresh user socket is created and
    /// callbacks are registered before connecting.
    /// </summary>
    public void ConnectGameServer()
    {
        var server_info = PlayerPrefsManager.Instance.Server;
        SelfBreakNet();
        GameSock.InitUserSock();
        RegisterCallback();
        ConnecToMember(server_info.server_ip, server_info.server_port, GlobalData.UserAccount, GlobalData.LoginStr, 0);
    }

    /// <summary>
    /// 连接服务器
    /// </summary>
    /// <param name="strServerIP">ip地址</param>
    /// <param name="iPort">端口</param>
    /// <param name="strUserName">账户名</param>
    /// <param name="strPassword">密码</param>
    private bool ConnecToMember(string strServerIP, int iPort, string strUserName, string strPassword, int iReconnect = 2)
    {
        // Returns false with no socket, an empty IP or a port below 1. After the socket connects,
        // both UserChargeAccount and LoginStr are required. If either is empty, it also removes
        // OnReconnectTimer, ending any retry cycle, and returns false. Otherwise it sends
        // LoginReconnect and returns true.
        GlobalData.FirstLogin = false;
        if (GameSock == null)
        {
            UnityEngine.Debug.LogWarning("Error!! ConnectState::ConnectTo (game or game.mGameSock) is null");
            return false;
        }
        UserLoginClear();
        if (string.IsNullOrEmpty(strServerIP) || iPort < 1)
        {
            return false;
        }
        if (GameSock.Connect(strServerIP, iPort))
        {
            if (string.IsNullOrEmpty(GlobalData.UserChargeAccount) || string.IsNullOrEmpty(GlobalData.LoginStr))
            {
                TimerManager.Instance.RemoveTimer("OnReconnectTimer", false);
                return false;
            }
            GameSender.LoginReconnect(GlobalData.UserChargeAccount, GlobalData.LoginStr, GlobalData.DeviceUID);
            return true;
        }
        return false;
    }

    public void UserLoginClear()
    {
        mbRecvMsgVersion = false;
        mbConnected = false;
    }

    public void Back2ChooseRolePanel()
    {
        GameSceneManager.Instance.Clear();
    }

    /// <summary>
    /// Tears down the UI and scene, and tells the server CheckedRole before SelfBreakNet closes the
    /// socket. It then loads the login level with openRoleLogin false.
    /// </summary>
    public void Back2LoginPanel()
    {
        GUIManager.Instance.ClearDelayShowViews();
        GUIManager.Instance.DestroyAllView();
        GUIManager.Instance.DestroyView("SerialCGPanel");
        GUIManager.Instance.DestroyView("BarragePanel");
        GUIManager.Instance.DestroyView("LoginPanel");
        GUIManager.Instance.DestroyView("LoginRolePanel");
        GUIManager.Instance.DestroyView("ItemPromptPanel");
        GameSceneManager.Instance.Clear();
        GameSender.CheckedRole();
        SelfBreakNet();
        UnitObjectManager.Instance.ClearAllUnit();
        GUIManager.Instance.HideView("LoadingPanel");
        LoginSceneManager.openRoleLogin = false;
        LoadingManager.Instance.LoadLevel("10630006");
    }

    /// <summary>
    /// The role parameter string holds name,value pairs separated by semicolons.
    /// "Lv,3;PlayerTemp,1" gives true, and "PlayerTemp,0" gives false. Pieces without exactly one
    /// comma are skipped, and a non-numeric PlayerTemp value makes int.Parse throw. Indexes at or
    /// beyond the role count return false.
    /// </summary>
    public bool CheckIsTemp(int index)
    {
        if (index >= GameRecv.GetRoleCount())
        {
            return false;
        }
        string para = GameRecv.GetRolePara(index);
        string[] parameters = para.Split(';');
        for (int i = 0; i < parameters.Length; i++)
        {
            string[] nameAndValue = parameters[i].Split(',');
            if (nameAndValue.Length != 2)
            {
                continue;
            }

            if (nameAndValue[0] == "PlayerTemp")
            {
                int value = int.Parse(nameAndValue[1]);
                if (value != 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// mIsBreakNet is set before Disconnect, so an on_close raised for this disconnect does not
    /// start ReConnect. Heartbeats stop at -1.
    /// </summary>
    public void SelfBreakNet()
    {
        BeatDuration = -1;
        mIsBreakNet = true;
        GameSock.Disconnect(true);
    }

    /// <summary>
    /// Stores the target as FightServer, then drops the socket, creates a new user socket and
    /// re-registers callbacks while BClear is false. It returns true only when both the socket
    /// connect and LoginFightServer succeed. BClear returns to true on every path except the
    /// empty-address return.
    /// </summary>
    public bool ConnectFightServer(string strServerIP, int iPort, string loginStr, string regionServerId = "")
    {

        BClear = false;
        PlayerPrefsManager.ServerInfo server_info = new PlayerPrefsManager.ServerInfo();
        server_info.server_ip = strServerIP;
        server_info.server_port = iPort;
        PlayerPrefsManager.Instance.FightServer = server_info;
        GlobalData.FightLoginStr = loginStr;
        GlobalData.FightServerId = regionServerId;

        SelfBreakNet();
        GameSock.InitUserSock();
        RegisterCallback();


        UserLoginClear();
        if (string.IsNullOrEmpty(strServerIP) || iPort < 1)
        {
            LogManager.Instance.LogError("Error Fight Server  IP " + strServerIP + "  Port" + iPort);
            return false;
        }

        bool success = false;
        if (GameSock.Connect(strServerIP, iPort))
        {
            // Heartbeats resume at a one-second interval without going through the 0 reset in
            // SendGameHeartBeat.
            BeatDuration = 1;
            bool bEnter = GameSender.LoginFightServer(GlobalData.UserChargeAccount, loginStr, GlobalData.DeviceUID, regionServerId);
            if (bEnter)
            {
                success = true;
                LogManager.Instance.LogError("Enter Success Fight Server  IP  " + strServerIP + "  Port" + iPort);
            }
            else
            {
                LogManager.Instance.LogError("Enter Fight Server failure IP  " + strServerIP + "  Port" + iPort);
            }
        }
        else
        {
            LogManager.Instance.LogError("Connect Fight Server failure IP  " + strServerIP + "  Port" + iPort);
        }
        BClear = true;
        return success;
    }
}
