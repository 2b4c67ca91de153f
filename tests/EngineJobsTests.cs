using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The jobs that lean on the engine's part in the guide scene the shared boot reaches.
[Collection("Game")]
public class EngineJobsTests
{
    // The stick dragged by (dx, dy) pixels, as the JoyStickPanel's joystick is dragged; the frame rate the
    // game's settings apply (PlayerPrefsManager.TargetFrameRate) is applied.
    static ETCJoystick Drag(float dx, float dy)
    {
        PlayerPrefsManager.Instance.TargetFrameRate = PlayerPrefsManager.Instance.TargetFrameRate;
        ETCJoystick stick = new GameObject("Stick", typeof(RectTransform)).AddComponent<ETCJoystick>();
        stick.OnPointerDown(new PointerEventData(EventSystem.current) { position = new Vector2(100f, 100f) });
        stick.OnDrag(new PointerEventData(EventSystem.current) { position = new Vector2(100f + dx, 100f + dy) });
        return stick;
    }

    static void Release(ETCJoystick stick, Vector3 position, Quaternion rotation)
    {
        stick.OnPointerUp(new PointerEventData(EventSystem.current));
        UnityEngine.Object.Destroy(stick.gameObject);
        GameFixture.Tick(3);
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        role.Position = position;
        role.Rotation = rotation;
    }

    // J24/J25: the game scene's SceneLoaded switches gravity on, which sets the role on the ground the
    // physics queries find under it.
    [Fact]
    public void GravityIsOnAndTheRoleStandsOnTheGround()
    {
        Assert.True(NavMeshDataManager.Instance.ApplyGravity);
        Assert.Equal(0f, UnitObjectManager.Instance.mRoleObject.Position.y, 3);
    }

    // J23/J24: held to one side, the stick runs the role and turns it toward the stick's side of the view.
    [Fact]
    public void TheJoystickTurnsTheRole()
    {
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        Vector3 was = role.Position;
        Quaternion facing = role.Rotation;
        ETCJoystick stick = Drag(80f, 0f);
        bool running = GameFixture.TickUntil(() => role.AnimatorComponent.isRun, 5);
        GameFixture.Tick(10);
        Vector3 right = CameraManager.Instance.mCurrentCamera.transform.right;
        float off = Vector3.Angle(new Vector3(right.x, 0f, right.z), role.Transform.forward);
        Release(stick, was, facing);
        Assert.True(running);
        Assert.True(off < 70f, "off the stick's side by " + off);
    }

    // J36: a name plate follows its unit across the screen.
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

    // J34: the game scene's camera is Camera.main and a quality level sets its far clip, the
    // CameraFar of Quality.json's level (Mid 120, High 150).
    [Fact]
    public void AQualityLevelSetsTheMainCamerasFarClip()
    {
        Camera main = Camera.main;
        Assert.Same(CameraManager.Instance.mCurrentCamera, main);
        QualityManager.Instance.SetDeviceQuality("Mid");
        Assert.Equal(120f, main.farClipPlane);
        QualityManager.Instance.SetDeviceQuality("High");
        Assert.Equal(150f, main.farClipPlane);
        QualityManager.Instance.SetDeviceQuality();
    }

    // J19: the scene's SceneDecData.asset, loaded by the scene load, answers per cell.
    [Fact]
    public void SceneDecDataAnswersPerCell()
    {
        Assert.Equal(2, DecDataManager.Instance.GetGridDec(new Vector3(6f, 0f, 6f)));
        Assert.Equal(1, DecDataManager.Instance.GetGridDec(new Vector3(2f, 0f, 2f)));
        Assert.Equal(0, DecDataManager.Instance.GetGridDec(new Vector3(-6f, 0f, -6f)));
    }

    // J48: the voice engine starts on the first Init and applies the message key; a team room is joined and
    // quit; a recorded message goes up, comes back by its file id and plays (completions come with the frames).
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
            voice.PlayRecordedFile(voice.MessagePath + "heard.dat", (c, path) => played = c);
            voice.QuitRoom("team", (c, room, m) => quit = m);
            Assert.True(GameFixture.TickUntil(() => played != 0 && quit != 0, 5));
            Assert.True(File.Exists(voice.MessagePath + "heard.dat"));
        }
        finally { Directory.Delete(voice.MessagePath, true); }
        Assert.EndsWith("/Res/VoiceMessage/", voice.MessagePath);
        Assert.True(made);
        // Key applied, joined, uploaded, downloaded, played.
        Assert.Equal(new[] { 7, 1, 11, 13, 21 }, new[] { key, joined, up, down, played });
        Assert.True(member > 0);
        Assert.Equal(member, quit);
    }

    // J53: a downloaded 64x48 picture becomes a 64x48 sprite in the Image.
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
        UnityEngine.Object.Destroy(go);
        File.Delete(file);
    }

    // J58: the first scene's FPS label has started.
    [Fact]
    public void TheFpsLabelIsOnTheFirstScene()
    {
        Assert.NotNull(Status.Instance);
        Assert.NotNull(Status.Instance.GetComponent<Text>());
    }
}
