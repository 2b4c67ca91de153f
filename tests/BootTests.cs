using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using BrilaNo;

// The boot as the host runs it: the first scene, Updater's chain over the resource server, Main, the
// login scene and its panel; with the server stand-ins, the login through to the game server.
public class BootTests : IDisposable
{
    GameServerStandIns.StandIns standIns;

    public BootTests()
    {
        EngineLoop.Reset();
        GameFixture.StartResServer();
    }

    public void Dispose()
    {
        // The servers stop first, so that nothing more arrives.
        if (standIns != null) standIns.Stop();
        GameFixture.EndBoot();
    }

    static bool TickUntil(Func<bool> done)
    {
        return GameFixture.TickUntil(done);
    }

    static bool LoginPanelShown()
    {
        return Main.Instance != null && GUIManager.Instance.InShow("LoginRolePanel");
    }

    [Fact]
    public void BootRunsFromUpdaterToMainAndTheLoginScene()
    {
        GameObject launch = FirstScene.Load();
        Assert.True(TickUntil(() => launch.GetComponent<Main>() != null));
        Assert.Equal("1", GlobalData.mGameID);

        Assert.True(TickUntil(LoginPanelShown));
        Assert.Equal(SceneDefine.Scene_Login, UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Equal(SceneDefine.Scene_Login, LoadingManager.Instance.CurrentSceneName);
        Assert.False(LoadingManager.Instance.IsLoading);
    }

    bool Sent(int id)
    {
        lock (standIns.Game.Received) return standIns.Game.Received.Contains(id);
    }

    [Fact]
    public void DroppedConnectionTakesNetManagersReconnectPath()
    {
        standIns = Program.StartStandIns();
        FirstScene.Load();
        Assert.True(TickUntil(() => Sent(GlobalClineMsgId.CLIENT_READY)));
        bool reconnected = false;
        ClientEventManager.Instance.AddEventListener("Reconnect", o => reconnected = true);
        lock (standIns.Game.Received) standIns.Game.Received.Clear();

        standIns.Game.DropClients();

        // NetManager logs in again; the server puts the role back in its scene, so the level stays
        // and the client is ready again without choosing a role.
        Assert.True(TickUntil(() => reconnected));
        Assert.True(Sent(GlobalClineMsgId.CLIENT_LOGIN));
        Assert.True(Sent(GlobalClineMsgId.CLIENT_READY));
        Assert.False(Sent(GlobalClineMsgId.CLIENT_CHOOSE_ROLE));
        Assert.True(TickUntil(() => UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.FindUnitObject(new SysUtils.ObjID(2, 1)) != null));
    }
}
