using System;
using System.Collections.Generic;

namespace SysUtils
{
    /// <summary>
    /// An ordered list of typed values: message arguments both ways. Lists taken with GetVarList come
    /// from a pool and go back with Collect. Type codes are those of SysUtils.VarType.
    /// </summary>
    public class VarList
    {
        /// <summary>
        /// This nested VarType hides SysUtils.VarType inside VarList, which is why GetType names
        /// SysUtils.VarType.Unknown in full.
        /// </summary>
        public class VarType
        {
            public const int TYPE_BOOL = SysUtils.VarType.Bool;
            public const int TYPE_INT = SysUtils.VarType.Int;
            public const int TYPE_INT64 = SysUtils.VarType.Int64;
            public const int TYPE_FLOAT = SysUtils.VarType.Float;
            public const int TYPE_DOUBLE = SysUtils.VarType.Double;
            public const int TYPE_STRING = SysUtils.VarType.String;
            public const int TYPE_OBJECT = SysUtils.VarType.Object;
            public const int TYPE_USERDATA = SysUtils.VarType.UserData;
        }

        public enum VAR_TYPE
        {
            VTYPE_BOOL = VarType.TYPE_BOOL,
            VTYPE_INT = VarType.TYPE_INT,
            VTYPE_INT64 = VarType.TYPE_INT64,
            VTYPE_FLOAT = VarType.TYPE_FLOAT,
            VTYPE_DOUBLE = VarType.TYPE_DOUBLE,
            VTYPE_STRING = VarType.TYPE_STRING,
            VTYPE_OBJECT = VarType.TYPE_OBJECT,
            VTYPE_USERDATA = VarType.TYPE_USERDATA,
        }

        /// <summary>
        /// Data holds the boxed value. Clone copies the type code and the reference, so a byte[] in
        /// Data is shared by both copies.
        /// </summary>
        public struct VarData
        {
            public int nType;
            public object Data;

            public static VarData zero = new VarData(0, null);

            public VarData(int type, object data)
            {
                nType = type;
                Data = data;
            }

            public VarData Clone()
            {
                return new VarData(nType, Data);
            }
        }

        private static readonly Stack<VarList> s_pool = new Stack<VarList>();
        private readonly List<VarData> m_items = new List<VarData>();

        public VarList() { }

        public static VarList GetVarList()
        {
            lock (s_pool)
            {
                if (s_pool.Count > 0)
                {
                    // A popped list is already empty because Collect clears it before pushing.
                    return s_pool.Pop();
                }
            }
            // Created outside the lock; when the pool is empty each caller gets its own new list.
            return new VarList();
        }

        public void Collect()
        {
            Clear();
            lock (s_pool)
            {
                // Skips a list that is already pooled, so collecting it twice cannot hand the same
                // list to two later GetVarList callers; Contains scans the whole stack.
                if (!s_pool.Contains(this))
                {
                    s_pool.Push(this);
                }
            }
        }

        public void Clear()
        {
            m_items.Clear();
        }

        public int GetCount()
        {
            return m_items.Count;
        }

        public int GetType(int index)
        {
            if (index < 0 || index >= m_items.Count)
            {
                // An index out of range gives 0, the Unknown code, rather than throwing.
                return SysUtils.VarType.Unknown;
            }
            return m_items[index].nType;
        }

        public void AddBool(bool value) { m_items.Add(new VarData(VarType.TYPE_BOOL, value)); }
        public void AddInt(int value) { m_items.Add(new VarData(VarType.TYPE_INT, value)); }
        public void AddInt64(long value) { m_items.Add(new VarData(VarType.TYPE_INT64, value)); }
        public void AddFloat(float value) { m_items.Add(new VarData(VarType.TYPE_FLOAT, value)); }
        public void AddDouble(double value) { m_items.Add(new VarData(VarType.TYPE_DOUBLE, value)); }
        public void AddString(string value) { m_items.Add(new VarData(VarType.TYPE_STRING, value ?? string.Empty)); }
        public void AddObject(ObjID value) { m_items.Add(new VarData(VarType.TYPE_OBJECT, value)); }
        /// <summary>
        /// The array is cloned, so later changes to the caller's array do not reach the list; null
        /// becomes an empty array.
        /// </summary>
        public void AddUserData(byte[] value) { m_items.Add(new VarData(VarType.TYPE_USERDATA, value == null ? new byte[0] : (byte[])value.Clone())); }

        /// <summary>
        /// Appends a Var of any type code (record cells and properties come in as Var).
        /// </summary>
        public void AddVar(Var value)
        {
            // Stores value.Data as given; unlike AddUserData, no copy is made here.
            m_items.Add(new VarData(value.nType, value.Data));
        }

        /// <summary>
        /// Numeric getters convert between the numeric types; a wrong index or a non-numeric value
        /// gives 0, a non-string gives its text.
        /// </summary>
        public bool GetBool(int index)
        {
            object o = Get(index);
            if (o is bool) return (bool)o;
            return ToDouble(o) != 0;
        }

        public int GetInt(int index) { return (int)ToLong(Get(index)); }
        public long GetInt64(int index) { return ToLong(Get(index)); }
        public float GetFloat(int index) { return (float)ToDouble(Get(index)); }
        public double GetDouble(int index) { return ToDouble(Get(index)); }

        public string GetString(int index)
        {
            object o = Get(index);
            if (o == null) return string.Empty;
            // Invariant culture keeps number text fixed: a float 1.5 gives "1.5" under any system
            // locale, and a bool gives "True".
            return o as string ?? Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture);
        }

        public ObjID GetObject(int index)
        {
            object o = Get(index);
            return o is ObjID ? (ObjID)o : ObjID.zero;
        }

        public byte[] GetUserData(int index)
        {
            byte[] data = Get(index) as byte[];
            // Returns a copy, so the caller can change it without altering the list; the result is
            // null when the value is not a byte[].
            return data == null ? null : (byte[])data.Clone();
        }

        /// <summary>
        /// Replaces the value at index (record cells); false if there is none.
        /// </summary>
        public bool SetVar(int index, Var value)
        {
            if (index < 0 || index >= m_items.Count) return false;
            // Only replaces an existing value; the list never grows here, so record cells must
            // already exist.
            m_items[index] = new VarData(value.nType, value.Data);
            return true;
        }

        public Var GetVar(int index)
        {
            if (index < 0 || index >= m_items.Count)
            {
                return Var.zero;
            }
            return new Var(m_items[index].nType, m_items[index].Data);
        }

        private object Get(int index)
        {
            if (index < 0 || index >= m_items.Count)
            {
                return null;
            }
            return m_items[index].Data;
        }

        private static long ToLong(object o)
        {
            // Non-numeric types are tested first, because Convert.ToInt64 would otherwise try to
            // parse strings or throw on them.
            if (o == null || o is string || o is ObjID || o is byte[]) return 0;
            // Floating values go through a cast, which truncates toward zero: 2.7 gives 2 and -2.7
            // gives -2, where Convert.ToInt64 would round 2.7 to 3.
            if (o is float || o is double) return (long)Convert.ToDouble(o);
            // Integer types and bool convert directly; true gives 1.
            return Convert.ToInt64(o);
        }

        private static double ToDouble(object o)
        {
            if (o == null || o is string || o is ObjID || o is byte[]) return 0;
            return Convert.ToDouble(o);
        }
    }
}
