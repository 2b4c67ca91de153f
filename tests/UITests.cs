using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The UI's own classes: the panel manager, a grid that lays out its items, and DelayCall.
public class UITests
{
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
