// Starts the stand-ins for the servers the client talks to (game server and gateway, account
// service, server-status service) together on 127.0.0.1, for the host's run or a test. The client
// is pointed at them by its configuration (the account and status URLs below, the server list),
// never by a fixed address in the code.
namespace GameServerStandIns
{
    public class StandIns
    {
        public GameServerStandIn Game;
        public AccountServiceStandIn Accounts;
        public ServerStatusStandIn Status;

        /// <summary>
        /// Ports 0 take free ones. The server list names the gateway, which names the game server.
        /// </summary>
        public static StandIns Start(int gamePort = 0, int gatewayPort = 0, int accountPort = 0, int statusPort = 0)
        {
            StandIns all = new StandIns();
            all.Game = GameServerStandIn.Start(gamePort, gatewayPort);
            all.Accounts = AccountServiceStandIn.Start(accountPort);
            all.Status = ServerStatusStandIn.Start("127.0.0.1", all.Game.GatewayPort, statusPort);
            return all;
        }

        public void Stop()
        {
            Game.Stop();
            Accounts.Stop();
            Status.Stop();
        }
    }
}
