/*
 * Each test builds what it needs on its own. The web-config test resets the engine world and
 * blanks every global it then checks, so values left by an earlier test cannot pass it. The load
 * runs through the same managers the launch adds, and the asserts read what it wrote into
 * GlobalData and ShopDefine. The other tests exercise the asset loader and the static parsing and
 * time helpers directly, with no server.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Rules the config tables and resource loads rest on: values that cannot be read, a missing asset,
// server timestamps as floats.
public class ServicesTests
{
    [Fact]
    public void WebStreamManagerFillsGlobalDataFromTheResourceServer()
    {
        EngineLoop.Reset();
        GameFixture.StartResServer();
        // Cleared first, so each assert below can only pass on a value the web config load wrote.
        GlobalData.LoginServerPath = null;
        GlobalData.HeartBeat = 0;
        GlobalData.NoticeList = new List<NoticePanelItem>();
        ShopDefine.mRmbList.Clear();
        // The managers Updater adds before it asks for the web config.
        GameObject launch = new GameObject("Launch");
        launch.AddComponent<PluginsManager>();
        WebStreamManager web = launch.AddComponent<WebStreamManager>();
        launch.AddComponent<PlayerPrefsManager>();
        launch.AddComponent<QualityManager>();
        launch.AddComponent<ClientEventManager>();
        bool done = false;
        web.LoadAllWebConfig(() => done = true, code => Assert.Fail("web config error " + code));
        // Ticks until both the completion callback has run and exactly one notice has arrived; the
        // error callback fails the test outright.
        Assert.True(GameFixture.TickUntil(() => done && GlobalData.NoticeList.Count == 1, 10));

        Assert.Equal("http://127.0.0.1:8781/login", GlobalData.LoginServerPath);
        Assert.Equal(10, GlobalData.HeartBeat);
        Assert.Equal(new[] { 0.99, 4.99 }, ShopDefine.mRmbList.Select(i => i.Price));
        Assert.Equal("Welcome", GlobalData.NoticeList[0].title);
        Assert.Contains("Effect/common_hit", GlobalData.GetInstResList(10630006));
    }

    [Fact]
    public void MissingAssetAnswersNull()
    {
        EngineLoop.Reset();
        IResManager res = new GameObject("Launch").AddComponent<IResManager>();
        bool called = false;
        // Starts non-null, so the null assert proves the callback wrote null rather than never
        // running.
        Object got = new GameObject("x");
        res.LoadAsset("Config/no_such_table", (o, obj) => { called = true; got = o; }, null, ".bytes", false);
        // A single engine tick is enough for the missing asset's callback to run.
        EngineLoop.Tick();
        Assert.True(called);
        Assert.Null(got);
    }

    [Fact]
    public void TableValuesThatCannotBeReadCountAsZeroOrAreSkipped()
    {
        // A leading space still parses to 12; letters and the empty string both give 0.
        Assert.Equal(new[] { 12, 0, 0 }, new[] { GameTools.IntParse(" 12"), GameTools.IntParse("abc"), "".IntParse() });
        Assert.Equal(0L, "12x".LongParse());
        // A comma is not read as a decimal point, so the whole value fails and gives 0.
        Assert.Equal(0f, "1,5".FloatParse());
        Assert.Equal(new Vector3(1, 2, 0), StringParseUntil.ParseStr2Vec3("1,2"));
        // The bad item becomes 0 in its place, so the later items keep their positions.
        Assert.Equal(new List<int> { 3, 0, 4 }, StringParseUntil.ParseStr2IntList("3,x,4"));
        // The pair that will not split is dropped instead of becoming a zero entry, and the good
        // keys keep their order.
        Dictionary<long, int> items = StringParseUntil.ParseStr2LongDic("1001:2;1002:5;bad");
        Assert.Equal(new[] { 1001L, 1002L }, items.Keys);
        Assert.Equal(5, items[1002]);
    }

    [Fact]
    public void Long2FloatKeepsLowDigitsSoTimestampsSubtractExactly()
    {
        long start = 1700000001234L, end = 1700000004734L;
        // Near 1.7e12, adjacent floats are 131072 apart, so converting the raw values could never
        // leave a difference of exactly 3500. Long2Float with 7 must therefore drop the high
        // digits before the conversion.
        Assert.Equal(3500f, GameTools.Long2Float(end, 7) - GameTools.Long2Float(start, 7));
    }
}
