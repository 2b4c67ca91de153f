using System.Collections.Generic;
using System.Text;
using DG.Tweening;
using TinyBinaryXml;
using UnityEngine;
using Xunit;

[Collection("EngineLoop")]
public class ThirdPartyTests
{
    [Fact]
    public void TbXmlDocumentGivesTheNodesValuesAndDefaultsOfItsXml()
    {
        byte[] xml = Encoding.UTF8.GetBytes(
            "<titles><title TitleID=\"90000000001\" Name=\"Hero\" Rate=\"0.5\" Flag=\"1\"/>" +
            "<title TitleID=\"2\" Type=\"x\"/><other/></titles>");
        TbXmlDocument doc = TbXml.Load(xml);
        List<TbXmlNode> rows = doc.docNode.GetNodes("titles/title");

        Assert.Equal(2, rows.Count);
        Assert.Equal(90000000001L, rows[0].GetLongValue("TitleID"));
        Assert.Equal("Hero", rows[0].GetStringValue("Name"));
        Assert.Equal(0.5f, rows[0].GetFloatValue("Rate", 0f));
        Assert.True(rows[0].GetBooleanValue("Flag"));
        Assert.Equal(new List<string> { "TitleID", "Name", "Rate", "Flag" }, rows[0].GetKeyList());
        // Missing or unreadable values give the caller's default.
        Assert.Equal(7, rows[1].GetIntValue("Type", 7));
        Assert.Equal("none", rows[1].GetStringValue("Name", "none"));
        Assert.Equal(string.Empty, rows[1].GetStringValue("Name"));
        Assert.Empty(doc.docNode.GetNodes("titles/missing"));
        Assert.Equal("titles", doc.nodeTemplates[0].name);
        Assert.Equal("title", doc.nodeTemplates[1].name);
    }

    [Fact]
    public void TweenManagerMovesItsTargetOverTheFramesAndCallsBack()
    {
        EngineLoop.Reset();
        new GameObject("Tweens").AddComponent<TweenManager>();
        RectTransform rect = (RectTransform)new GameObject("Panel", typeof(RectTransform)).transform;
        int completed = 0;

        TweenManager.Instance.DoLocalMove(rect, 30f, -60f, 0.5f, () => completed++);
        EngineLoop.Tick();
        EngineLoop.Tick();
        Vector3 halfway = rect.localPosition;
        Assert.True(halfway.x > 0f && halfway.x < 30f, "moving: " + halfway);
        Assert.Equal(0, completed);

        for (int i = 0; i < 20; i++) EngineLoop.Tick();
        Assert.Equal(new Vector3(30f, -60f, 0f), rect.localPosition);
        Assert.Equal(1, completed);

        // A killed tween stops where it is and never completes.
        TweenManager.Instance.DoLocalMove(rect, 0f, 0f, 1f, () => completed++);
        EngineLoop.Tick();
        TweenManager.Instance.DoKill(rect);
        Vector3 stopped = rect.localPosition;
        for (int i = 0; i < 40; i++) EngineLoop.Tick();
        Assert.Equal(stopped, rect.localPosition);
        Assert.Equal(1, completed);
    }

    [Fact]
    public void QRToolsEncodesAStringThatZXingDecodesBack()
    {
        const int size = 200;
        Color32[] pixels = QRTools.Encode("https://127.0.0.1/invite?code=42", size, size);
        Assert.Equal(size * size, pixels.Length);

        // The pixels come bottom row first, as a texture takes them.
        byte[] gray = new byte[size * size];
        for (int y = 0; y < size; y++)
            for (int x = 0; x < size; x++)
                gray[y * size + x] = pixels[(size - 1 - y) * size + x].r;
        var source = new ZXing.RGBLuminanceSource(gray, size, size, ZXing.RGBLuminanceSource.BitmapFormat.Gray8);
        ZXing.Result result = new ZXing.BarcodeReaderGeneric().Decode(source);

        Assert.NotNull(result);
        Assert.Equal("https://127.0.0.1/invite?code=42", result.Text);
    }

    [Fact]
    public void QuadtreeSwapsInObjectsNearTheFocusAndOutFarOnes()
    {
        EngineLoop.Reset();
        var swaps = new List<string>();
        UQuadtree tree = new UQuadtree(new Rect(0, 0, 800, 800));
        SceneObjectStruct near = NewSceneObject("near", new Vector3(20, 0, 20), swaps);
        SceneObjectStruct far = NewSceneObject("far", new Vector3(700, 0, 700), swaps);
        tree.Receive(near);
        tree.Receive(far);

        tree.Update(new Vector2(10, 10));
        Assert.Equal(new List<string> { "in near" }, swaps);

        swaps.Clear();
        for (int i = 0; i < 20; i++) EngineLoop.Tick();   // past SwapTriggerInterval
        tree.Update(new Vector2(690, 690));
        Assert.Equal(new List<string> { "out near", "in far" }, swaps);
        Assert.True(far.IsSwapInCompleted());
        Assert.True(near.IsSwapOutCompleted());
    }

    [Fact]
    public void JoystickFeedsItsAxesToETCInputWhileHeld()
    {
        EngineLoop.Reset();
        ETCJoystick stick = new GameObject("Joystick", typeof(RectTransform)).AddComponent<ETCJoystick>();
        var pointer = new UnityEngine.EventSystems.PointerEventData(null) { position = new Vector2(100, 100) };

        stick.OnPointerDown(pointer);
        pointer.position = new Vector2(400, 100);   // past the radius: the axis stops at 1
        stick.OnDrag(pointer);
        Assert.Same(stick, ETCInput.instance.mMainJoystick);
        Assert.True(ETCInput.instance.mMainJoystick.JoystickPress);
        Assert.Equal(1f, ETCInput.instance.GetAxis("HorizontalJoystick"));
        Assert.Equal(0f, ETCInput.instance.GetAxis("VerticalJoystick"));

        stick.OnUp(true);
        Assert.Equal(0f, ETCInput.instance.GetAxis("HorizontalJoystick"));
    }

    [Fact]
    public void CutscenePlaysForItsLengthThenCallsItsEnd()
    {
        EngineLoop.Reset();
        Slate.Cutscene cutscene = new GameObject("CG").AddComponent<Slate.Cutscene>();
        cutscene.length = 1f;
        int ended = 0;
        cutscene.Play(() => ended++);

        for (int i = 0; i < 25; i++) EngineLoop.Tick();
        Assert.Equal(0, ended);
        for (int i = 0; i < 10; i++) EngineLoop.Tick();
        Assert.Equal(1, ended);
        Assert.False(cutscene.isActive);
    }

    [Fact]
    public void FacebookLoginSignsInTheLocalUser()
    {
        EngineLoop.Reset();
        Facebook.Unity.FB.LogOut();
        FacebookManager fb = new GameObject("Facebook").AddComponent<FacebookManager>();
        string token = null;
        fb.Login(t => token = t.TokenString, (cancelled, error) => token = "failed: " + error);

        Assert.Equal(Facebook.Unity.AccessToken.LocalUserToken, token);
        string info = null;
        fb.GetInfo(raw => info = raw);
        Assert.Contains("\"id\":\"" + Facebook.Unity.AccessToken.LocalUserId + "\"", info);
        fb.Logout();
        Assert.False(Facebook.Unity.FB.IsLoggedIn);
    }

    static SceneObjectStruct NewSceneObject(string name, Vector3 center, List<string> swaps)
    {
        SceneObjectStruct obj = new SceneObjectStruct();
        obj.objectData = new SceneObjectData { resPath = name, center = center, extents = new Vector3(2, 2, 2) };
        obj.objectSwap = (isIn, o) => swaps.Add((isIn ? "in " : "out ") + o.objectData.resPath);
        return obj;
    }
}
