using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The prefabs and placeholders that the jobs load from assets/, used by the game's own code in the
// guide scene that the shared fixture boots into.
[Collection("Game")]
public class PanelsAndResourcesTests
{
    readonly GameFixture fixture;
    public PanelsAndResourcesTests(GameFixture fixture) { this.fixture = fixture; }

    // Opens a C# panel through GUIManager and runs a few frames of its Update, failing on any
    // exception or "IResManager load failed" logged meanwhile.
    static T Open<T>(string name) where T : IView
    {
        List<string> errors = new List<string>();
        Application.LogCallback cb = (c, s, t) => { if (t == LogType.Exception || c.StartsWith("IResManager load failed:UI") || c.StartsWith("IResManager load failed:Effect")) errors.Add(c + "\n" + s); };
        Application.logMessageReceived += cb;
        try
        {
            GUIManager.Instance.CreateView(name);
            GameFixture.TickUntil(() => GUIManager.Instance.GetView(name) != null, 5);
            GameFixture.Tick(5);
        }
        finally { Application.logMessageReceived -= cb; }
        Assert.True(errors.Count == 0, string.Join("\n", errors));
        return (T)GUIManager.Instance.GetView(name);
    }

    [Fact]
    public void JoyStickPanelOpensWithItsSkillButtonsBound()
    {
        JoyStickPanel panel = Open<JoyStickPanel>("JoyStickPanel");
        try
        {
            // OnStart found its buttons and bound them; in the guide scene it hides the trick switch.
            Assert.NotNull(panel.transform.Find("RB/RB/Attack").GetComponent<ETCButton>().onPressed);
            Assert.NotNull(panel.transform.Find("RB/RB/Skill1/mask1/imgSkill1").GetComponent<ETCButton>().onDown);
            Assert.False(panel.transform.Find("RB/RB/Trick").gameObject.activeSelf);
        }
        finally { GUIManager.Instance.DestroyView("JoyStickPanel"); GameFixture.Tick(1); }
    }

    // A form, then a carrier, whose model has no change-role row: the panel's Update lays nothing
    // out for it and clears the role's layout flag.
    [Fact]
    public void JoyStickPanelLaysOutNothingForAModelWithNoChangeRoleRow()
    {
        GUIManager.Instance.CreateView("JoyStickPanel");
        Assert.True(GameFixture.TickUntil(() => GUIManager.Instance.GetView("JoyStickPanel") != null, 5));
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        string prop = "TransfigurationModel";
        LinkNpcManager link = new LinkNpcManager { targetObjID = role.Ident, self = UnitObjectManager.Instance.FindUnitObject(new SysUtils.ObjID(2, 1)) };
        try
        {
            role.DataObject.UpdateProperty(ref prop, new SysUtils.Var(SysUtils.VarType.Int64, 99L));
            role.CheckSkillVisble = true;
            GameFixture.Tick(1);
            Assert.False(role.CheckSkillVisble);
            role.DataObject.UpdateProperty(ref prop, new SysUtils.Var(SysUtils.VarType.Int64, 0L));
            role.bLinkNpcList.Add(link);
            role.mIsCarrier = true;
            role.CheckSkillVisble = true;
            GameFixture.Tick(1);
            Assert.False(role.CheckSkillVisble);
        }
        finally
        {
            role.DataObject.UpdateProperty(ref prop, new SysUtils.Var(SysUtils.VarType.Int64, 0L));
            role.bLinkNpcList.Remove(link);
            role.mIsCarrier = false;
            role.CheckSkillVisble = false;
            GUIManager.Instance.DestroyView("JoyStickPanel"); GameFixture.Tick(1);
        }
    }

    [Fact]
    public void MainLeftPanelOpensAndFillsItsQuestTracker()
    {
        MainLeftPanel panel = Open<MainLeftPanel>("MainLeftPanel");
        bool manual = TeamDataProvider.LastFollowStatus.Manul;
        try
        {
            CustomList list = panel.transform.Find("content/LT/ShortCut/SCRight/Task/TaskView/_Viewport/Content").GetComponent<CustomList>();
            // The server adds quest 4 to the role's quest record: the guide scene is a chapter
            // scene, whose tracker lists activity quests (quest 4's type), and it lists it in a row.
            fixture.StandIns.Game.Push(GameServerStandIns.GameServerStandIn.RecordAddRow(GameServerStandIns.GameServerStandIn.PlayerId, "QuestRecord",
                GameFixture.Row(4, 1, 0, 0, 0, 0, 10610000, 0f, 0f, 0f)));
            Assert.True(GameFixture.TickUntil(() => list.GetCellByDataID(4) != null, 5));
            Assert.Same(list.transform, list.GetCellByDataID(4).transform.parent);

            // With no team after a follow that was not manual, the tracker still asks every 30th
            // frame for the quests that depend on reaching a position.
            TeamDataProvider.LastFollowStatus.Manul = false;
            int asked = 0;
            ObjectDelegate onAsk = o => asked++;
            ClientEventManager.Instance.AddEventListener("UpdateReachPosTask", onAsk);
            GameFixture.Tick(31);
            ClientEventManager.Instance.RemoveEventListener("UpdateReachPosTask", onAsk);
            Assert.True(asked > 0);
        }
        finally
        {
            TeamDataProvider.LastFollowStatus.Manul = manual;
            GUIManager.Instance.DestroyView("MainLeftPanel");
            int added = UnitObjectManager.Instance.mRoleObject.DataObject.FindRecordRow("QuestRecord", 0, new SysUtils.Var(SysUtils.VarType.Int64, 4L));
            if (added >= 0) fixture.StandIns.Game.Push(GameServerStandIns.GameServerStandIn.RecordRemoveRow(GameServerStandIns.GameServerStandIn.PlayerId, "QuestRecord", added));
            GameFixture.Tick(5);
        }
    }

    [Fact]
    public void LingdangPointPanelOpensWithItsMarkerPrefab()
    {
        LingdangPointPanel panel = Open<LingdangPointPanel>("LingdangPointPanel");
        try
        {
            // A bell NPC added to the scene gets a marker made from the panel's marker prefab.
            IUnitObject npc = UnitObjectManager.Instance.FindUnitObject(new SysUtils.ObjID(2, 1));
            ClientEventManager.Instance.DispatchEvent(ClientEventDefine.LingdangNpcAdded, npc);
            DirectRenderer marker = panel.transform.Find("LingdangPointer").GetComponentInChildren<DirectRenderer>();
            Assert.Same(npc, marker.GetObject());
            Assert.NotNull(marker.transform.Find("Arrow"));

            // Removed while the panel is hidden, it has no marker once the panel shows again, and
            // gets one when it is added again.
            GUIManager.Instance.HideView("LingdangPointPanel");
            ClientEventManager.Instance.DispatchEvent(ClientEventDefine.LingdangNpcRemove, npc);
            GUIManager.Instance.CreateView("LingdangPointPanel");
            DirectRenderer shown;
            Assert.False(panel.HasUnit(npc, out shown));
            ClientEventManager.Instance.DispatchEvent(ClientEventDefine.LingdangNpcAdded, npc);
            Assert.True(panel.HasUnit(npc, out shown));
        }
        finally { GUIManager.Instance.DestroyView("LingdangPointPanel"); GameFixture.Tick(1); }
    }

    [Fact]
    public void ModelViewerShowsTheRoleModel()
    {
        GameObject ui = new GameObject("ModelView", typeof(RectTransform), typeof(RawImage));
        ModelViewer viewer = ui.AddComponent<ModelViewer>();
        try
        {
            viewer.Initialize(256, 256);
            viewer.LoadModel("10010001", 1, Vector3.zero);
            Assert.True(GameFixture.TickUntil(() => viewer.CloneObject != null, 5));
            Assert.Equal("10010001(Model)", viewer.CloneObject.name);
            Assert.True(viewer.CloneObject.activeSelf);
            Assert.Equal("10010001(Clone)", viewer.CloneObject.transform.GetChild(0).name);
            Assert.NotNull(ui.GetComponent<RawImage>().texture);
        }
        finally { Object.Destroy(viewer.CloneObject); Object.Destroy(ui); GameFixture.Tick(1); }
    }

    // A preview kept open (its model and camera kept across scene loads) through a scene load:
    // Camera.main is the new scene's camera, not the preview's.
    [Fact]
    public void ModelViewerKeptAcrossASceneLoadIsNotTheMainCamera()
    {
        GameObject ui = new GameObject("ModelView", typeof(RectTransform), typeof(RawImage));
        Object.DontDestroyOnLoad(ui);
        ModelViewer viewer = ui.AddComponent<ModelViewer>();
        try
        {
            viewer.Initialize(256, 256);
            viewer.LoadModel("10010001", 1, Vector3.zero);
            Assert.True(GameFixture.TickUntil(() => viewer.CloneObject != null, 5));
            Camera preview = viewer.CloneObject.GetComponentInChildren<Camera>();
            Assert.NotNull(preview);
            fixture.GoTo(10600001);
            Assert.NotNull(Camera.main);
            Assert.NotSame(preview, Camera.main);
        }
        finally { Object.Destroy(viewer.CloneObject); Object.Destroy(ui); GameFixture.Tick(1); fixture.GoTo(10610000); }
    }

    [Fact]
    public void SceneCameraShakesAndPlaysASkillCameraThatEnds()
    {
        Camera cam = CameraManager.Instance.mCurrentCamera;
        Assert.Same(cam, Camera.main);
        Vector3 pos = cam.transform.position;
        Quaternion rot = cam.transform.rotation;
        int viewAngle = PlayerPrefsManager.Instance.ViewAngle;
        try
        {
            // The shake sits on the scene camera; its shakes run out and it ends.
            Assert.Same(cam.gameObject, _CameraShake.instance.gameObject);
            bool ended = false;
            _CameraShake.instance.DoShake(3, new Vector3(0.1f, 0.1f, 0f), Vector3.zero, 1f, 10f, 0f, 0f, false, () => ended = true, true);
            GameFixture.Tick(5);
            Assert.False(ended);
            Assert.True(GameFixture.TickUntil(() => ended, 5));

            // The role's camera animation 1 for 30 frames: the camera rides the rig's child "1", then comes back.
            CameraManager.Instance.StartCameraAnimation("1,30", UnitObjectManager.Instance.mRoleObject);
            Assert.True(GameFixture.TickUntil(() => cam.transform.parent != null, 5));
            Assert.Equal("1", cam.transform.parent.name);
            Assert.True(GameFixture.TickUntil(() => !CameraManager.Instance.IsCameraAnimation, 10));
            Assert.Null(cam.transform.parent);

            // The scene's camera animation 1 (its row follows the parent) has no unit; it plays and ends too.
            CameraManager.Instance.StartSceneCameraAnimation("1,30");
            Assert.True(GameFixture.TickUntil(() => cam.transform.parent != null, 5));
            Assert.True(GameFixture.TickUntil(() => !CameraManager.Instance.IsCameraAnimation, 10));
            Assert.Null(cam.transform.parent);
        }
        finally { cam.transform.SetParent(null); cam.transform.SetPositionAndRotation(pos, rot); PlayerPrefsManager.Instance.ViewAngle = viewAngle; }
    }

    [Fact]
    public void EffectByIdPlaysAndEnds()
    {
        GameObject effect = null;
        // Effect 1 is not a skill effect (NoSkill 1): Effect/Skill/1, for its EffectTime of 1 s.
        EffectManager.Instance.PlayEffect(null, new Vector3(1, 0, 2), 1, go => effect = go);
        Assert.True(GameFixture.TickUntil(() => effect != null, 5));
        Assert.True(effect.activeSelf);
        Assert.Equal(new Vector3(1, 0, 2), effect.transform.position);
        Assert.True(GameFixture.TickUntil(() => !effect.activeSelf, 5));
        Assert.True(PoolManager.Instance.InPool("Effect/Skill/1"));
    }

    [Fact]
    public void StoryCutscenePlaysAndEnds()
    {
        List<int> results = new List<int>();
        StoryPlayManager.OnPlayStoryFinish finish = e => results.Add(e);
        StoryPlayManager.Instance.onPlayStoryFinish += finish;
        try
        {
            // Story 1 of a job-1 role: Cutscene/ShadowBlade/1, a Slate cutscene of its length.
            StoryPlayManager.Instance.Play(1);
            Assert.True(GameFixture.TickUntil(() => StoryPlayManager.Instance.GetCurrCutScene() != null, 5));
            Assert.True(StoryPlayManager.Instance.GetCurrCutScene().isActive);
            Assert.True(GameFixture.TickUntil(() => results.Count > 0, 15));
            Assert.Equal(new[] { 0 }, results);
            Assert.False(StoryPlayManager.Instance.PlayCGing);
        }
        finally { StoryPlayManager.Instance.onPlayStoryFinish -= finish; }
    }

    // A skill sound plays its prefab's clip for the clip's length, then goes back to its pool,
    // from which the next play takes it.
    [Fact]
    public void SkillSoundPlays()
    {
        GameObject sound = null;
        GameSoundManager.Instance.PlayAudio(1, null, false, go => sound = go);
        Assert.True(GameFixture.TickUntil(() => sound != null, 5));
        AudioSource source = sound.GetComponent<AudioSource>();
        Assert.True(source.isPlaying && source.volume > 0);
        Assert.Equal("Sound/Skill/1", sound.GetComponent<SoundCheck>().Path);
        float start = Time.time;
        Assert.True(GameFixture.TickUntil(() => !sound.activeSelf, 5));
        Assert.InRange(Time.time - start, source.clip.length, source.clip.length + 0.1f);
        GameObject again = null;
        GameSoundManager.Instance.PlayAudio(1, null, false, go => again = go);
        Assert.Same(sound, again);
    }

    [Fact]
    public void ActivityListIsFilledFromTheResourceServer()
    {
        List<ActivtyPanelItem> list = GlobalData.GetActivityList;
        Assert.Single(list);
        Assert.Equal("welcome", list[0].key);
        Assert.Equal(GlobalData.ActivityPath + "/welcome.png", list[0].imapath);
    }
}
