using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BrilaNo.Interface;
using UnityEngine;
using Xunit;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

// The login scene as the host boots it, with the models loading over frames as they do when the
// web config's LoadSync is off.
public class LoginSceneTests : System.IDisposable
{
    public LoginSceneTests()
    {
        EngineLoop.Reset();
        GameFixture.StartResServer();
    }

    public void Dispose()
    {
        GlobalData.LoadSync = true;
        GameFixture.EndBoot();
    }

    [Fact]
    public void TheRolePanelOpensAfterTheNineModelLoadsAndTheIntroPlaysOnce()
    {
        PlayerPrefs.DeleteKey("FirstPlayIntroMovie");
        // The intro plays once a process; an earlier boot of this test run has played it.
        typeof(LoginSceneManager).GetField("playIntro", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        FirstScene.Load();
        Assert.True(GameFixture.TickUntil(() => Main.Instance != null));
        GlobalData.LoadSync = false;

        bool panelAsked = false, introPaused = false;
        int loadsAtPanel = -1;
        Assert.True(GameFixture.TickUntil(() =>
        {
            panelAsked |= LoginLoaded.IsCreate && LoginLoaded.LoadCount < LoginLoaded.MaxLoadCount;
            introPaused |= NetManager.Instance != null && NetManager.Instance.BeatDuration == -1;
            if (GUIManager.Instance.InShow("LoginRolePanel")) loadsAtPanel = LoginLoaded.LoadCount;
            return loadsAtPanel >= 0;
        }));
        Assert.True(panelAsked);
        Assert.Equal(9, loadsAtPanel);
        Assert.Equal(6, GameObject.Find("Root/Role911").transform.childCount);
        Assert.Equal(2, GameObject.Find("Root/Camera911").transform.childCount);
        Assert.Equal("Bone_Weapon00", GameObject.Find("10010002WQ(Clone)").transform.parent.name);
        // The create camera moves along its DOTweenPath to the target.
        GameObject camera = GameObject.Find("CameraCreate(Clone)");
        bool moved = false;
        CameraManager.Instance.MoveCreateCamera(camera, new Vector3(1f, 2f, 3f), Vector3.zero, 0.2f, () => moved = true);
        Assert.True(GameFixture.TickUntil(() => moved));
        Assert.True(Vector3.Distance(new Vector3(1f, 2f, 3f), camera.transform.position) < 0.001f);

        // The intro played, paused the heart beat while it did and set the pref; a second Init does
        // not play it again.
        Assert.True(introPaused);
        Assert.Equal(1, PlayerPrefs.GetInt("FirstPlayIntroMovie", 0));
        GameFixture.Tick(10);
        LoginSceneManager.Instance.Init();
        Assert.Equal(0, NetManager.Instance.BeatDuration);
    }
}

// On the booted guide scene.
[Collection("Game")]
public class ContentJobsTests
{
    readonly GameFixture fixture;

    public ContentJobsTests(GameFixture fixture) { this.fixture = fixture; }

    static LuaManager Lua { get { return LuaManager.Instance; } }

    // A 10 x 10 grid of cells (1 unit unless given) centred on the origin with a wall at cell x = 5 from z = 0 to 7.
    static SceneWalkableData WalledGrid(float gridSize = 1)
    {
        SceneWalkableData data = ScriptableObject.CreateInstance<SceneWalkableData>();
        data.SceneWidth = (ushort)(10 * gridSize);
        data.SceneHeight = (ushort)(10 * gridSize);
        data.GridSize = gridSize;
        data.MainWalkDataList = new List<MainWalkDataOneLine>();
        for (int x = 0; x < 10; x++)
        {
            MainWalkDataOneLine line = new MainWalkDataOneLine
            {
                WalkMarkerLineList = new List<byte>(), FloorHeightLineList = new List<float>(), SpaceHeightLineList = new List<float>()
            };
            for (int z = 0; z < 10; z++)
            {
                line.WalkMarkerLineList.Add((byte)(x == 5 && z <= 7 ? 1 : 0));
                line.FloorHeightLineList.Add(0);
                line.SpaceHeightLineList.Add(10);
            }
            data.MainWalkDataList.Add(line);
        }
        return data;
    }

    [Fact]
    public void PathsGoRoundAWallAndLeadToThePointLuaAsksFor()
    {
        // The A* over the walk grid: from cell (2, 2) to (8, 2), round the wall's end at z = 8.
        List<Vector3> path = null;
        WalkableDataManager.Instance.Init(WalledGrid());
        try
        {
            FindPath.RequestPaths(new Vector3(-2.5f, 0, -2.5f), new Vector3(3.5f, 0, -2.5f), p => path = new List<Vector3>(p), false, 1, 1f, 1f);
        }
        finally { WalkableDataManager.Instance.Destroy(); }
        Assert.Equal(new Vector3(-2.5f, 0, -2.5f), path[0]);
        Assert.Equal(new Vector3(3.5f, 0, -2.5f), path[path.Count - 1]);
        Assert.Contains(path, p => p.x == 0.5f && p.z == 3.5f);
        Assert.DoesNotContain(path, p => p.x == 0.5f && p.z < 3);
        // With 2-unit cells the points are the cells' centres too.
        WalkableDataManager.Instance.Init(WalledGrid(2));
        try
        {
            FindPath.RequestPaths(new Vector3(-5, 0, -5), new Vector3(7, 0, -5), p => path = new List<Vector3>(p), false, 1, 1f, 1f);
        }
        finally { WalkableDataManager.Instance.Destroy(); }
        Assert.Equal(new Vector3(-5, 0, -5), path[0]);
        Assert.Equal(new Vector3(7, 0, -5), path[path.Count - 1]);
        Assert.Contains(path, p => p.x == 1 && p.z == 7);

        // A Lua panel asks for a walk to a point; the path the role's move component takes there is
        // NavMeshDataManager's, from the role's position (the walk itself waits for an idle animator).
        IUnitObject role = UnitObjectManager.Instance.mRoleObject;
        Vector3 to = role.Position + new Vector3(4, 0, 3);
        FindPathInfo asked = null;
        ObjectDelegate onAsk = o => asked = (FindPathInfo)o;
        ClientEventManager.Instance.AddEventListener("EventFindPathByLua", onAsk);
        try
        {
            Lua.ExcuteLua(string.Format(System.Globalization.CultureInfo.InvariantCulture, "CS.QuestManager.Instance:FindPathByLua(3, 0, CS.UnityEngine.Vector3({0}, {1}, {2}), 0)", to.x, to.y, to.z));
        }
        finally { ClientEventManager.Instance.RemoveEventListener("EventFindPathByLua", onAsk); }
        Assert.Equal(3, asked.type);
        Assert.Equal(to, asked.pos);
        List<Vector3> waypoints = NavMeshDataManager.Instance.CalculatePath(role.Position, asked.pos, true);
        Assert.Equal(new[] { role.Position, to }, waypoints);

        // Set on its way there from Lua, the role tells the server it is auto-pathing (custom 406), walks
        // the path and stops its stop distance (0.5) short of the point, within the reach margin (0.3) of
        // that, where the path-end event fires.
        IGameSender real = NetManager.Instance.GameSender;
        IGameSender sender = DispatchProxy.Create<IGameSender, InGameTests.SenderSpy>();
        InGameTests.SenderSpy spy = (InGameTests.SenderSpy)(object)sender;
        spy.Real = real;
        GameCommand.SetSender(sender);
        Vector3 from = role.Position;
        IUnitObject ended = null;
        UnitPathEndListener onEnd = u => ended = u;
        role.MoveComponent.unitPathEndListener += onEnd;
        try
        {
            Lua.ExcuteLua(string.Format(System.Globalization.CultureInfo.InvariantCulture, "CS.UnitObjectManager.Instance.mRoleObject:SetFindPathMove(CS.UnityEngine.Vector3({0}, {1}, {2}), 5)", to.x, to.y, to.z));
            Assert.Equal(new[] { "406:1" }, spy.Customs);
            Assert.True(GameFixture.TickUntil(() => ended != null, 10), "not there, at " + role.Position);
            Assert.Same(role, ended);
            Assert.InRange(Vector3.Distance(role.Position, to), 0.5f, 0.8f);
            Assert.False(role.IsFindingPath);
        }
        finally
        {
            role.MoveComponent.unitPathEndListener -= onEnd;
            GameCommand.SetSender(real);
            role.MoveComponent.StopAutoMoveAndClearData(true, false);
            role.Position = from;
        }
    }

    [Fact]
    public void PrivateChatKeepsTheLast50InTheRoleFolderTheApprenticeTableLooksUpAndASocialActionEnds()
    {
        string dir = Path.Combine(Application.persistentDataPath, UnitObjectManager.Instance.mRoleObject.Name);
        string file = Path.Combine(dir, "ContentJobsFriend.txt");
        bool hadDir = Directory.Exists(dir);
        try
        {
            Lua.ExcuteLua(@"local chat = CS.ChatLocalDataManager.Instance
                for i = 1, 51 do chat:AddChatDataByPlayer('ContentJobsFriend', CS.ChatItemContent()) end
                chat:SaveChatDataByPlayer('ContentJobsFriend')");
            Assert.Equal(50, LitJson.JsonMapper.ToObject(File.ReadAllText(file)).Count);

            // The next session reads the history back from the file, and deleting it removes the file.
            ChatLocalDataManager.Instance.Clear();
            Lua.ExcuteLua(@"chatLoaded = CS.ChatLocalDataManager.Instance:LoadChatDatabyPlayer('ContentJobsFriend').Count
                CS.ChatLocalDataManager.Instance:DeleteChatMessage('ContentJobsFriend')");
            Assert.Equal(50L, Lua.GetGlobalLuaValue<long>("chatLoaded"));
            Assert.False(File.Exists(file));
        }
        finally
        {
            ChatLocalDataManager.Instance.Clear();
            if (File.Exists(file)) File.Delete(file);
            if (!hadDir && Directory.Exists(dir)) Directory.Delete(dir);
        }

        // apprentice.xml: the master's cost "1:1000" and the master's daily task 2.
        Lua.ExcuteLua(@"apprCost = CS.ApprenticeData.GetStCondition().cost_count
            apprIcon = CS.ApprenticeData.GetApprenticeDaily(2, true).icon");
        Assert.Equal(1000L, Lua.GetGlobalLuaValue<long>("apprCost"));
        Assert.Equal("task_master", Lua.GetGlobalLuaValue<string>("apprIcon"));

        // The server's ActionState 1 plays socialaction row 1's action for its LastTime (2000 ms), then
        // the role is idle again: from idle, and after action 2 (row 2: 1000 ms) that the server ended
        // at 0.4 s, once 2's end timer has found the role idle (1.2 s).
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        void Push(int state) => fixture.StandIns.Game.Push(GameServerStandIns.GameServerStandIn.ObjectProperty(GameServerStandIns.GameServerStandIn.PlayerId, "ActionState", state));
        void Wait(float from, float until) => GameFixture.TickUntil(() => Time.realtimeSinceStartup - from >= until, 2);
        foreach (bool afterEnded in new[] { false, true })
        {
            if (afterEnded)
            {
                Push(2);
                Assert.True(GameFixture.TickUntil(() => role.AnimatorComponent.isSocialActions, 5));
                float start = Time.realtimeSinceStartup;
                Wait(start, 0.4f);
                Push(0);
                Wait(start, 1.2f);
                Assert.True(role.AnimatorComponent.isNormalIdle);
            }
            float played = -1f, ended = -1f;
            Push(1);
            try
            {
                Assert.True(GameFixture.TickUntil(() =>
                {
                    bool social = role.AnimatorComponent.isSocialActions;
                    if (social && played < 0f) played = Time.realtimeSinceStartup;
                    if (!social && played >= 0f && ended < 0f) ended = Time.realtimeSinceStartup;
                    return ended >= 0f && role.AnimatorComponent.isNormalIdle && role.FSMComponent.InState(FSMDefine.FSMSTATE_IDLE);
                }, 5), "after ended " + afterEnded);
                Assert.InRange(ended - played, 1.8f, 2.5f);
            }
            finally { Push(0); }
        }
    }

    static string Decode(Color32[] pixels, int width, int height)
    {
        byte[] rgba = new byte[pixels.Length * 4];
        for (int i = 0; i < pixels.Length; i++)
        {
            rgba[i * 4] = pixels[i].r; rgba[i * 4 + 1] = pixels[i].g; rgba[i * 4 + 2] = pixels[i].b; rgba[i * 4 + 3] = pixels[i].a;
        }
        LuminanceSource source = new RGBLuminanceSource(rgba, width, height, RGBLuminanceSource.BitmapFormat.RGBA32);
        Result result = new QRCodeReader().decode(new BinaryBitmap(new HybridBinarizer(source)));
        return result == null ? null : result.Text;
    }

    [Fact]
    public void QrCodesMadeFromLuaDecodeToTheirText()
    {
        Lua.ExcuteLua(@"qrPixels = CS.QRTools.Encode('http://127.0.0.1/qr?uid=ContentJobs', 200, 200)
            local go = CS.UnityEngine.GameObject('ContentJobsQR')
            qrCam = go:AddComponent(typeof(CS.BarcodeCam))
            qrCam.mRawIma = go:AddComponent(typeof(CS.UnityEngine.UI.RawImage))
            qrCam:GenerateEnc('ContentJobs 7')");
        BarcodeCam cam = Lua.GetGlobalLuaValue<BarcodeCam>("qrCam");
        try
        {
            Assert.Equal("http://127.0.0.1/qr?uid=ContentJobs", Decode(Lua.GetGlobalLuaValue<Color32[]>("qrPixels"), 200, 200));
            Texture2D shown = (Texture2D)cam.mRawIma.texture;
            Assert.Equal("ContentJobs 7", Decode(shown.GetPixels32(), shown.width, shown.height));
        }
        finally
        {
            Object.Destroy(cam.gameObject);
            Lua.ExcuteLua("qrPixels = nil; qrCam = nil");
        }
    }
}
