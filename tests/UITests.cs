/*
 * One test drives three widgets on bare GameObjects after resetting the engine world. First, a
 * two-tab group reports the selected tab and swaps its looks. Then a SmartGridEx binds four
 * children to seven entries and rebinds them on scroll. Last, a TweenManager move is checked
 * midway and at its end.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The reusable widgets the panels use most: tab groups over UGUIEventListener, the
// virtualised list SmartGridEx and TweenManager's moves.
public class UITests
{
    [Fact]
    public void TabsListAndTweenRespondAsThePanelsUseThem()
    {
        EngineLoop.Reset();
        GameObject[] buttons = { new GameObject("Tab1"), new GameObject("Tab2") };
        var looks = new List<Dictionary<string, GameObject>>();
        foreach (GameObject b in buttons)
            looks.Add(new Dictionary<string, GameObject> { { "up", new GameObject("up") }, { "down", new GameObject("down") } });
        var chosen = new List<int>();
        TabButtonGroupController.create(buttons, 1, i => chosen.Add(i), looks);
        ExecuteEvents.Execute(buttons[1], new PointerEventData(null), ExecuteEvents.pointerDownHandler);
        // create already reported its starting tab as 1. Pressing the second button, array index
        // 1, reports 2, so the indices passed back are one-based.
        Assert.Equal(new[] { 1, 2 }, chosen);
        Assert.True(looks[1]["down"].activeSelf && looks[0]["up"].activeSelf);
        Assert.False(looks[0]["down"].activeSelf || looks[1]["up"].activeSelf);

        GameObject go = new GameObject("Content", typeof(RectTransform));
        for (int i = 0; i < 4; i++)
            new GameObject("item" + i, typeof(RectTransform)).transform.SetParent(go.transform, false);
        SmartGridEx grid = go.AddComponent<SmartGridEx>();
        grid.cell_x = 80;
        grid.cell_y = 50;
        grid.ConstraintCount = 2;
        grid.updateOffset = false;
        var inits = new List<string>();
        grid.onInitializeItem = (item, wrap, real) => inits.Add(item.name + ":" + real);
        grid.Length = 7;
        grid.RePosition();
        // Two columns of 80 give a width of 160. Seven entries in two columns need 4 rows of 50, a
        // height of 200.
        Assert.Equal(new Vector2(160, 200), ((RectTransform)go.transform).sizeDelta);
        // Scrolled down two and a half lines: the children move on to entries 4 to 7, and the one
        // past the seven entries is hidden.
        inits.Clear();
        ((RectTransform)go.transform).anchoredPosition = new Vector2(0, 125);
        grid.UpdateOffset();
        Assert.Equal(new[] { "item0:4", "item1:5", "item2:6" }, inits);
        // Entry 4 is row 2, column 0, so its cell sits at 2 × -50 = -100 on y and 0 on x.
        Assert.Equal(new Vector3(0, -100, 0), go.transform.GetChild(0).localPosition);
        // The fourth child would map to entry 7, past the last index, 6.
        Assert.False(go.transform.GetChild(3).gameObject.activeSelf);

        new GameObject("Tweens").AddComponent<TweenManager>();
        RectTransform rect = (RectTransform)new GameObject("Panel", typeof(RectTransform)).transform;
        int completed = 0;
        TweenManager.Instance.DoLocalMove(rect, 30f, -60f, 0.5f, () => completed++);
        for (int i = 0; i < 5; i++) EngineLoop.Tick();
        // Five ticks into the half-second move, x must lie strictly between its start and its
        // target.
        Assert.InRange(rect.localPosition.x, 1f, 29f);
        for (int i = 0; i < 20; i++) EngineLoop.Tick();
        // After 25 ticks in all, the move has landed exactly on its target.
        Assert.Equal(new Vector3(30f, -60f, 0f), rect.localPosition);
        // The completion callback ran once, not once per tick after the end.
        Assert.Equal(1, completed);
    }
}
