/*
 * Decodes a message body from a slice of a caller's byte array by moving one cursor forward
 * through it. Every typed read goes through ReadRaw or ReadUserDataNoLen, and both check bounds
 * before touching the buffer. ReadVarList and ReadValue build tagged values on top of the
 * fixed-size reads, so a tag, count or length read earlier decides how many bytes the next reads
 * consume.
 */
using System;
using System.Text;

namespace SysUtils
{
    /// <summary>
    /// Reads what StreamByteWriter writes (its comment gives the encoding). Reading past the end
    /// throws IndexOutOfRangeException, which the receiver treats as a bad message.
    /// </summary>
    public class StreamByteReader
    {
        private readonly byte[] m_buffer;
        /// <summary>
        /// m_end is offset + length, one past the last readable byte; m_pos runs from offset up to
        /// it.
        /// </summary>
        private readonly int m_end;
        private int m_pos;

        public StreamByteReader(byte[] buffer, int offset, int length)
        {
            m_buffer = buffer;
            m_pos = offset;
            m_end = offset + length;
        }

        public int GetPosition() { return m_pos; }
        public int GetRemain() { return m_end - m_pos; }

        private ulong ReadRaw(int size)
        {
            // The check comes before any byte is read, so a short message throws without moving
            // m_pos.
            if (m_pos + size > m_end)
            {
                throw new IndexOutOfRangeException("message too short");
            }
            ulong value = 0;
            for (int i = 0; i < size; ++i)
            {
                // Little-endian: byte i lands in bits 8i to 8i+7, so bytes 34 12 read with size 2
                // give 0x1234.
                value |= (ulong)m_buffer[m_pos++] << (8 * i);
            }
            return value;
        }

        /// <summary>
        /// Signed reads narrow through sbyte or short before widening, so byte FF gives -1 and
        /// bytes FE FF as int16 give -2 rather than 65534.
        /// </summary>
        public int ReadInt8() { return (sbyte)ReadRaw(1); }
        public uint ReadUInt8() { return (uint)ReadRaw(1); }
        public int ReadInt16() { return (short)ReadRaw(2); }
        public uint ReadUInt16() { return (uint)ReadRaw(2); }
        public int ReadInt32() { return (int)ReadRaw(4); }
        public uint ReadUInt32() { return (uint)ReadRaw(4); }
        public long ReadInt64() { return (long)ReadRaw(8); }
        public float ReadFloat() { return BitConverter.Int32BitsToSingle((int)ReadRaw(4)); }
        public double ReadDouble() { return BitConverter.Int64BitsToDouble((long)ReadRaw(8)); }

        public string ReadString()
        {
            return Encoding.Unicode.GetString(ReadUserData());
        }

        public string ReadUTF8String()
        {
            return Encoding.UTF8.GetString(ReadUserData());
        }

        public ObjID ReadObject()
        {
            uint ident = ReadUInt32();
            uint serial = ReadUInt32();
            return new ObjID(ident, serial);
        }

        public byte[] ReadUserData()
        {
            int count = ReadInt32();
            return ReadUserDataNoLen(count);
        }

        public byte[] ReadUserDataNoLen(int count)
        {
            // A negative count, which a corrupt int32 prefix can produce, throws like a short
            // message instead of reaching new byte[].
            if (count < 0 || m_pos + count > m_end)
            {
                throw new IndexOutOfRangeException("message too short");
            }
            byte[] data = new byte[count];
            Array.Copy(m_buffer, m_pos, data, 0, count);
            m_pos += count;
            return data;
        }

        public VarList ReadVarList()
        {
            VarList args = new VarList();
            // The count is a uint16, so one list holds at most 65535 values.
            ReadVarList(args, (int)ReadUInt16());
            return args;
        }

        /// <summary>
        /// Appends count tagged values to args.
        /// </summary>
        public void ReadVarList(VarList args, int count)
        {
            for (int i = 0; i < count; ++i)
            {
                args.AddVar(ReadVar());
            }
        }

        public Var ReadVar()
        {
            // The tag is a signed byte that comes before the value; its number picks the branch in
            // ReadValue.
            return ReadValue(ReadInt8());
        }

        public Var ReadValue(int type)
        {
            switch (type)
            {
                case SysUtils.VarType.Bool: return new Var(type, ReadInt8() != 0);
                case SysUtils.VarType.Byte: return new Var(type, (byte)ReadUInt8());
                case SysUtils.VarType.Word: return new Var(type, (short)ReadInt16());
                case SysUtils.VarType.Int: return new Var(type, ReadInt32());
                case SysUtils.VarType.Int64: return new Var(type, ReadInt64());
                case SysUtils.VarType.Float: return new Var(type, ReadFloat());
                case SysUtils.VarType.Double: return new Var(type, ReadDouble());
                case SysUtils.VarType.String: return new Var(type, ReadString());
                case SysUtils.VarType.Object: return new Var(type, ReadObject());
                case SysUtils.VarType.UserData: return new Var(type, ReadUserData());
                // Codes with no branch here, such as Unknown (0) or Pointer (9), end the read,
                // because the size of what follows cannot be known.
                default: throw new IndexOutOfRangeException("unknown value type " + type);
            }
        }
    }
}
