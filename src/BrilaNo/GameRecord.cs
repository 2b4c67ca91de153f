using System.Collections.Generic;
using SysUtils;

namespace BrilaNo
{
    /// <summary>
    /// One cell read from a record. Converts to Var, so callers may hold it as either.
    /// </summary>
    public struct GameRecordData
    {
        public int nType;
        public object Data;

        public GameRecordData(int type, object data)
        {
            nType = type;
            Data = data;
        }

        /// <summary>
        /// Builds a new Var from the same type code and data, so a GameRecordData can be passed
        /// wherever a Var is expected.
        /// </summary>
        public static implicit operator Var(GameRecordData d)
        {
            return new Var(d.nType, d.Data);
        }
    }

    /// <summary>
    /// A server table owned by an object: typed columns, rows of VarList. Rows and columns count
    /// from 0; out-of-range access fails (false, or the default value).
    /// </summary>
    public class GameRecord
    {
        private string m_name = string.Empty;
        private int m_tid;
        /// <summary>
        /// The column count is this list's Count, and entry c is the type code of column c.
        /// </summary>
        private readonly List<int> m_colTypes = new List<int>();
        private readonly List<VarList> m_rows = new List<VarList>();

        public GameRecord() { }

        public GameRecord(int tid)
        {
            m_tid = tid;
        }

        public int GetTid() { return m_tid; }

        public List<VarList> GetRowSet() { return m_rows; }

        public void SetName(string name) { m_name = name ?? string.Empty; }
        public string GetName() { return m_name; }

        /// <summary>
        /// Grows by appending Unknown types and shrinks by trimming from the end, so going from 3
        /// to 5 adds two Unknown columns and going from 5 to 2 drops columns 2 to 4. Only the type
        /// list changes; rows already present are left as they are.
        /// </summary>
        public void SetColCount(int colCount)
        {
            while (m_colTypes.Count < colCount) m_colTypes.Add(SysUtils.VarType.Unknown);
            if (m_colTypes.Count > colCount) m_colTypes.RemoveRange(colCount, m_colTypes.Count - colCount);
        }

        public int GetColcount() { return m_colTypes.Count; }

        public bool SetColType(int col, int colType)
        {
            if (col < 0 || col >= m_colTypes.Count || !SysUtils.VarType.IsValid(colType)) return false;
            m_colTypes[col] = colType;
            return true;
        }

        public int GetColType(int col)
        {
            if (col < 0 || col >= m_colTypes.Count) return SysUtils.VarType.Unknown;
            return m_colTypes[col];
        }

        public int GetRowCount() { return m_rows.Count; }

        /// <summary>
        /// Inserts an empty row (each cell the default of its column type) before nIndex; an index
        /// past the end, or negative, appends.
        /// </summary>
        public bool InsertRow(int nIndex)
        {
            VarList row = new VarList();
            for (int c = 0; c < m_colTypes.Count; ++c)
            {
                row.AddVar(DefaultOf(m_colTypes[c]));
            }
            // With 3 rows, an index of 7 or -1 becomes 3, so the row goes last.
            if (nIndex < 0 || nIndex > m_rows.Count) nIndex = m_rows.Count;
            m_rows.Insert(nIndex, row);
            return true;
        }

        public bool DeleteRow(int nIndex)
        {
            if (nIndex < 0 || nIndex >= m_rows.Count) return false;
            m_rows.RemoveAt(nIndex);
            return true;
        }

        /// <summary>
        /// Removes every row but keeps the column types, so later inserted rows get the same
        /// layout.
        /// </summary>
        public void ClearRow() { m_rows.Clear(); }

        /// <summary>
        /// The first row from startPos (going down, or up when backward) whose cell in col equals
        /// varVal; -1 if none.
        /// </summary>
        public int FindRow(int col, Var varVal, int startPos, bool backward)
        {
            if (col < 0 || col >= m_colTypes.Count) return -1;
            int step = backward ? -1 : 1;
            // The loop stops as soon as r leaves 0..Count-1, so a startPos outside the rows
            // returns -1 at once. Going backward from 4 checks rows 4, 3, 2, 1 and 0.
            for (int r = startPos; r >= 0 && r < m_rows.Count; r += step)
            {
                if (SameValue(m_rows[r].GetVar(col), varVal)) return r;
            }
            return -1;
        }

        /// <summary>
        /// Stores value in the cell, converted to the column's type.
        /// </summary>
        public bool SetValue(int row, int col, Var varVal)
        {
            if (row < 0 || row >= m_rows.Count || col < 0 || col >= m_colTypes.Count) return false;
            // For an Int column, a Double 2.9 goes through ToInt64 and is stored as Int 2.
            return m_rows[row].SetVar(col, Convert(varVal, m_colTypes[col]));
        }

        public bool GetValue(int row, int col, ref Var retVal)
        {
            if (row < 0 || row >= m_rows.Count || col < 0 || col >= m_colTypes.Count) return false;
            retVal = m_rows[row].GetVar(col);
            return true;
        }

        public bool GetInt(int row, int col, ref int retVal)
        {
            Var v = Var.zero;
            if (!GetValue(row, col, ref v)) return false;
            // The long is cast without a range check, so only its low 32 bits survive.
            retVal = (int)ToInt64(v);
            return true;
        }

        public bool GetInt64(int row, int col, ref long retVal)
        {
            Var v = Var.zero;
            if (!GetValue(row, col, ref v)) return false;
            retVal = ToInt64(v);
            return true;
        }

        public bool GetFloat(int row, int col, ref float retVal)
        {
            Var v = Var.zero;
            if (!GetValue(row, col, ref v)) return false;
            retVal = (float)ToDouble(v);
            return true;
        }

        public bool GetDouble(int row, int col, ref double retVal)
        {
            Var v = Var.zero;
            if (!GetValue(row, col, ref v)) return false;
            retVal = ToDouble(v);
            return true;
        }

        public bool GetBool(int row, int col, ref bool retVal)
        {
            Var v = Var.zero;
            if (!GetValue(row, col, ref v)) return false;
            // A Bool cell is read directly, and any other cell counts as true when its integer
            // value is nonzero. String, ObjID and byte-array cells are therefore false, because
            // ToInt64 gives 0 for them.
            retVal = v.nType == SysUtils.VarType.Bool ? v.GetBool() : ToInt64(v) != 0;
            return true;
        }

        public string GetString(int row, int col)
        {
            Var v = Var.zero;
            if (!GetValue(row, col, ref v)) return string.Empty;
            // A missing cell or a null string both come back as an empty string, never null.
            return v.GetString() ?? string.Empty;
        }

        /// <summary>
        /// Empties rows, column types and the name, but the tid from the constructor is kept.
        /// </summary>
        public void ReleaseAll()
        {
            m_rows.Clear();
            m_colTypes.Clear();
            m_name = string.Empty;
        }

        /// <summary>
        /// Maps each known type to its zero value, such as an empty string, ObjID.zero or an empty
        /// byte array. Any other code gives Var.zero.
        /// </summary>
        internal static Var DefaultOf(int type)
        {
            switch (type)
            {
                case SysUtils.VarType.Bool: return new Var(type, false);
                case SysUtils.VarType.Byte: return new Var(type, (byte)0);
                case SysUtils.VarType.Word: return new Var(type, (short)0);
                case SysUtils.VarType.Int: return new Var(type, 0);
                case SysUtils.VarType.Int64: return new Var(type, 0L);
                case SysUtils.VarType.Float: return new Var(type, 0f);
                case SysUtils.VarType.Double: return new Var(type, 0d);
                case SysUtils.VarType.String: return new Var(type, string.Empty);
                case SysUtils.VarType.Object: return new Var(type, ObjID.zero);
                case SysUtils.VarType.UserData: return new Var(type, new byte[0]);
                default: return Var.zero;
            }
        }

        /// <summary>
        /// value as the given type (numbers between numeric types); an unknown column type keeps the
        /// value as it is.
        /// </summary>
        internal static Var Convert(Var value, int type)
        {
            // A value already of the column's type, or any value for an Unknown column, is
            // returned unchanged. Object and UserData columns also take the value unchanged
            // through the default branch. Narrowing casts wrap, so 300 into a Byte column becomes
            // 44, and an Int 5 into a String column becomes "5".
            if (value.nType == type || type == SysUtils.VarType.Unknown) return value;
            switch (type)
            {
                case SysUtils.VarType.Bool: return new Var(type, ToInt64(value) != 0);
                case SysUtils.VarType.Byte: return new Var(type, (byte)ToInt64(value));
                case SysUtils.VarType.Word: return new Var(type, (short)ToInt64(value));
                case SysUtils.VarType.Int: return new Var(type, (int)ToInt64(value));
                case SysUtils.VarType.Int64: return new Var(type, ToInt64(value));
                case SysUtils.VarType.Float: return new Var(type, (float)ToDouble(value));
                case SysUtils.VarType.Double: return new Var(type, ToDouble(value));
                case SysUtils.VarType.String: return new Var(type, value.Data == null ? string.Empty : value.Data.ToString());
                default: return value;
            }
        }

        /// <summary>
        /// Non-numeric data counts as 0 and bool counts as 1 or 0. A float or double is truncated
        /// toward zero, so -2.7 gives -2.
        /// </summary>
        internal static long ToInt64(Var v)
        {
            object o = v.Data;
            if (o == null || o is string || o is ObjID || o is byte[]) return 0;
            if (o is bool) return (bool)o ? 1 : 0;
            if (o is float || o is double) return (long)System.Convert.ToDouble(o);
            return System.Convert.ToInt64(o);
        }

        internal static double ToDouble(Var v)
        {
            object o = v.Data;
            // Gives the same 0 and 1 mapping as ToInt64, but keeps fractions.
            if (o == null || o is string || o is ObjID || o is byte[]) return 0;
            if (o is bool) return (bool)o ? 1 : 0;
            return System.Convert.ToDouble(o);
        }

        internal static bool SameValue(Var a, Var b)
        {
            // The checks run in order. A string equals only an equal string, so "3" never matches
            // 3. An ObjID matches only an ObjID. If either side is a float or double, both are
            // compared as doubles, so Int 3 equals Float 3.0. Null equals only null. Everything
            // else is widened to long, so Byte 5 equals Int64 5 and true equals Int 1.
            if (a.Data is string || b.Data is string) return a.Data is string && b.Data is string && (string)a.Data == (string)b.Data;
            if (a.Data is ObjID || b.Data is ObjID) return a.Data is ObjID && b.Data is ObjID && ((ObjID)a.Data).EqualTo((ObjID)b.Data);
            if (a.Data is float || a.Data is double || b.Data is float || b.Data is double) return ToDouble(a) == ToDouble(b);
            if (a.Data == null || b.Data == null) return a.Data == b.Data;
            return ToInt64(a) == ToInt64(b);
        }
    }
}
