// Stands in for xLua's reflection fallback: types without a generated wrapper get the same metatable
// and class-table shape, with members found by reflection and overloads chosen by argument count and types.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class ObjectTranslator
    {
        class Reg { public int idx; public string name; public lua_CSFunction fn; }
        class Reflected { public List<Reg> obj = new List<Reg>(); public List<Reg> cls = new List<Reg>(); public lua_CSFunction ctor; }

        static readonly Dictionary<Type, Reflected> reflected = new Dictionary<Type, Reflected>();

        void ReflectionRegister(IntPtr L, Type type, bool objectPart, bool classPart)
        {
            Reflected r;
            lock (reflected)
            {
                if (!reflected.TryGetValue(type, out r)) { r = Reflect(type); reflected[type] = r; }
            }
            if (objectPart)
            {
                Utils.BeginObjectRegister(type, L, this, 0, 0, 0, 0);
                foreach (Reg g in r.obj) Utils.RegisterFunc(L, g.idx, g.name, g.fn);
                Utils.EndObjectRegister(type, L, this, null, null, null, type.IsArray ? (lua_CSFunction)ArrayIndexer : null, type.IsArray ? (lua_CSFunction)ArrayNewIndexer : null);
            }
            if (classPart)
            {
                Utils.BeginClassRegister(type, L, r.ctor, 0, 0, 0);
                foreach (Reg g in r.cls) Utils.RegisterFunc(L, g.idx, g.name, g.fn);
                Utils.EndClassRegister(type, L, this);
            }
        }

        // C# operators as the metamethods Lua calls with both operands, e.g. Vector3 + Vector3.
        static readonly Dictionary<string, string> operators = new Dictionary<string, string>
        {
            { "op_Addition", "__add" }, { "op_Subtraction", "__sub" }, { "op_Multiply", "__mul" },
            { "op_Division", "__div" }, { "op_Equality", "__eq" },
            { "op_LessThan", "__lt" }, { "op_LessThanOrEqual", "__le" }
        };

        static bool Callable(MethodInfo m)
        {
            return !m.IsGenericMethodDefinition && (!m.IsSpecialName || m.Name == "get_Item" || m.Name == "set_Item");
        }

        static Reflected Reflect(Type type)
        {
            Reflected r = new Reflected();
            const BindingFlags inst = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            const BindingFlags stat = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            foreach (var g in type.GetMethods(inst).Where(Callable).GroupBy(m => m.Name))
                r.obj.Add(new Reg { idx = Utils.METHOD_IDX, name = g.Key, fn = MethodCallback(g.ToArray(), 2, false) });
            foreach (FieldInfo f in type.GetFields(inst))
            {
                r.obj.Add(new Reg { idx = Utils.GETTER_IDX, name = f.Name, fn = FieldGetter(f) });
                if (!f.IsInitOnly) r.obj.Add(new Reg { idx = Utils.SETTER_IDX, name = f.Name, fn = FieldSetter(f) });
            }
            foreach (PropertyInfo p in type.GetProperties(inst))
            {
                if (p.GetIndexParameters().Length > 0) continue;
                if (p.GetGetMethod() != null) r.obj.Add(new Reg { idx = Utils.GETTER_IDX, name = p.Name, fn = MethodCallback(new MethodBase[] { p.GetGetMethod() }, 1, false) });
                if (p.GetSetMethod() != null) r.obj.Add(new Reg { idx = Utils.SETTER_IDX, name = p.Name, fn = MethodCallback(new MethodBase[] { p.GetSetMethod() }, 1, false) });
            }
            foreach (var g in type.GetMethods(stat).Where(m => Callable(m) && !m.IsSpecialName).GroupBy(m => m.Name))
                r.cls.Add(new Reg { idx = Utils.CLS_IDX, name = g.Key, fn = MethodCallback(g.ToArray(), 1, false) });
            foreach (FieldInfo f in type.GetFields(stat))
            {
                r.cls.Add(new Reg { idx = Utils.CLS_GETTER_IDX, name = f.Name, fn = FieldGetter(f) });
                if (!f.IsInitOnly && !f.IsLiteral) r.cls.Add(new Reg { idx = Utils.CLS_SETTER_IDX, name = f.Name, fn = FieldSetter(f) });
            }
            foreach (PropertyInfo p in type.GetProperties(stat))
            {
                if (p.GetIndexParameters().Length > 0) continue;
                if (p.GetGetMethod() != null) r.cls.Add(new Reg { idx = Utils.CLS_GETTER_IDX, name = p.Name, fn = MethodCallback(new MethodBase[] { p.GetGetMethod() }, 1, false) });
                if (p.GetSetMethod() != null) r.cls.Add(new Reg { idx = Utils.CLS_SETTER_IDX, name = p.Name, fn = MethodCallback(new MethodBase[] { p.GetSetMethod() }, 1, false) });
            }
            // Only the seven operators in the table become metamethods in this stub, unlike xLua,
            // which also maps others such as op_Modulus to __mod and op_UnaryNegation to __unm.
            foreach (var g in type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .Where(m => m.IsSpecialName && operators.ContainsKey(m.Name)).GroupBy(m => m.Name))
                r.obj.Add(new Reg { idx = Utils.OBJ_META_IDX, name = operators[g.Key], fn = MethodCallback(g.ToArray(), 1, false) });
            if (type.IsEnum) r.cls.Add(new Reg { idx = Utils.CLS_IDX, name = "__CastFrom", fn = CastFrom(type) });
            if (!type.IsAbstract && !type.IsInterface && !type.ContainsGenericParameters)
            {
                ConstructorInfo[] ctors = type.GetConstructors();
                if (ctors.Length > 0 || type.IsValueType) r.ctor = MethodCallback(ctors, 2, true, type);
            }
            return r;
        }

        static lua_CSFunction FieldGetter(FieldInfo f)
        {
            return L =>
            {
                try
                {
                    ObjectTranslator t = ObjectTranslatorPool.Instance.Find(L);
                    t.PushAny(L, f.GetValue(f.IsStatic ? null : t.FastGetCSObj(L, 1)));
                    return 1;
                }
                catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
            };
        }

        static lua_CSFunction FieldSetter(FieldInfo f)
        {
            return L =>
            {
                try
                {
                    ObjectTranslator t = ObjectTranslatorPool.Instance.Find(L);
                    int v = f.IsStatic ? 1 : 2;
                    if (t.ArgScore(L, v, f.FieldType) == 0)
                        return LuaAPI.luaL_error(L, "invalid value for " + f.DeclaringType + "." + f.Name);
                    f.SetValue(f.IsStatic ? null : t.FastGetCSObj(L, 1), Default(t.GetObject(L, v, f.FieldType), f.FieldType));
                    return 0;
                }
                catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
            };
        }

        // (array, key): true and the element at an integer key, 0-based as in C#, or false for other keys.
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int ArrayIndexer(IntPtr L)
        {
            try
            {
                ObjectTranslator t = ObjectTranslatorPool.Instance.Find(L);
                if (!LuaAPI.lua_isint64(L, 2)) { LuaAPI.lua_pushboolean(L, false); return 1; }
                LuaAPI.lua_pushboolean(L, true);
                t.PushAny(L, ((Array)t.FastGetCSObj(L, 1)).GetValue(LuaAPI.lua_toint64(L, 2)));
                return 2;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
        }

        // (array, key, value): sets the element at an integer key and answers true, or answers false.
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int ArrayNewIndexer(IntPtr L)
        {
            try
            {
                ObjectTranslator t = ObjectTranslatorPool.Instance.Find(L);
                if (!LuaAPI.lua_isint64(L, 2)) { LuaAPI.lua_pushboolean(L, false); return 1; }
                Array a = (Array)t.FastGetCSObj(L, 1);
                Type et = a.GetType().GetElementType();
                a.SetValue(Default(t.GetObject(L, 3, et), et), LuaAPI.lua_toint64(L, 2));
                LuaAPI.lua_pushboolean(L, true);
                return 1;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
        }

        static lua_CSFunction CastFrom(Type enumType)
        {
            return L =>
            {
                try
                {
                    ObjectTranslator t = ObjectTranslatorPool.Instance.Find(L);
                    if (LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)
                        t.PushAny(L, Enum.Parse(enumType, LuaAPI.lua_tostring(L, 1)));
                    else t.PushAny(L, Enum.ToObject(enumType, LuaAPI.lua_toint64(L, 1)));
                    return 1;
                }
                catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
            };
        }

        /// <summary>
        /// A Lua function over a group of overloads. Instance methods take self at 1 and arguments from 2
        /// (start 2); static methods and property accessors of the getter/setter tables take arguments from 1 or
        /// self at 1 (start 1, the accessor's own parameters then follow self).
        /// </summary>
        internal static lua_CSFunction MethodCallback(MethodBase[] group, int start, bool ctor, Type valueType = null)
        {
            return L =>
            {
                try
                {
                    ObjectTranslator t = ObjectTranslatorPool.Instance.Find(L);
                    if (ctor)
                    {
                        if (valueType != null && valueType.IsValueType && LuaAPI.lua_gettop(L) == 1)
                        {
                            t.PushAny(L, Activator.CreateInstance(valueType));
                            return 1;
                        }
                        return t.Invoke(L, group, null, 2);
                    }
                    bool isStatic = group[0].IsStatic;
                    int first = start;
                    object self = null;
                    if (!isStatic)
                    {
                        self = t.FastGetCSObj(L, 1);
                        first = 2;
                        if (self == null) return LuaAPI.luaL_error(L, "invalid self for " + group[0].DeclaringType + "." + group[0].Name + ", use obj:" + group[0].Name + "()");
                    }
                    return t.Invoke(L, group, self, first);
                }
                catch (TargetInvocationException e) { return LuaAPI.luaL_error(L, "c# exception:" + e.InnerException); }
                catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
            };
        }

        static bool IsParams(ParameterInfo p) { return p.ParameterType.IsArray && p.IsDefined(typeof(ParamArrayAttribute), false); }

        int Score(IntPtr L, MethodBase m, int first, int top)
        {
            ParameterInfo[] ps = m.GetParameters();
            int li = first, s = 1;
            for (int i = 0; i < ps.Length; i++)
            {
                ParameterInfo p = ps[i];
                if (p.IsOut && p.ParameterType.IsByRef) continue;
                if (i == ps.Length - 1 && IsParams(p))
                {
                    if (li == top && ArgScore(L, li, p.ParameterType) == 2) return s + 2;
                    for (; li <= top; li++) if (ArgScore(L, li, p.ParameterType.GetElementType()) == 0) return -1;
                    return s;
                }
                if (li > top) { if (p.IsOptional) continue; return -1; }
                int c = ArgScore(L, li++, p.ParameterType);
                if (c == 0) return -1;
                s += c;
            }
            return li <= top ? -1 : s;
        }

        object[] Args(IntPtr L, MethodBase m, int first, int top)
        {
            ParameterInfo[] ps = m.GetParameters();
            object[] args = new object[ps.Length];
            int li = first;
            for (int i = 0; i < ps.Length; i++)
            {
                ParameterInfo p = ps[i];
                Type pt = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                if (p.IsOut && p.ParameterType.IsByRef) { args[i] = Default(null, pt); continue; }
                if (i == ps.Length - 1 && IsParams(p) && !(li == top && ArgScore(L, li, pt) == 2))
                {
                    Type et = pt.GetElementType();
                    Array a = Array.CreateInstance(et, Math.Max(0, top - li + 1));
                    for (int k = 0; li <= top; k++, li++) a.SetValue(Default(GetObject(L, li, et), et), k);
                    args[i] = a;
                    continue;
                }
                if (li > top) { args[i] = p.HasDefaultValue ? p.DefaultValue : Type.Missing; continue; }
                args[i] = Default(GetObject(L, li++, pt), pt);
            }
            return args;
        }

        /// <summary>Calls the best-scoring overload with the Lua arguments from first to the top; pushes the result and out/ref values.</summary>
        internal int Invoke(IntPtr L, MethodBase[] group, object self, int first)
        {
            int top = LuaAPI.lua_gettop(L);
            MethodBase best = null;
            int bestScore = -1;
            foreach (MethodBase m in group)
            {
                int s = Score(L, m, first, top);
                if (s > bestScore) { best = m; bestScore = s; }
            }
            if (best == null)
                return LuaAPI.luaL_error(L, "invalid arguments to " + (group.Length > 0 ? group[0].DeclaringType + "." + group[0].Name : "constructor"));
            object[] args = Args(L, best, first, top);
            object ret = best is ConstructorInfo ? ((ConstructorInfo)best).Invoke(args) : best.Invoke(self, args);
            int n = 0;
            if (best is ConstructorInfo || ((MethodInfo)best).ReturnType != typeof(void)) { PushAny(L, ret); n++; }
            ParameterInfo[] ps = best.GetParameters();
            for (int i = 0; i < ps.Length; i++)
                if (ps[i].ParameterType.IsByRef) { PushAny(L, args[i]); n++; }
            return n;
        }
    }
}
