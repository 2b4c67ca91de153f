using System;
using System.Collections.Generic;
using System.Threading;
using BrilaNo;
using BrilaNo.Interface;
using GameServerStandIns;
using SysUtils;
using Xunit;

public class NetTests : IDisposable
{
    private class RecordSpy : IRecord
    {
        public readonly List<string> Calls = new List<string>();
        public void on_record_table(int n) { Calls.Add("table " + n); }
        public void on_record_add_row(string rec, int row, int rows) { Calls.Add("add " + rec + " " + row + " " + rows); }
        public void on_record_remove_row(string rec, int row) { Calls.Add("remove " + rec + " " + row); }
        public void on_record_remove_row_before(string rec, int row) { }
        public void on_record_grid(string rec, int count) { Calls.Add("grid " + rec + " " + count); }
        public void on_record_single_grid(string rec, int row, int col) { Calls.Add("cell " + rec + " " + row + " " + col); }
        public void on_record_clear(string rec) { Calls.Add("clear " + rec); }
    }

    private readonly GameServerStandIn m_server = GameServerStandIn.Start();
    private readonly ClientNet m_net = new ClientNet();
    private readonly List<string> m_events = new List<string>();

    public NetTests()
    {
        m_net.Init("device");
    }

    public void Dispose()
    {
        m_net.ShutDown(true);
        m_server.Stop();
    }

    private void Pump(Func<bool> until)
    {
        DateTime end = DateTime.Now.AddSeconds(5);
        while (!until())
        {
            Assert.True(DateTime.Now < end, "timed out; events: " + string.Join(",", m_events));
            m_net.Excutue();
            Thread.Sleep(5);
        }
    }

    private void Send(int id, Action<StreamByteWriter> fill)
    {
        StreamByteWriter w = StreamByteWriter.Load(new byte[16], 16);
        w.WriteInt8(id);
        fill(w);
        Assert.True(((GameSock)m_net.GetGameSock()).GetUserSock().Send(w.GetData(), w.GetLength()));
    }

    /// <summary>
    /// Logs in to the game stand-in with a login string the account stand-in issues, chooses the
    /// role and waits for the scene and its objects.
    /// </summary>
    private IGameReceiver EnterScene()
    {
        IGameSock sock = m_net.GetGameSock();
        IGameReceiver recv = sock.GetGameReceiver();
        foreach (SocketEvent e in Enum.GetValues(typeof(SocketEvent)))
        {
            SocketEvent ev = e;
            sock.RegisterCallBack(ev, args => m_events.Add(ev.ToString()));
            recv.RegisterCallBack(ev, args => m_events.Add(ev + (args.GetCount() > 0 ? " " + args.GetString(0) : "")));
        }
        CustomSystem.RegistCallback(recv);
        Assert.True(sock.Connect("127.0.0.1", m_server.Port));
        Send(GlobalClineMsgId.CLIENT_LOGIN, w =>
        {
            w.WriteInt32(0); w.WriteString("standin"); w.WriteString("password"); w.WriteString(AccountServiceStandIn.LoginString("standin"));
        });
        Pump(() => m_events.Contains("E_ON_LOGIN_SUCCEED 1"));
        Assert.Equal("E_ON_CONNECTED", m_events[0]);
        Assert.Equal("StandInRole", recv.GetRoleName(recv.GetRoleIndex(0)));

        bool ready = false;
        CustomSystem.OnCustom onReady = args => ready = true;
        CustomSystem.RegistCustomCallback(212, onReady);
        Send(GlobalClineMsgId.CLIENT_CHOOSE_ROLE, w => w.WriteString("StandInRole"));
        Pump(() => ready);
        CustomSystem.UnRegistCustomCallback(212, onReady);
        Send(GlobalClineMsgId.CLIENT_READY, w => { });
        Pump(() => m_net.GetGameClient().GetSceneObj(new ObjID(3, 1)) != null);
        return recv;
    }

    [Fact]
    public void LoginAndEnterSceneFillTheClientsObjects()
    {
        EnterScene();
        IGameClient client = m_net.GetGameClient();
        Assert.Equal(1001, client.GetCurrentScene().QueryPropInt("ID"));
        IGameSceneObj player = client.GetSceneObj(GameServerStandIn.PlayerId);
        Assert.True(client.IsPlayer(GameServerStandIn.PlayerId));
        Assert.Equal("StandInRole", player.QueryPropString("Name"));
        Assert.Equal(10001L, player.QueryPropInt64("ConfigID"));
        Assert.Equal(5f, player.QueryPropFloat("MoveSpeed"));
        Assert.Equal(1001L, player.QueryRecordInt64("buff_rec", 0, 0));
        Assert.Equal(0, player.FindRecordRow("QuestRecord", 0, new Var(VarType.Int, 100)));
        Assert.NotNull(client.GetSceneObj(new ObjID(3, 1)));
        Assert.Contains(GlobalClineMsgId.CLIENT_CHOOSE_ROLE, m_server.Received);
    }

    [Fact]
    public void EachMessageKindReachesItsCallbacks()
    {
        IGameReceiver recv = EnterScene();
        RecordSpy spy = new RecordSpy();
        RecordSystem.RegistCallback(recv);
        RecordSystem.RegistRecordCallback("buff_rec", spy, RecordSystem.SELF_FLAG);
        List<VarList> custom = new List<VarList>();
        CustomSystem.OnCustom onCustom = args => custom.Add(args);
        CustomSystem.RegistCustomCallback(11, onCustom);
        try
        {
            ObjID npc = new ObjID(2, 1);
            m_server.Push(GameServerStandIn.ObjectProperty(npc, "Level", 12));
            VarList row = new VarList();
            row.AddInt64(2002); row.AddInt64(2); row.AddInt(5); row.AddInt(0); row.AddInt(0); row.AddInt(0); row.AddInt(1); row.AddFloat(0f);
            m_server.Push(GameServerStandIn.RecordAddRow(GameServerStandIn.PlayerId, "buff_rec", row));
            m_server.Push(GameServerStandIn.RecordGrid(GameServerStandIn.PlayerId, "buff_rec", 1, 2, new Var(VarType.Int, 9)));
            m_server.Push(GameServerStandIn.Custom(11, "beat", 7));
            Pump(() => custom.Count == 1);

            Assert.Contains("E_ON_OBJECT_PROPERTY_CHANGE " + npc, m_events);
            Assert.Equal(12, m_net.GetGameClient().GetSceneObj(npc).QueryPropInt("Level"));
            Assert.Equal(new[] { "add buff_rec 1 1", "cell buff_rec 1 2", "grid buff_rec 1" }, spy.Calls);
            Assert.Equal(9, m_net.GetGameClient().GetSceneObj(GameServerStandIn.PlayerId).QueryRecordInt("buff_rec", 1, 2));
            Assert.Equal("beat", custom[0].GetString(2));
            Assert.Equal(7, custom[0].GetInt(3));
        }
        finally
        {
            RecordSystem.UnRegistRecordCallback("buff_rec", spy, RecordSystem.SELF_FLAG);
            CustomSystem.UnRegistCustomCallback(11, onCustom);
        }
    }

    [Fact]
    public void ADroppedConnectionRaisesClose()
    {
        EnterScene();
        Assert.True(m_net.GetGameSock().Connected());
        m_server.DropClients();
        Pump(() => m_events.Contains("E_ON_CLOSE"));
        Assert.False(m_net.GetGameSock().Connected());
    }

    [Fact]
    public void ConnectingToNothingRaisesConnectFail()
    {
        IGameSock sock = m_net.GetGameSock();
        sock.RegisterCallBack(SocketEvent.E_ON_CONNECT_FAIL, args => m_events.Add("fail " + args.GetString(0)));
        m_server.Stop();
        Assert.False(sock.Connect("127.0.0.1", m_server.Port));
        Pump(() => m_events.Contains("fail 127.0.0.1"));
    }

    [Fact]
    public void LoginManagerLogsInToTheAccountStandInAndPullsTheServerList()
    {
        UnityEngine.EngineLoop.Reset();
        AccountServiceStandIn accounts = AccountServiceStandIn.Start();
        ServerStatusStandIn status = ServerStatusStandIn.Start("127.0.0.1", m_server.GatewayPort);
        try
        {
            GlobalData.LoginServerPath = accounts.Url + "login";
            GlobalData.ServerStatusPath = status.Url;
            UnityEngine.GameObject launch = new UnityEngine.GameObject("Launch");
            launch.AddComponent<ClientEventManager>();
            launch.AddComponent<GUIManager>();
            launch.AddComponent<ServerStatusManager>();
            LoginManager login = launch.AddComponent<LoginManager>();
            object tip = null, account = null;
            ClientEventManager.Instance.AddEventListener("TipsPanel_ShowTip", o => tip = o ?? "");
            ClientEventManager.Instance.AddEventListener("Login_Account_Succeed", o => account = o);

            login.Login(1, "standin", "wrong");
            Tick(() => tip != null);
            Assert.Null(account);

            login.Login(1, "standin", "standin");
            Tick(() => account != null);
            Assert.Equal("standin", ((LoginManager.Data)account).Account);
            Assert.Equal(m_server.GatewayPort, GlobalData.ServerList.Servers[0].ServerPort);
        }
        finally
        {
            accounts.Stop();
            status.Stop();
        }
    }

    private static void Tick(Func<bool> until)
    {
        DateTime end = DateTime.Now.AddSeconds(5);
        while (!until())
        {
            Assert.True(DateTime.Now < end, "timed out");
            UnityEngine.EngineLoop.Tick();
            Thread.Sleep(5);
        }
    }

    [Fact]
    public void VarListRoundTripsThroughWriterAndReader()
    {
        VarList list = new VarList();
        list.AddBool(true); list.AddInt(-5); list.AddInt64(1L << 40); list.AddFloat(1.5f);
        list.AddDouble(-2.25); list.AddString("名前 x"); list.AddObject(new ObjID(7, 9)); list.AddUserData(new byte[] { 1, 2, 3 });
        StreamByteWriter w = StreamByteWriter.Load(new byte[4], 4);
        w.WriteVarList(list);
        VarList back = new StreamByteReader(w.GetData(), 0, w.GetLength()).ReadVarList();

        Assert.Equal(8, back.GetCount());
        for (int i = 0; i < 8; ++i) Assert.Equal(list.GetType(i), back.GetType(i));
        Assert.True(back.GetBool(0));
        Assert.Equal(-5, back.GetInt(1));
        Assert.Equal(1L << 40, back.GetInt64(2));
        Assert.Equal(1.5f, back.GetFloat(3));
        Assert.Equal(-2.25, back.GetDouble(4));
        Assert.Equal("名前 x", back.GetString(5));
        Assert.Equal(new ObjID(7, 9), back.GetObject(6));
        Assert.Equal(new byte[] { 1, 2, 3 }, back.GetUserData(7));
        Assert.Throws<IndexOutOfRangeException>(() => new StreamByteReader(w.GetData(), 0, w.GetLength() - 1).ReadVarList());
    }

    [Fact]
    public void ObjIDStringRoundTrip()
    {
        ObjID id = new ObjID(123, 4567);
        Assert.Equal(id, ObjID.FromString(id.ToString()));
        Assert.True(ObjID.FromString("not an id").IsNull());
        Assert.True(ObjID.zero.IsNull());
    }

    [Fact]
    public void GatewayAnswersTheGameServerAddress()
    {
        VarList reply = null;
        TextSock text = new TextSock(s => s.Send("svrlist"), s => { }, (TextSock s, ref VarList args) => reply = args);
        Assert.True(text.Connect("127.0.0.1", m_server.GatewayPort));
        DateTime end = DateTime.Now.AddSeconds(5);
        while (reply == null && DateTime.Now < end) Thread.Sleep(5);
        text.Disconnect();
        Assert.Equal("svrlist", reply.GetString(0));
        Assert.Equal("127.0.0.1", reply.GetString(1));
        Assert.Equal(m_server.Port, reply.GetInt(2));
    }
}
