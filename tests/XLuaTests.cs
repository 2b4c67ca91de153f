using System;
using XLua;
using Xunit;

public class XLuaProbe
{
    public static int Counter;
    public int Value;
    public XLuaProbe() { }
    public XLuaProbe(int value) { Value = value; }
    public int Add(int a) { return Value + a; }
    public string Add(string a) { return Value + a; }
    public void Fail() { throw new InvalidOperationException("probe failed"); }
}

public class XLuaTests
{
    [Fact]
    public void LuaManagerRunsEntryScriptAndWrappedObjects()
    {
        UnityEngine.EngineLoop.Reset();
        UnityEngine.GameObject go = new UnityEngine.GameObject("Main");
        go.AddComponent<IResManager>();
        LuaManager lua = go.AddComponent<LuaManager>();
        lua.LuaStart();
        lua.RegistLuaCustomMsg();
        Assert.NotNull(lua.GetGlobalLuaValue<LuaTable>("CommonCustomProvider"));

        lua.ExcuteLua(@"
            local q = CS.QuestItemCount()
            q.ID = 9007199254740993; q.Count = 3
            local log = CS.LogManager.Instance
            log:Log('a', 1, nil)
            local id = CS.SysUtils.ObjID(3, 4)
            id.m_nSerial = 9
            local ok, err = pcall(log.Log, 'not a LogManager')
            local buff = CS.BuffShield()
            buff.mUnitId = 7
            result = { q.ID, q.Count, log == CS.LogManager.Instance, q.Missing, id,
                id == CS.SysUtils.ObjID(3, 9), CS.SysUtils.ObjID.zero:IsNull(), ok, err, buff.mUnitId }
            bad = select(2, pcall(CS.QuestItemCount, 1))");
        object[] r = lua.Lua.DoString("return table.unpack(result, 1, 10)");
        Assert.Equal(9007199254740993L, r[0]);
        Assert.Equal(3L, r[1]);
        Assert.Equal(true, r[2]);
        Assert.Null(r[3]);
        Assert.Equal(new SysUtils.ObjID(3, 9), r[4]);
        Assert.Equal(true, r[5]);
        Assert.Equal(true, r[6]);
        Assert.Equal(false, r[7]);
        Assert.Contains("c# exception:System.NullReferenceException", (string)r[8]);
        Assert.Equal(7L, r[9]);
        Assert.Contains("invalid arguments to QuestItemCount constructor", lua.GetGlobalLuaValue<string>("bad"));
        Assert.Throws<LuaException>(() => lua.ExcuteLua("CS.LogManager.Instance:Log()(1)"));
    }

    [Fact]
    public void ReflectedObjectMethodsFieldsStatics()
    {
        using (LuaEnv env = new LuaEnv())
        {
            object[] r = env.DoString(@"
                local p = CS.XLuaProbe(5)
                p.Value = p.Value + 1
                CS.XLuaProbe.Counter = 42
                local v = CS.UnityEngine.Vector3(1, 2, 3) + CS.UnityEngine.Vector3.up
                v.x = 5
                return p:Add(4), p:Add('x'), CS.XLuaProbe.Counter, CS.System.Math.Max(3, 7), v");
            Assert.Equal(10L, r[0]);
            Assert.Equal("6x", r[1]);
            Assert.Equal(42, XLuaProbe.Counter);
            Assert.Equal(7L, r[3]);
            Assert.Equal(new UnityEngine.Vector3(5, 3, 3), r[4]);
        }
    }

    [Fact]
    public void CSharpExceptionsBecomeLuaErrors()
    {
        using (LuaEnv env = new LuaEnv())
        {
            object[] r = env.DoString(@"
                local ok1, e1 = pcall(function() CS.XLuaProbe():Fail() end)
                local ok2, e2 = pcall(CS.QuestItemCount, 1)
                return ok1, e1, ok2, e2");
            Assert.Equal(false, r[0]);
            Assert.Contains("probe failed", (string)r[1]);
            Assert.Equal(false, r[2]);
            Assert.Contains("invalid arguments to QuestItemCount constructor", (string)r[3]);
            LuaException ex = Assert.Throws<LuaException>(() => env.DoString("CS.XLuaProbe():Fail()"));
            Assert.Contains("probe failed", ex.Message);
        }
    }

    [Fact]
    public void LuaFunctionAsDelegate()
    {
        using (LuaEnv env = new LuaEnv())
        {
            env.DoString("function join(a, b) return b .. ':' .. a end");
            Func<int, string, string> join = env.Global.Get<Func<int, string, string>>("join");
            Assert.Equal("x:7", join(7, "x"));
            Action fail = env.Global.Get<Action>("error");
            Assert.Throws<LuaException>(() => fail());

            var costs = new System.Collections.Generic.List<ItemCost> { new ItemCost { ID = 1, Count = 2 }, new ItemCost { ID = 2, Count = 9 } };
            env.Global.Set("costs", costs);
            object[] r = env.DoString(@"
                costs:Sort(function(a, b) return b.Count - a.Count end)
                local big = costs:Find(function(c) return c.Count > 5 end)
                return costs[0].ID, big.ID, coroutine.wrap(function() return costs.Count end)()");
            Assert.Equal(new object[] { 2L, 2L, 2L }, r);
        }
    }

    [Fact]
    public void LuaTableAsBridgedInterface()
    {
        using (LuaEnv env = new LuaEnv())
        {
            env.DoString("view = { log = '' } function view:on_create_view(id, n) self.log = self.log .. id .. n end");
            IDataView view = env.Global.Get<IDataView>("view");
            view.on_create_view("bag", 4);
            Assert.Equal("bag4", env.Global.GetInPath<string>("view.log"));
            Assert.Throws<LuaException>(() => view.on_delete_view("bag"));
        }
    }

    [Fact]
    public void HotfixReplacesMemberUntilRemoved()
    {
        UnityEngine.EngineLoop.Reset();
        SoundCheck sound = new UnityEngine.GameObject("sound").AddComponent<SoundCheck>();
        sound.Group = 3;
        using (LuaEnv env = new LuaEnv())
        {
            try
            {
                env.DoString("xlua.hotfix(CS.SoundCheck, 'get_Group', function(self) return self.Path == nil and 42 or 0 end)");
                Assert.Equal(42, sound.Group);
            }
            finally { env.DoString("xlua.hotfix(CS.SoundCheck, 'get_Group', nil)"); }
            Assert.Equal(3, sound.Group);
            Assert.Throws<LuaException>(() => env.DoString("xlua.hotfix(CS.SoundCheck, 'Missing', print)"));
        }
    }

    [Fact]
    public void RequireAsksCustomLoadersInOrder()
    {
        using (LuaEnv env = new LuaEnv())
        {
            env.AddLoader((ref string path) => path == "ui/panel" ? System.Text.Encoding.UTF8.GetBytes("return 'first'") : null);
            env.AddLoader((ref string path) => System.Text.Encoding.UTF8.GetBytes("return 'second'"));
            object[] r = env.DoString("return require 'ui/panel', require 'other'");
            Assert.Equal(new object[] { "first", "second" }, r);
        }
    }
}
