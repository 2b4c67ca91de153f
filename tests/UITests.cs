using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The UI's own classes: the panel manager (plain and Lua panels), a grid that lays out its items,
// and DelayCall.
public class UITests
{
    [Fact]
    public void GUIManagerShowsHidesAndOrdersPanelsByLayer()
    {
        EngineLoop.Reset();
        GUIManager gui = GUIManager.Instance;
        gui.CreateView("QuestPanel", true);     // a popup
        gui.CreateView("MainPanel", true);      // the scene's fixed panel, opened later
        gui.CreateView("LoadingPanel");         // the top layer
        gui.CreateView("BagPanel", true);       // a second popup, in front of the first
        IView quest = gui.GetView("QuestPanel");
        IView main = gui.GetView("MainPanel");
        IView loading = gui.GetView("LoadingPanel");
        IView bag = gui.GetView("BagPanel");
        Assert.True(quest.InShow && main.InShow && bag.InShow);
        Assert.Same(gui.Root, quest.transform.parent);
        Assert.True(main.SortOrder < quest.SortOrder && quest.SortOrder < bag.SortOrder && bag.SortOrder < loading.SortOrder);
        Assert.Equal(new[] { main, quest, bag, loading }, gui.ShowingView.OrderBy(v => v.SortOrder));

        // Opening the first popup again brings it in front of the second.
        gui.CreateView("QuestPanel");
        Assert.True(quest.SortOrder > bag.SortOrder && quest.SortOrder < loading.SortOrder);

        gui.HideView("QuestPanel");
        Assert.False(quest.InShow);
        Assert.False(quest.gameObject.activeSelf);
        Assert.True(gui.HasView("QuestPanel"));
        Assert.False(gui.InShow("QuestPanel"));

        // Escape closes the front popup that is shown; a scene switch closes the other popups.
        Assert.True(gui.DestroyEscCloseView());
        Assert.False(gui.HasView("BagPanel"));
        gui.DestroyViewWhenSwitchScene();
        Assert.False(gui.HasView("QuestPanel"));
        Assert.Same(main, gui.GetView("MainPanel"));
        Assert.False(gui.DestroyEscCloseView());

        // DestroyAllView keeps the top layer.
        gui.DestroyAllView();
        Assert.Null(gui.GetView("MainPanel"));
        Assert.Same(loading, gui.GetView("LoadingPanel"));
    }

    [Fact]
    public void GUIManagerDrivesALuaPanelsHooks()
    {
        EngineLoop.Reset();
        string dir = Path.Combine(Application.persistentDataPath, "Lua");
        string file = Path.Combine(dir, "UITestLuaPanel.lua");
        Directory.CreateDirectory(dir);
        File.WriteAllText(file, "shows = 0\nfunction OnStart(data) got = data end\n" +
            "function OnShow() shows = shows + 1; name = self.ViewName end\nfunction OnHide() hidden = true end\n");
        try
        {
            GameObject launch = new GameObject("Launch");
            launch.AddComponent<IResManager>().SetLuaData();
            LuaManager lua = launch.AddComponent<LuaManager>();
            IView.SetUIData("UITestLuaPanel", 5);
            GUIManager.Instance.CreateView("UITestLuaPanel");
            // The prefab load answers on a later frame; there is none, so the panel is an empty
            // object run by its script.
            Assert.True(GUIManager.Instance.HasView("UITestLuaPanel"));
            EngineLoop.Tick();
            EngineLoop.Tick();
            Assert.NotNull(GUIManager.Instance.GetView("UITestLuaPanel"));
            Assert.Equal(5L, lua.GetPanelLuaValue<long>("UITestLuaPanel", "got"));
            Assert.Equal(1L, lua.GetPanelLuaValue<long>("UITestLuaPanel", "shows"));
            Assert.Equal("UITestLuaPanel", lua.GetPanelLuaValue<string>("UITestLuaPanel", "name"));
            GUIManager.Instance.HideView("UITestLuaPanel");
            Assert.True(lua.GetPanelLuaValue<bool>("UITestLuaPanel", "hidden"));
            GUIManager.Instance.DestroyView("UITestLuaPanel");
            Assert.False(lua.HasUITable("UITestLuaPanel"));
        }
        finally
        {
            File.Delete(file);
            if (Directory.GetFileSystemEntries(dir).Length == 0)
                Directory.Delete(dir);
        }
    }

    [Fact]
    public void SmartGridExLaysItsChildrenOnTheLinesInView()
    {
        EngineLoop.Reset();
        GameObject go = new GameObject("Content", typeof(RectTransform));
        for (int i = 0; i < 4; i++)
            new GameObject("item" + i, typeof(RectTransform)).transform.SetParent(go.transform, false);
        SmartGridEx grid = go.AddComponent<SmartGridEx>();
        grid.cell_x = 80;
        grid.cell_y = 50;
        grid.ConstraintCount = 2;
        grid.updateOffset = false;
        List<string> inits = new List<string>();
        grid.onInitializeItem = (item, wrap, real) => inits.Add(item.name + ":" + real);

        grid.Length = 7;
        grid.RePosition();
        Assert.Equal(new[] { "item0:0", "item1:1", "item2:2", "item3:3" }, inits);
        Assert.Equal(new Vector3(80, -50, 0), go.transform.GetChild(3).localPosition);
        Assert.Equal(new Vector2(160, 200), ((RectTransform)go.transform).sizeDelta);

        // Scrolled down two and a half lines: the children move on to lines 2 and 3, entries 4 to
        // 7, and the one past the seven entries is hidden.
        inits.Clear();
        ((RectTransform)go.transform).anchoredPosition = new Vector2(0, 125);
        grid.UpdateOffset();
        Assert.Equal(new[] { "item0:4", "item1:5", "item2:6" }, inits);
        Assert.Equal(new Vector3(0, -100, 0), go.transform.GetChild(0).localPosition);
        Assert.False(go.transform.GetChild(3).gameObject.activeSelf);
    }

    [Fact]
    public void DelayCallCallsBackEachIntervalUntilStopped()
    {
        EngineLoop.Reset();
        int calls = 0;
        object seen = null;
        DelayCall dc = new DelayCall(args => { calls++; seen = args[0]; }, 0.1f, true, true, "arg");
        // A frame is 1/30 s: nothing before 0.1 s, then one call every 0.1 s.
        EngineLoop.Tick();
        EngineLoop.Tick();
        Assert.Equal(0, calls);
        for (int i = 0; i < 10; i++)
            EngineLoop.Tick();
        Assert.Equal(3, calls);
        Assert.Equal("arg", seen);
        dc.Stop();
        for (int i = 0; i < 10; i++)
            EngineLoop.Tick();
        Assert.Equal(3, calls);
    }
}
