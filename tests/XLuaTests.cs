using System;
using XLua;
using XLua.CSObjectWrap;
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
    static XLuaTests()
    {
        LuaEnv.AddIniter((env, translator) =>
        {
            translator.DelayWrapLoader(typeof(QuestItemCount), QuestItemCountWrap.__Register);
            translator.DelayWrapLoader(typeof(LogManager), LogManagerWrap.__Register);
        });
    }

    [Fact]
    public void WrappedObjectFieldsAndStaticGetter()
    {
        using (LuaEnv env = new LuaEnv())
        {
            object[] r = env.DoString(@"
                local q = CS.QuestItemCount()
                q.ID = 9007199254740993; q.Count = 3
                local log = CS.LogManager.Instance
                log:Log('a', 1, nil)
                return q.ID, q.Count, log == CS.LogManager.Instance, q.Missing");
            Assert.Equal(9007199254740993L, r[0]);
            Assert.Equal(3L, r[1]);
            Assert.Equal(true, r[2]);
            Assert.Null(r[3]);
        }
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
                return p:Add(4), p:Add('x'), CS.XLuaProbe.Counter, CS.System.Math.Max(3, 7)");
            Assert.Equal(10L, r[0]);
            Assert.Equal("6x", r[1]);
            Assert.Equal(42, XLuaProbe.Counter);
            Assert.Equal(7L, r[3]);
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
        }
    }
}
