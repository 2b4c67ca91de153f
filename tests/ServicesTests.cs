using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ServicesTests
{
    static IResManager StartResManager()
    {
        EngineLoop.Reset();
        GameObject launch = new GameObject("Launch");
        return launch.AddComponent<IResManager>();
    }

    [Fact]
    public void ConfigTableLoadsThroughIResManagerIntoLookups()
    {
        StartResManager();
        GlobalData.LoadSync = false;
        new LevelData().Init();
        EngineLoop.Tick();
        Assert.Equal(100, LevelData.GetExpByLevel(1));
        // Level k reads row k, and the last row only bounds the one before it.
        Assert.Equal(480, LevelData.GetExpByLevel(3));
        Assert.Equal(-1, LevelData.GetExpByLevel(4));

        // Without the web config's LoadSync a load answers on a later frame; with it, before
        // LoadAsset returns, as a unit's model set-up needs.
        Object loaded = null;
        IResManager.Instance.LoadAsset("Config/level_break", (o, obj) => loaded = o, null, ".xml");
        Assert.Null(loaded);
        EngineLoop.Tick();
        Assert.NotNull(loaded);
        GlobalData.LoadSync = true;
        loaded = null;
        IResManager.Instance.LoadAsset("Config/level_break", (o, obj) => loaded = o, null, ".xml");
        Assert.NotNull(loaded);
    }

    [Fact]
    public void PrepareAnswersOnALaterFrameAndLuaLoadsByFileName()
    {
        IResManager res = StartResManager();
        int complete = 0, error = 0;
        res.Prepare(() => complete++, () => error++);
        Assert.Equal(0, complete);
        EngineLoop.Tick();
        Assert.Equal(1, complete);
        Assert.Equal(0, error);
        res.SetLuaData();
        // Folders are not part of a script's name.
        Assert.False(string.IsNullOrEmpty(res.LoadLua("Lua/CommonCustomProvider")));
        Assert.Null(res.LoadLua("NoSuchScript"));
    }

    [Fact]
    public void MissingAssetAnswersNull()
    {
        StartResManager();
        bool called = false;
        Object got = new GameObject("x");
        IResManager.Instance.LoadAsset("Config/no_such_table", (o, obj) => { called = true; got = o; }, null, ".bytes", false);
        EngineLoop.Tick();
        Assert.True(called);
        Assert.Null(got);
    }

    [Fact]
    public void TextDataLooksUpItsTables()
    {
        StartResManager();
        new TextData().Init();
        EngineLoop.Tick();
        Assert.Equal("Time left: ", TextData.GetText("LeftTime"));
        Assert.Equal("The network connection was lost.", TextData.GetSystemByLua("sys_network_001"));
        // An unknown id shows as itself.
        Assert.Equal("no_such_text", TextData.GetText("no_such_text"));
        Assert.Equal("<color=#8FD14F>({0}'s team)</color>", TextData.GetCharacterTextUseColor("name_exclusive_team"));
        Assert.Equal("Gate Keeper", TextData.GetCharacterTextUseColor("20001"));
        Assert.Equal(2, TextData.GetTalkContentData(1).TalkContentItemDataList.Count);
        Assert.Equal("{0} of {1}", TextData.HandleStringFormat("%s of %d"));
    }

    [Fact]
    public void ParseHelpersAnswerZeroForBadInput()
    {
        Assert.Equal(12, GameTools.IntParse(" 12"));
        Assert.Equal(0, GameTools.IntParse("abc"));
        Assert.Equal(0, "".IntParse());
        Assert.Equal(0, ((string)null).LongParse());
        Assert.Equal(0L, "12x".LongParse());
        Assert.Equal(1.5f, "1.5".FloatParse());
        Assert.Equal(0f, "1,5".FloatParse());
        Assert.Equal(0d, GameTools.DoubleParse("n/a"));
    }

    [Fact]
    public void StringParseUntilSkipsWhatItCannotRead()
    {
        Assert.Equal(Vector3.zero, StringParseUntil.ParseStr2Vec3(""));
        Assert.Equal(new Vector3(1, 2, 0), StringParseUntil.ParseStr2Vec3("1,2"));
        Assert.Equal(new List<int> { 3, 0, 4 }, StringParseUntil.ParseStr2IntList("3,x,4"));
        Dictionary<long, int> items = StringParseUntil.ParseStr2LongDic("1001:2;1002:5;bad");
        Assert.Equal(2, items.Count);
        Assert.Equal(5, items[1002]);
        Assert.Empty(StringParseUntil.ParseStr2List("", ';'));
    }

    [Fact]
    public void Long2FloatKeepsLowDigitsSoTimestampsSubtractExactly()
    {
        long start = 1700000001234L, end = 1700000004734L;
        Assert.Equal(3500f, GameTools.Long2Float(end, 7) - GameTools.Long2Float(start, 7));
        Assert.Equal(3500f, GameTools.Long2Float(3500));
    }

    [Fact]
    public void ServerClockRunsFromTheTimeTheNetworkSets()
    {
        EngineLoop.Reset();
        TimeSyncManager sync = new GameObject("Main").AddComponent<TimeSyncManager>();
        sync.SetServerTime(1000000000000L);
        long now = sync.ServerNowTicks();
        Assert.InRange(now, 1000000000000L, 1000000005000L);
        Assert.InRange(sync.ServerNowSecond(), now / 1000, now / 1000 + 5);
        Assert.Equal("01:01:01", sync.CovertLongTimeToHms(3661));
    }
}
