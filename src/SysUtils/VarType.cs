/*
 * Defines the single set of numeric type codes used by Var, VarList and the stream tags, with a
 * range check and a readable name for each code.
 */
namespace SysUtils
{
    /// <summary>
    /// Type codes of Var, VarList and the wire tags, the same numbers everywhere (see the comment
    /// in Var.cs: 1 bool ... 10 ObjID ... 12 userdata).
    /// </summary>
    public class VarType
    {
        public const int Unknown = 0;
        public const int Bool = 1;
        public const int Byte = 2;
        public const int Word = 3;
        public const int Int = 4;
        public const int Int64 = 5;
        public const int Float = 6;
        public const int Double = 7;
        public const int String = 8;
        public const int Pointer = 9;
        public const int Object = 10;
        public const int UserData = 12;
        public const int _WideStr = 13;

        public static bool IsValid(int type)
        {
            // Accepts 1 through 13 except 11, which has no code, so 0, 11 and 14 are invalid.
            return type >= Bool && type <= _WideStr && type != 11;
        }

        public static string GetString(int type)
        {
            switch (type)
            {
                case Bool: return "bool";
                case Byte: return "byte";
                case Word: return "word";
                case Int: return "int";
                case Int64: return "int64";
                case Float: return "float";
                case Double: return "double";
                case String: return "string";
                case Pointer: return "pointer";
                case Object: return "object";
                case UserData: return "userdata";
                case _WideStr: return "widestr";
                // Any code without a name, including 0 and 11, gives "unknown", so a raw wire tag
                // can be logged without checking it first.
                default: return "unknown";
            }
        }
    }
}
