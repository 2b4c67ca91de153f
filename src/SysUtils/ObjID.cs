using System;

namespace SysUtils
{
    /// <summary>
    /// Identity of a server object: an index (m_nIdent) and a serial that tells reuses of the same
    /// index apart. Compared by value; ToString gives "ident-serial", which FromString reads back.
    /// </summary>
    public struct ObjID
    {
        public uint m_nIdent;
        public uint m_nSerial;

        public static ObjID zero = new ObjID(0, 0);

        public ObjID(uint idd, uint idseed)
        {
            m_nIdent = idd;
            m_nSerial = idseed;
        }

        public ObjID Clone()
        {
            return new ObjID(m_nIdent, m_nSerial);
        }

        public bool IsNull()
        {
            return m_nIdent == 0 && m_nSerial == 0;
        }

        public bool EqualTo(ObjID other)
        {
            return m_nIdent == other.m_nIdent && m_nSerial == other.m_nSerial;
        }

        public override string ToString()
        {
            return m_nIdent.ToString() + "-" + m_nSerial.ToString();
        }

        /// <summary>
        /// Reads the "ident-serial" form; anything else gives zero.
        /// </summary>
        public static ObjID FromString(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return zero;
            }
            int pos = str.IndexOf('-');
            uint ident, serial;
            if (pos <= 0 || !uint.TryParse(str.Substring(0, pos), out ident) || !uint.TryParse(str.Substring(pos + 1), out serial))
            {
                return zero;
            }
            return new ObjID(ident, serial);
        }

        public override bool Equals(object obj)
        {
            return obj is ObjID && EqualTo((ObjID)obj);
        }

        public override int GetHashCode()
        {
            return (int)(m_nIdent * 397 ^ m_nSerial);
        }

        public static bool operator ==(ObjID a, ObjID b)
        {
            return a.EqualTo(b);
        }

        public static bool operator !=(ObjID a, ObjID b)
        {
            return !a.EqualTo(b);
        }
    }
}
