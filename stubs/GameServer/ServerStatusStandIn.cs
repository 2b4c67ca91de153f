// Stands in for the server-status service ServerStatusManager pulls the server list from, which
// can't be had: an HttpListener on 127.0.0.1 answering GET <any path> with ServerList JSON
// {Ok, Err, Districts, Servers, MyServers} naming one server, whose address is the gateway given
// to Start (the game server stand-in's GatewayPort), never a fixed one.
using System.Collections.Generic;
using System.Net;

namespace GameServerStandIns
{
    public class ServerStatusStandIn
    {
        private HttpListener m_listener;

        public int Port { get; private set; }
        public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

        public static ServerStatusStandIn Start(string gatewayIp, int gatewayPort, int port = 0)
        {
            ServerStatusStandIn service = new ServerStatusStandIn();
            service.m_listener = AccountServiceStandIn.Listen(port, out port);
            service.Port = port;
            string json = "{\"Ok\":true,\"Err\":\"\",\"Districts\":[{\"DistrictId\":2,\"DistrictName\":\"StandIn\"}],"
                + "\"Servers\":[{\"DistrictId\":2,\"ServerId\":1,\"ServerName\":\"StandIn\",\"ServerStatus\":1,\"RecommendStatus\":1,"
                + "\"ServerPlayers\":1,\"ServerMaxPlayers\":100,\"ServerIp\":\"" + gatewayIp + "\",\"ServerPort\":" + gatewayPort + ",\"RoleLevel\":10}],"
                + "\"MyServers\":[]}";
            AccountServiceStandIn.Serve(service.m_listener, (path, fields) => json);
            return service;
        }

        public void Stop() { m_listener.Close(); }
    }
}
