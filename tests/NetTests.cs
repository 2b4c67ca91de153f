/*
 * Checks two rules of the network library without the game boot: a VarList written by
 * StreamByteWriter reads back with the same types and values, and a reader given one byte too few
 * throws. It also checks that a connect to a loopback port with no listener fails and is reported
 * to the connect-fail callback while ClientNet.Excutue is pumped.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrilaNo;
using BrilaNo.Interface;
using SysUtils;
using Xunit;

// The network library's rules every server job rests on: the wire format and a failed connect.
public class NetTests
{
    [Fact]
    public void VarListRoundTripsThroughWriterAndReaderAndACutMessageThrows()
    {
        VarList list = new VarList();
        list.AddBool(true); list.AddInt(-5); list.AddInt64(1L << 40); list.AddFloat(1.5f);
        list.AddDouble(-2.25); list.AddString("名前 x"); list.AddObject(new ObjID(7, 9)); list.AddUserData(new byte[] { 1, 2, 3 });
        StreamByteWriter w = StreamByteWriter.Load(new byte[4], 4);
        w.WriteVarList(list);
        VarList back = new StreamByteReader(w.GetData(), 0, w.GetLength()).ReadVarList();

        Assert.Equal(8, back.GetCount());
        for (int i = 0; i < 8; ++i) Assert.Equal(list.GetType(i), back.GetType(i));
        Assert.Equal(1L << 40, back.GetInt64(2));
        Assert.Equal(-2.25, back.GetDouble(4));
        Assert.Equal("名前 x", back.GetString(5));
        Assert.Equal(new ObjID(7, 9), back.GetObject(6));
        Assert.Equal(new byte[] { 1, 2, 3 }, back.GetUserData(7));
        // Dropping the last written byte cuts into the user data, the last value, so reading must
        // throw rather than return a shorter list.
        Assert.Throws<IndexOutOfRangeException>(() => new StreamByteReader(w.GetData(), 0, w.GetLength() - 1).ReadVarList());
    }

    [Fact]
    public void ConnectingToNothingRaisesConnectFail()
    {
        // Port 0 lets the system pick a free port; once the listener stops, nothing listens there
        // and the connect is refused.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        ClientNet net = new ClientNet();
        net.Init("device");
        try
        {
            IGameSock sock = net.GetGameSock();
            string failed = null;
            sock.RegisterCallBack(SocketEvent.E_ON_CONNECT_FAIL, args => failed = args.GetString(0));
            Assert.False(sock.Connect("127.0.0.1", port));
            // The fail callback is awaited by pumping Excutue up to 500 times, 5 ms apart (about
            // 2.5 s).
            for (int i = 0; i < 500 && failed == null; i++) { net.Excutue(); Thread.Sleep(5); }
            Assert.Equal("127.0.0.1", failed);
            Assert.False(sock.Connected());
        }
        finally
        {
            // Shut down in finally, so this ClientNet closes even when an assertion fails.
            net.ShutDown(true);
        }
    }
}
