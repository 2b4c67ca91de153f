/*
 * Tagged variant that stores one value boxed in Data, with a numeric code in nType taken from the
 * list on that field. Each setter writes the matching code and value. Each getter unboxes to its
 * own type and returns a default (false, 0, empty string) when the boxed type differs, so a value
 * must be read with the getter matching its setter. Only int and int64 convert into each other,
 * and ObjID and byte[] values are cloned on both set and get.
 */
using System;

namespace SysUtils {
    /// <summary>
    /// 变体 可以自动识别变量的类型
    /// </summary>
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    [XLua.GCOptimize()]
    public struct Var {
        //类型 1:bool;2:byte;3:WORD;4:int;5:int64;6:float;7:double;8:string;9:对象的指针;10:ObjID;11:sqltime_t;12:userdata
        public int nType;
        public object Data;

        public Var(int iType, Object odata) {
            nType = iType;
            Data = odata;
        }
        public int Type {
            get { return nType; }
        }


        /// <summary>
        /// Shallow copy: both Vars share the same Data reference.
        /// </summary>
        public Var Clone() {
            Var var;
            var.nType = nType;
            var.Data = Data;
            return var;
        }

        public void Copy(Var var) {
            nType = var.nType;
            Data = var.Data;
        }


        public bool GetBool() {
            try {
                return (bool)Data;
            } catch (Exception) {
                return false;
            }
        }

        public byte GetByte() {
            try {
                return (byte)Data;
            } catch (Exception) {
                return 0;
            }
        }

        public short GetWord() {
            try {
                return (short)Data;
            } catch (Exception) {
                return 0;
            }
        }

        public int GetInt() {
            try {
                // An int64 is narrowed unchecked, so 5,000,000,000 comes back as 705,032,704.
                if (nType == 5) return (int)((long)Data);
                // Unboxing needs the exact type, so a boxed byte or short here throws and is
                // caught, returning 0.
                return (int)Data;
            } catch (Exception) {
                return 0;
            }
        }

        public long GetInt64() {
            try {
                if (nType == 4) return ((int)Data);
                return (long)Data;
            } catch (Exception) {
                return 0;
            }
        }

        public float GetFloat() {
            try {
                // A boxed double also fails this unbox and yields 0, not a converted value.
                return (float)Data;
            } catch (Exception) {
                return 0;
            }
        }

        public double GetDouble() {
            try {
                return (double)Data;
            } catch (Exception) {
                return 0;
            }
        }

        public string GetString() {
            if (Data == null) {
                return string.Empty;
            }

            try {
                return (Data as string);
            } catch (Exception) {
                return string.Empty;
            }
        }

        public ObjID GetObject() {
            if (nType != 10) {
                return ObjID.zero;
            } else {
                return ((ObjID)Data).Clone();
            }
        }

        public byte[] GetUserData() {
            // Returns a fresh array copy, so callers cannot change the stored bytes; any other
            // type code gives null.
            if (nType != 12) {
                return null;
            } else {
                return ((byte[])Data).Clone() as byte[];
            }
        }

        public void SetBool(bool value) {
            nType = 1;
            Data = value;
        }

        public void SetByte(byte value) {
            nType = 2;
            Data = value;
        }

        public void SetWord(short value) {
            nType = 3;
            Data = value;
        }

        public void SetInt(int value) {
            nType = 4;
            Data = value;
        }

        public void SetInt64(long value) {
            nType = 5;
            Data = value;
        }

        public void SetFloat(float value) {
            nType = 6;
            Data = value;
        }

        public void SetDouble(double value) {
            nType = 7;
            Data = value;
        }

        public void SetString(string value) {
            nType = 8;
            Data = value;
        }

        public void SetObject(ObjID value) {
            nType = 10;
            Data = value.Clone();
        }

        public void SetUserData(byte[] value) {
            nType = 12;
            // Stores its own copy of the array, so later changes to the caller's array do not
            // reach the Var.
            Data = value.Clone() as byte[];
        }
        /// <summary>
        /// Code 0 with null Data matches none of the listed types, and every getter returns its
        /// default for it.
        /// </summary>
        public static Var zero = new Var(0, null);
    }
}
