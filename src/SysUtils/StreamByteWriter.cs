using System;
using System.Text;

namespace SysUtils
{
    /// <summary>
    /// Writes a message body: little-endian integers and IEEE floats; WriteString as an int32 byte
    /// count and UTF-16LE text, WriteUTF8String as an int32 byte count and UTF-8 text; an ObjID as two
    /// uint32 (ident, serial); user data as an int32 count and the bytes (NoLen: the bytes only).
    /// A VarList value is a one-byte TYPE_* tag and the value. The frame around a body is UserSock's.
    /// The buffer grows when a write does not fit, so GetData may return a new array.
    /// </summary>
    public class StreamByteWriter
    {
        public const int TYPE_BOOL = VarList.VarType.TYPE_BOOL;
        public const int TYPE_INT = VarList.VarType.TYPE_INT;
        public const int TYPE_INT64 = VarList.VarType.TYPE_INT64;
        public const int TYPE_FLOAT = VarList.VarType.TYPE_FLOAT;
        public const int TYPE_DOUBLE = VarList.VarType.TYPE_DOUBLE;
        public const int TYPE_STRING = VarList.VarType.TYPE_STRING;
        public const int TYPE_OBJECT = VarList.VarType.TYPE_OBJECT;
        public const int TYPE_USERDATA = VarList.VarType.TYPE_USERDATA;

        private byte[] m_buffer;
        private int m_length;

        private StreamByteWriter(byte[] buffer)
        {
            m_buffer = buffer;
            m_length = 0;
        }

        /// <summary>
        /// A writer that starts at offset 0 of the caller's buffer.
        /// </summary>
        public static StreamByteWriter Load(byte[] buffer, int length)
        {
            if (buffer == null || buffer.Length < length)
            {
                buffer = new byte[Math.Max(length, 64)];
            }
            return new StreamByteWriter(buffer);
        }

        public byte[] GetData() { return m_buffer; }
        public int GetLength() { return m_length; }

        private void Reserve(int count)
        {
            if (m_length + count > m_buffer.Length)
            {
                byte[] bigger = new byte[Math.Max(m_buffer.Length * 2, m_length + count)];
                Array.Copy(m_buffer, bigger, m_length);
                m_buffer = bigger;
            }
        }

        private void WriteRaw(ulong value, int size)
        {
            Reserve(size);
            for (int i = 0; i < size; ++i)
            {
                m_buffer[m_length++] = (byte)(value >> (8 * i));
            }
        }

        public void WriteInt8(int value) { WriteRaw((ulong)value, 1); }
        public void WriteUInt8(uint value) { WriteRaw(value, 1); }
        public void WriteInt16(int value) { WriteRaw((ulong)value, 2); }
        public void WriteUInt16(uint value) { WriteRaw(value, 2); }
        public void WriteInt32(int value) { WriteRaw((ulong)value, 4); }
        public void WriteUInt32(uint value) { WriteRaw(value, 4); }
        public void WriteInt64(long value) { WriteRaw((ulong)value, 8); }
        public void WriteFloat(float value) { WriteRaw((uint)BitConverter.SingleToInt32Bits(value), 4); }
        public void WriteDouble(double value) { WriteRaw((ulong)BitConverter.DoubleToInt64Bits(value), 8); }

        public void WriteString(string value)
        {
            WriteUserData(Encoding.Unicode.GetBytes(value ?? string.Empty));
        }

        public void WriteUTF8String(string value)
        {
            WriteUserData(Encoding.UTF8.GetBytes(value ?? string.Empty));
        }

        public void WriteObject(ObjID value)
        {
            WriteUInt32(value.m_nIdent);
            WriteUInt32(value.m_nSerial);
        }

        public void WriteUserData(byte[] value)
        {
            WriteInt32(value.Length);
            WriteUserDataNoLen(value);
        }

        public void WriteUserDataNoLen(byte[] value)
        {
            Reserve(value.Length);
            Array.Copy(value, 0, m_buffer, m_length, value.Length);
            m_length += value.Length;
        }

        /// <summary>
        /// Writes a count (uint16) and each value as tag + value; the server stand-in writes its
        /// message arguments this way and StreamByteReader.ReadVarList reads them back.
        /// </summary>
        public void WriteVarList(VarList args)
        {
            int count = args.GetCount();
            WriteUInt16((uint)count);
            for (int i = 0; i < count; ++i)
            {
                WriteVar(args.GetVar(i));
            }
        }

        public void WriteVar(Var value)
        {
            WriteInt8(value.nType);
            WriteValue(value);
        }

        /// <summary>
        /// The value alone, without its tag (properties and record cells whose type is known).
        /// </summary>
        public void WriteValue(Var value)
        {
            switch (value.nType)
            {
                case SysUtils.VarType.Bool: WriteInt8(value.GetBool() ? 1 : 0); break;
                case SysUtils.VarType.Byte: WriteUInt8(value.GetByte()); break;
                case SysUtils.VarType.Word: WriteInt16(value.GetWord()); break;
                case SysUtils.VarType.Int: WriteInt32(value.GetInt()); break;
                case SysUtils.VarType.Int64: WriteInt64(value.GetInt64()); break;
                case SysUtils.VarType.Float: WriteFloat(value.GetFloat()); break;
                case SysUtils.VarType.Double: WriteDouble(value.GetDouble()); break;
                case SysUtils.VarType.String: WriteString(value.GetString()); break;
                case SysUtils.VarType.Object: WriteObject(value.GetObject()); break;
                case SysUtils.VarType.UserData: WriteUserData(value.GetUserData() ?? new byte[0]); break;
                default: throw new ArgumentException("type " + value.nType + " can not be written");
            }
        }
    }
}
