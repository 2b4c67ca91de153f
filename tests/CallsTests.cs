using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The calls the game makes in forms its classes did not offer (issue 11).
public class CallsTests
{
    [Fact]
    public void DispatchEvent_with_no_one_or_two_values_reaches_the_listeners()
    {
        EngineLoop.Reset();
        ClientEventManager events = new GameObject("Launch").AddComponent<ClientEventManager>();
        var got = new List<object>();
        events.AddEventListener("E", arg => got.Add(arg));

        events.DispatchEvent("E");
        events.DispatchEvent("E", 5);
        events.DispatchEvent("E", "pkg", 6);

        Assert.Equal(3, got.Count);
        Assert.Null(got[0]);
        Assert.Equal(5, got[1]);
        Assert.Equal(new object[] { "pkg", 6 }, (object[])got[2]);
    }

    [Fact]
    public void Once_timer_passes_its_loose_arguments_to_the_callback()
    {
        EngineLoop.Reset();
        TimerManager timers = new GameObject("Main").AddComponent<TimerManager>();
        object[] got = null;
        timers.AddOnceTimer("t", 0f, args => got = args, "go", 2);

        timers.OnUpdate();

        Assert.Equal(new object[] { "go", 2 }, got);
    }
}
