using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The jobs that lean on the engine's part in the guide scene the shared boot reaches.
[Collection("Game")]
public class EngineJobsTests
{
    readonly GameFixture game;
    public EngineJobsTests(GameFixture fixture) { game = fixture; }

    // The JoyStickPanel's joystick (the panel opened, or shown if the scene's delayed panels have opened
    // it) dragged by (dx, dy) pixels; the frame rate the game's settings apply
    // (PlayerPrefsManager.TargetFrameRate) is applied.
    static ETCJoystick Drag(float dx, float dy)
    {
        PlayerPrefsManager.Instance.TargetFrameRate = PlayerPrefsManager.Instance.TargetFrameRate;
        GUIManager.Instance.CreateView("JoyStickPanel");
        Assert.True(GameFixture.TickUntil(() => ETCInput.instance.mMainJoystick != null, 5));
        ETCJoystick stick = ETCInput.instance.mMainJoystick;
        stick.OnPointerDown(new PointerEventData(EventSystem.current) { position = new Vector2(100f, 100f) });
        stick.OnDrag(new PointerEventData(EventSystem.current) { position = new Vector2(100f + dx, 100f + dy) });
        return stick;
    }

    static void Release(ETCJoystick stick, Vector3 position, Quaternion rotation)
    {
        stick.OnPointerUp(new PointerEventData(EventSystem.current));
        GUIManager.Instance.DestroyView("JoyStickPanel");
        GameFixture.Tick(3);
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        role.Position = position;
        role.Rotation = rotation;
    }

    // A button pressed and let go on it.
    static void Press(ETCButton button)
    {
        button.OnPointerDown(new PointerEventData(EventSystem.current) { pointerCurrentRaycast = new RaycastResult { gameObject = button.gameObject } });
        button.OnPointerUp(new PointerEventData(EventSystem.current));
    }

    // The game scene's SceneLoaded switches gravity on, which sets the role on the ground the
    // physics queries find under it.
    [Fact]
    public void GravityIsOnAndTheRoleStandsOnTheGround()
    {
        Assert.True(NavMeshDataManager.Instance.ApplyGravity);
        Assert.Equal(0f, UnitObjectManager.Instance.mRoleObject.Position.y, 3);
    }

    // The role has its fashion colour's material and its state machine idle (the controller's
    // default state entered from boot); held to one side, the stick runs the role and turns it toward the
    // stick's side of the view, its run state scaling the animation to its run speed bonus; let go, the
    // role stops running at once.
    [Fact]
    public void TheJoystickTurnsTheRole()
    {
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        Assert.NotNull(role.matFashionColor);
        Assert.True(GameFixture.TickUntil(() => role.FSMComponent.InState(FSMDefine.FSMSTATE_IDLE), 2));
        Vector3 was = role.Position;
        Quaternion facing = role.Rotation;
        ETCJoystick stick = Drag(80f, 0f);
        bool running = GameFixture.TickUntil(() => role.AnimatorComponent.isRun && role.FSMComponent.InState(FSMDefine.FSMSTATE_RUN), 5);
        GameFixture.SetProp(role, "RunSpeed", 4);
        GameFixture.SetProp(role, "RunSpeedAdd", 2);
        GameFixture.Tick(10);
        float speedRatio = role.AnimatorComponent.mAnimator.GetFloat("SpeedRatio");
        GameFixture.SetProp(role, "RunSpeed", 0);
        GameFixture.SetProp(role, "RunSpeedAdd", 0);
        Vector3 right = CameraManager.Instance.mCurrentCamera.transform.right;
        float off = Vector3.Angle(new Vector3(right.x, 0f, right.z), role.Transform.forward);
        Release(stick, was, facing);
        Assert.True(running);
        Assert.Equal(1.5f, speedRatio);
        Assert.True(off < 70f, "off the stick's side by " + off);
        Assert.True(GameFixture.TickUntil(() => !role.AnimatorComponent.isRun && role.FSMComponent.InState(FSMDefine.FSMSTATE_IDLE), 0.5));
    }

    // An exception in a state behaviour is logged and the frames go on: the gathering tool's
    // OnStateUpdate on a unit without a LiveComponent (an NPC) throws each frame.
    [Fact]
    public void AStateBehavioursExceptionIsLoggedAndTheFramesGoOn()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(dir, "Gather.controller"), "collect4 ToolGatherController");
        AssetBundle bundle = AssetBundle.LoadFromFile(dir);
        GameObject tool = new GameObject("Tool");
        tool.transform.SetParent(UnitObjectManager.Instance.FindUnitObject(new SysUtils.ObjID(2, 1)).Transform, false);
        int logged = 0;
        Application.LogCallback onLog = (m, s, t) => { if (t == LogType.Exception && m.Contains("ToolGatherController.OnStateUpdate")) logged++; };
        Application.logMessageReceived += onLog;
        try
        {
            tool.AddComponent<Animator>().runtimeAnimatorController = bundle.LoadAsset<RuntimeAnimatorController>("Gather");
            GameFixture.Tick(3);
            Assert.Equal(2, logged);
        }
        finally
        {
            Application.logMessageReceived -= onLog;
            UnityEngine.Object.Destroy(tool);
            bundle.Unload(false);
            Directory.Delete(dir, true);
        }
    }

    // The joystick panel's Attack button, showing its skill's icon, plays the combo's first swing,
    // whose clip event (at 0.3 of the clip) sends the role's first attack skill to the server (custom
    // 200); a press late in a swing (past its skill's NormalizedTime, 0.9) goes on to the next swing,
    // which sends its own id (not a bar skill's, so no skill step plays); the third swing plays back to idle.
    [Fact]
    public void TheAttackButtonPlaysAnAttackWhoseClipEventSendsItToTheServer()
    {
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        Animator animator = role.AnimatorComponent.mAnimator;
        bool fight = GameSceneManager.Instance.IsFightScene;
        GUIManager.Instance.CreateView("JoyStickPanel");
        try
        {
            Assert.True(GameFixture.TickUntil(() => GUIManager.Instance.GetView("JoyStickPanel") != null, 5));
            ETCButton attack = GUIManager.Instance.GetView("JoyStickPanel").transform.Find("RB/RB/Attack").GetComponent<ETCButton>();
            Assert.True(GameFixture.TickUntil(() => attack.GetComponent<Image>().overrideSprite != null, 1));   // its skill_info icon
            int mark;
            lock (game.StandIns.Game.Received) mark = game.StandIns.Game.ReceivedArgs.Count;
            System.Func<int, SysUtils.VarList> sent = n =>
            {
                lock (game.StandIns.Game.Received)
                    return game.StandIns.Game.ReceivedArgs.Skip(mark).Where(m => m.Key == BrilaNo.GlobalClineMsgId.CLIENT_CUSTOM && m.Value.GetInt(0) == 200).Select(m => m.Value).Skip(n).FirstOrDefault();
            };
            Vector3 was = role.Position;
            Quaternion facing = role.Rotation;
            // The guide scene made a fight scene as the game does (its music started): the stick runs the role in
            // FightRun, which goes back to idle when let go, where the button plays the first swing; twice over.
            GameSceneManager.Instance.PlaySceneBgMusic();
            Assert.True(GameSceneManager.Instance.IsFightScene);
            for (int round = 0; round < 2; round++)
            {
                ETCJoystick run = Drag(80f, 0f);
                Assert.True(GameFixture.TickUntil(() => role.AnimatorComponent.isFightRun && role.FSMComponent.InState(FSMDefine.FSMSTATE_RUN), 5));
                run.OnPointerUp(new PointerEventData(EventSystem.current));
                Assert.True(GameFixture.TickUntil(() => !role.AnimatorComponent.isRun && role.FSMComponent.InState(FSMDefine.FSMSTATE_IDLE), 0.5));
                lock (game.StandIns.Game.Received) mark = game.StandIns.Game.ReceivedArgs.Count;
                Press(attack);
                Assert.True(GameFixture.TickUntil(() => animator.GetCurrentAnimatorStateInfo(0).IsName(ActionDefine.attack1) && sent(0) != null, 2));
                Assert.Equal(1011L, sent(0).GetInt64(1));
                Assert.True(GameFixture.TickUntil(() => role.FSMComponent.InState(FSMDefine.FSMSTATE_IDLE), 2));
            }
            lock (game.StandIns.Game.Received) mark = game.StandIns.Game.ReceivedArgs.Count;
            string[] swings = { ActionDefine.attack1, ActionDefine.attack2, ActionDefine.attack3 };
            for (int i = 0; i < swings.Length; i++)
            {
                Press(attack);
                Assert.True(GameFixture.TickUntil(() => animator.GetCurrentAnimatorStateInfo(0).IsName(swings[i]) && animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.2f, 2), "not at " + swings[i]);
                Assert.True(role.AnimatorComponent.isAttack);
                System.Threading.Thread.Sleep(100);
                Assert.Null(sent(i));
                Assert.True(GameFixture.TickUntil(() => sent(i) != null, 2));
                Assert.Equal(role.SkillComponent.GetAttackSkillByIndex(i), sent(i).GetInt64(1));
                Assert.True(GameFixture.TickUntil(() => animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f, 2));
                Assert.Null(EffectManager.Instance.GetRoleCurrentSkill());   // no bar skill's answer mid-combo
            }
            Assert.True(GameFixture.TickUntil(() => role.FSMComponent.InState(FSMDefine.FSMSTATE_IDLE), 2));
            // With the stick held, the roll button (the server's charges: 3 of 3) casts the role's roll, whose Roll
            // plays about a second and moves the role 3 ahead (its clip's move, after the run's last steps).
            ETCJoystick stick = Drag(80f, 0f);
            Assert.True(GameFixture.TickUntil(() => RoleControlManager.Instance.mIsPress, 1));
            ETCButton roll = GUIManager.Instance.GetView("JoyStickPanel").transform.Find("RB/RB/Skill6/mask6/imgSkill6").GetComponent<ETCButton>();
            lock (game.StandIns.Game.Received) mark = game.StandIns.Game.ReceivedArgs.Count;
            Press(roll);
            Assert.True(GameFixture.TickUntil(() => sent(0) != null && role.AnimatorComponent.isRoll, 1));
            Assert.Equal(1003L, sent(0).GetInt64(1));
            Vector3 from = role.Position;
            float start = Time.time;
            Assert.True(GameFixture.TickUntil(() => !role.AnimatorComponent.isRoll, 2));
            Assert.InRange(Time.time - start, 0.9f, 1.1f);
            Assert.InRange(Vector3.Dot(role.Position - from, role.Transform.forward), 3f, 4f);
            Release(stick, was, facing);
        }
        finally
        {
            typeof(GameSceneManager).GetProperty("IsFightScene").SetValue(GameSceneManager.Instance, fight);
            GUIManager.Instance.DestroyView("JoyStickPanel"); GameFixture.Tick(1);
        }
    }

    // A name plate follows its unit across the screen.
    [Fact]
    public void ANamePlateMovesWithItsUnit()
    {
        IUnitObject npc = UnitObjectManager.Instance.FindUnitObject(new SysUtils.ObjID(2, 1));
        RectTransform plate = (RectTransform)npc.HudComponent.transform;
        Vector3 was = npc.Position;
        GameFixture.Tick(90); // the scene's camera settles behind the role
        Vector2 before = plate.anchoredPosition;
        npc.Position = was + CameraManager.Instance.mCurrentCamera.transform.right * 2f;
        GameFixture.Tick(2);
        Vector2 after = plate.anchoredPosition;
        npc.Position = was;
        Assert.True(after.x - before.x > 50f, before + " -> " + after);
    }

    // The game scene's camera is Camera.main and a quality level sets its far clip, the
    // CameraFar of Quality.json's level (Mid 120, High 150); its image effect lets the scene effects
    // be switched on, off at Low and on at High with its profile's bloom, and so is the scene's curve fog; the role's circle shadow shows only while real shadows are off; an NPC has one.
    [Fact]
    public void AQualityLevelSetsTheMainCamerasFarClip()
    {
        Camera main = Camera.main;
        string shadow = PlayerPrefsManager.Instance.ShadowPrecision;
        Assert.Same(CameraManager.Instance.mCurrentCamera, main);
        Naruto.ImageEffect.ImageEffectBehaviour effect = main.GetComponent<Naruto.ImageEffect.ImageEffectBehaviour>();
        PlayerPrefsManager.Instance.SceneProcess = true;
        Assert.True(PlayerPrefsManager.Instance.SceneProcess);
        QualityManager.Instance.SetDeviceQuality("Low");
        Assert.False(effect.enabled);
        Assert.False(CurveFog.instance.enabled);
        QualityManager.Instance.SetDeviceQuality("Mid");
        Assert.Equal(120f, main.farClipPlane);
        QualityManager.Instance.SetDeviceQuality("High");
        Assert.Equal(150f, main.farClipPlane);
        Assert.True(effect.enabled && effect.profile.bloomPro.enabled);
        Assert.True(CurveFog.instance.enabled);
        PlayerPrefsManager.Instance.SceneProcess = false;
        PlayerPrefsManager.Instance.ShadowPrecision = "High";
        QualityManager.Instance.SettingDetails();
        Assert.False(UnitObjectManager.Instance.mRoleObject.CircleShadow.activeSelf);
        PlayerPrefsManager.Instance.ShadowPrecision = "Off";
        QualityManager.Instance.SettingDetails();
        Assert.True(UnitObjectManager.Instance.mRoleObject.CircleShadow.activeSelf);
        Assert.NotNull(((NpcObject)UnitObjectManager.Instance.FindUnitObject(new SysUtils.ObjID(2, 1))).CircleShadow);
        PlayerPrefsManager.Instance.ShadowPrecision = shadow;
        // At High, after the role's death and revival (its grey screen on, then off), a shake blurs again,
        // and again after a colour revert's count ends.
        string quality = PlayerPrefsManager.Instance.GameOptions_Quality;
        PlayerPrefsManager.Instance.GameOptions_Quality = "High";
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        foreach (int dead in new[] { 1, 0 })
        {
            game.StandIns.Game.Push(GameServerStandIns.GameServerStandIn.ObjectProperty(GameServerStandIns.GameServerStandIn.PlayerId, "Dead", dead));
            Assert.True(GameFixture.TickUntil(() => role.IsDead == (dead == 1), 5));
        }
        Assert.False(main.GetComponent<SWGColorGray>().enabled);
        role.SkillComponent.OnCameraShakeEvent(1);
        SWGRadioBlur blur = main.GetComponent<SWGRadioBlur>();
        Assert.True(blur != null && blur.enabled && blur.blurFactor > 0);
        // A clip's colour revert turns the blur off, ends after its count of frames, and the next shake blurs.
        role.AnimatorComponent.OnAnimatorColorRevert(3);
        SWGColorRevert revert = main.GetComponent<SWGColorRevert>();
        Assert.True(revert.enabled && !blur.enabled);
        GameFixture.Tick(4);
        Assert.False(revert.enabled);
        role.SkillComponent.OnCameraShakeEvent(1);
        PlayerPrefsManager.Instance.GameOptions_Quality = quality;
        Assert.True(blur.enabled && blur.blurFactor > 0);
        QualityManager.Instance.SetDeviceQuality();
    }

    // The scene's SceneDecData.asset, loaded by the scene load, answers per cell; so does the
    // Village's, loaded by its scene entry.
    [Fact]
    public void SceneDecDataAnswersPerCell()
    {
        Vector3[] cells = { new Vector3(-6f, 0f, -6f), new Vector3(2f, 0f, 2f), new Vector3(6f, 0f, 6f) };
        Assert.Equal(new[] { 0, 1, 2 }, cells.Select(DecDataManager.Instance.GetGridDec));
        try
        {
            game.GoTo(10600001);
            Assert.Equal(new[] { 4, 0, 2 }, cells.Select(DecDataManager.Instance.GetGridDec));
        }
        finally
        {
            game.GoTo(10610000);
            // Back in the guide scene the delayed panels open, the joystick panel's stick then moving the role.
            Assert.True(GameFixture.TickUntil(() => GUIManager.Instance.InShow("JoyStickPanel"), 5));
            GUIManager.Instance.DestroyView("JoyStickPanel");
            GameFixture.Tick(1);
        }
    }

    // The voice engine starts on the first Init and applies the message key; a team room is joined and
    // quit; a recorded message goes up, comes back by its file id (again from disk) and plays (completions come with the frames);
    // requests made together each hear their own completion.
    [Fact]
    public void VoiceManagerInitSucceedsTheFirstTime()
    {
        VoiceManager voice = VoiceManager.Instance ?? new GameObject("Voice").AddComponent<VoiceManager>();
        int key = 0, joined = 0, member = 0, quit = 0, up = 0, down = 0, played = 0;
        string fileId = null;
        voice.Init("app", "key", "StandInRole");
        bool made = Directory.Exists(voice.MessagePath);
        try
        {
            voice.ApplyMessageKey(c => key = c);
            voice.JoinTeamRoom("team", (c, room, m) => { joined = c; member = m; });
            Assert.True(GameFixture.TickUntil(() => key != 0 && joined != 0, 5));
            voice.StartRecording("said.dat");
            voice.StopRecording();
            voice.UploadRecordingFile("said.dat", (c, path, id) => { up = c; fileId = id; });
            Assert.True(GameFixture.TickUntil(() => up != 0, 5));
            voice.DownloadReocrdedFile(fileId, "heard.dat", (c, path, id) => down = c);
            Assert.True(GameFixture.TickUntil(() => down != 0, 5));
            int again = 0;   // a second download of the message, now on disk, calls its own callback
            voice.DownloadReocrdedFile(fileId, "heard.dat", (c, path, id) => again = c);
            Assert.Equal(13, again);
            voice.PlayRecordedFile(voice.MessagePath + "heard.dat", (c, path) => played = c);
            voice.QuitRoom("team", (c, room, m) => quit = m);
            Assert.True(GameFixture.TickUntil(() => played != 0 && quit != 0, 5));
            Assert.True(File.Exists(voice.MessagePath + "heard.dat"));
            // Two of each request before a frame: each callback hears its own room, file or id.
            var heard = new System.Collections.Generic.Dictionary<string, string>();
            voice.JoinTeamRoom("a", (c, room, m) => heard["join a"] = room);
            voice.JoinNationRoom("b", true, (c, room, m) => heard["join b"] = room);
            voice.StartRecording("other.dat");
            voice.StopRecording();
            voice.UploadRecordingFile("said.dat", (c, path, id) => heard["up said"] = id);
            voice.UploadRecordingFile("other.dat", (c, path, id) => heard["up other"] = id);
            voice.PlayRecordedFile("x", (c, path) => heard["play x"] = path);
            voice.PlayRecordedFile("y", (c, path) => heard["play y"] = path);
            voice.SpeechToText("x", (c, id, text) => heard["text x"] = id);
            voice.SpeechToText("y", (c, id, text) => heard["text y"] = id);
            Assert.True(GameFixture.TickUntil(() => heard.Count == 8, 5));
            voice.QuitRoom("a", (c, room, m) => heard["quit a"] = room);
            voice.QuitRoom("b", (c, room, m) => heard["quit b"] = room);
            voice.DownloadReocrdedFile(heard["up said"], "a.dat", (c, path, id) => heard["down a"] = id);
            voice.DownloadReocrdedFile(heard["up other"], "b.dat", (c, path, id) => heard["down b"] = id);
            Assert.True(GameFixture.TickUntil(() => heard.Count == 12, 5));
            Assert.Equal(new[] { "a", "b", "x", "y", "x", "y", "a", "b" }, new[] { "join a", "join b", "play x", "play y", "text x", "text y", "quit a", "quit b" }.Select(k => heard[k]));
            Assert.NotEqual(heard["up said"], heard["up other"]);
            Assert.Equal(new[] { heard["up said"], heard["up other"] }, new[] { heard["down a"], heard["down b"] });
        }
        finally { Directory.Delete(voice.MessagePath, true); }
        Assert.EndsWith("/Res/VoiceMessage/", voice.MessagePath);
        Assert.True(made);
        // Key applied, joined, uploaded, downloaded, played.
        Assert.Equal(new[] { 7, 1, 11, 13, 21 }, new[] { key, joined, up, down, played });
        Assert.True(member > 0);
        Assert.Equal(member, quit);
    }

    // An engine gone offline: recording answers 4100, and so does each stop until the 50th.
    class OfflineVoice : gcloud_voice.GCloudVoiceEngine
    {
        public int Stops;
        public override int StartRecording(string filePath) { return 4100; }
        public override int StopRecording() { return ++Stops < 50 ? 4100 : 0; }
    }

    // Recording while offline (4100) stops the recording once; the stop's own 4100 stops nothing again.
    [Fact]
    public void AnOfflineRecordingIsStoppedOnce()
    {
        VoiceManager voice = VoiceManager.Instance ?? new GameObject("Voice").AddComponent<VoiceManager>();
        System.Reflection.FieldInfo engine = typeof(VoiceManager).GetField("voice", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        object kept = engine.GetValue(voice);
        OfflineVoice offline = new OfflineVoice();
        engine.SetValue(voice, offline);
        try { voice.StartRecording("said.dat"); }
        finally { engine.SetValue(voice, kept); }
        Assert.Equal(1, offline.Stops);
    }

    // A downloaded 64x48 picture becomes a 64x48 sprite in the Image.
    [Fact]
    public void ADownloadedImageKeepsItsSize()
    {
        string file = Path.Combine(Path.GetTempPath(), "engine-jobs-64x48.png");
        byte[] png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R',
            0, 0, 0, 64, 0, 0, 0, 48, 8, 6, 0, 0, 0, 0, 0, 0, 0 };
        File.WriteAllBytes(file, png);
        GameObject go = new GameObject("WebImage", typeof(RectTransform));
        HttpGetIma getter = go.AddComponent<HttpGetIma>();
        getter.mIma = go.AddComponent<Image>();
        getter.GetImaData("file://" + file);
        Assert.True(GameFixture.TickUntil(() => getter.mIma.sprite != null, 5));
        Assert.Equal(new Vector2(64f, 48f), getter.mIma.rectTransform.sizeDelta);
        // A local picture is the levelbg.png of the folder given.
        string folder = Directory.CreateTempSubdirectory().FullName;
        File.Copy(file, Path.Combine(folder, "levelbg.png"));
        getter.mIma.sprite = null;
        getter.GetLocalImaData(folder);
        Assert.True(GameFixture.TickUntil(() => getter.mIma.sprite != null, 5));
        UnityEngine.Object.Destroy(go);
        File.Delete(file);
        Directory.Delete(folder, true);
    }

    // A hit flash adds the rim as one extra material slot and takes it off when it fades, on the
    // second hit as on the first.
    [Fact]
    public void TheHitFlashTakesItsRimOffAgain()
    {
        GameObject go = new GameObject("Flashed");
        MeshRenderer renderer = go.AddComponent<MeshRenderer>();
        renderer.sharedMaterials = new[] { new Material(Shader.Find("Standard")) };
        ObjectFlash flash = go.AddComponent<ObjectFlash>();
        GameFixture.Tick(1);
        for (int hit = 0; hit < 2; hit++)
        {
            flash.ResetTime();
            Assert.Equal(2, renderer.materials.Length);
            Assert.True(GameFixture.TickUntil(() => !flash.enabled, 5));
            Assert.Single(renderer.materials);
        }
        UnityEngine.Object.Destroy(go);
    }

    // The FPS label, under the UIRoot, has started after the web config, whose fps "false" hides it.
    [Fact]
    public void TheFpsLabelIsUnderTheUIRootAndHiddenByTheWebConfig()
    {
        Assert.NotNull(Status.Instance);
        Assert.NotNull(Status.Instance.GetComponent<Text>());
        Assert.Equal("UIRoot/CanvasExtend", Status.Instance.transform.parent.parent.name + "/" + Status.Instance.transform.parent.name);
        Assert.False(Status.Instance.gameObject.activeSelf);
    }
}

// With the web config's fps "true" (a copy of the resource server's files, served on port 8785)
// the boot shows the FPS label with its readings.
public class FpsLabelTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "engine-fps-res");
    System.Diagnostics.Process server;

    public void Dispose()
    {
        GameFixture.EndBoot();
        server.Kill();
        server.WaitForExit();
        Directory.Delete(dir, true);
        GameFixture.StartResServer();
    }

    [Fact]
    public void WithFpsTrueTheLabelShowsFramesPerSecond()
    {
        EngineLoop.Reset();
        server = GameFixture.ServeResServerCopy(dir, 8785, text => text.Replace("\"fps\": \"false\"", "\"fps\": \"true\""));   // Config.json's
        GameFixture.StartResServer();   // the resources Config.json names stay on 8780
        Environment.SetEnvironmentVariable("GAME_RES_SERVER", "http://127.0.0.1:8785/");
        FirstScene.Load();
        Assert.True(GameFixture.TickUntil(() => Status.Instance != null && Status.Instance.GetComponent<Text>().text.EndsWith("FPS"), 40));
        Assert.True(Status.Instance.gameObject.activeInHierarchy);
    }
}
