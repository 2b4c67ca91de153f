// Stands in for xLua's attribute markers and their enums (the code-generation and hotfix markers).
// They carry no behaviour here: the runtime in this folder finds wrappers and hotfix fields directly.
using System;

namespace XLua
{
    /// <summary>
    /// In this stub HotfixFlag has only these two values. xLua's HotfixFlag is a set of flags with
    /// further options for its hotfix generator.
    /// </summary>
    public enum HotfixFlag
    {
        Stateless = 0,
        Stateful = 1
    }

    public enum GenFlag
    {
        No = 0,
        GCOptimize = 1
    }

    public enum OptimizeFlag
    {
        Default = 0,
        PackAsTable = 1
    }

    public enum LazyMemberTypes
    {
        Method,
        FieldGet,
        FieldSet,
        PropertyGet,
        PropertySet
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class HotfixAttribute : Attribute
    {
        public HotfixFlag Flag { get; private set; }
        public HotfixAttribute(HotfixFlag e = HotfixFlag.Stateless) { Flag = e; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class LuaCallCSharpAttribute : Attribute
    {
        public GenFlag Flag { get; private set; }
        public LuaCallCSharpAttribute(GenFlag flag = GenFlag.No) { Flag = flag; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class CSharpCallLuaAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class GCOptimizeAttribute : Attribute
    {
        public OptimizeFlag Flag { get; private set; }
        public GCOptimizeAttribute(OptimizeFlag flag = OptimizeFlag.Default) { Flag = flag; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class BlackListAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class ReflectionUseAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class DoNotGenAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class AdditionalPropertiesAttribute : Attribute { }
}
