using System.Collections.Generic;

namespace BrilaNo
{
    /// <summary>
    /// One entry of the server's property table: the name and value type of property index N.
    /// </summary>
    public struct PropData
    {
        public string strName;
        public int nType;

        public PropData(string name, int type)
        {
            strName = name;
            nType = type;
        }
    }

    /// <summary>
    /// One entry of the server's record table: name and column types of record index N.
    /// </summary>
    public class RecData
    {
        public string strName = string.Empty;
        public List<int> ColTypes = new List<int>();
    }

    /// <summary>
    /// A role offered at login.
    /// </summary>
    public class RoleData
    {
        public int RoleIndex;
        public int SysFlags;
        public string Name = string.Empty;
        public string Para = string.Empty;
        public int Deleted;
        public double DeleteTime;
        public string ServerInfo = string.Empty;
    }

    /// <summary>
    /// A line of an NPC menu.
    /// </summary>
    public class MenuData
    {
        public int nType;
        public int nMark;
        public string strContent = string.Empty;
    }

    /// <summary>
    /// Name and type of a property rule.
    /// </summary>
    public class Propetry
    {
        public string Name = string.Empty;
        public int Type;
    }

    /// <summary>
    /// Name and column types of a record rule.
    /// </summary>
    public class Record
    {
        public string Name = string.Empty;
        public List<int> ColTypes = new List<int>();
    }

    /// <summary>
    /// Property and record rules keyed by the server message they belong to.
    /// </summary>
    public class GameRule
    {
        private static GameRule s_instance;
        private readonly Dictionary<GlobalServerMsg, Propetry> m_props = new Dictionary<GlobalServerMsg, Propetry>();
        private readonly Dictionary<GlobalServerMsg, Record> m_records = new Dictionary<GlobalServerMsg, Record>();

        public static GameRule getInstance()
        {
            if (s_instance == null) s_instance = new GameRule();
            return s_instance;
        }

        public void addPropTableItem(GlobalServerMsg key, Propetry value) { m_props[key] = value; }

        public bool getPropTableItem(GlobalServerMsg key, ref Propetry value)
        {
            Propetry found;
            if (!m_props.TryGetValue(key, out found)) return false;
            value = found;
            return true;
        }

        public Dictionary<GlobalServerMsg, Propetry> getPropTable() { return m_props; }
        public Dictionary<GlobalServerMsg, Record> getRecordInfo() { return m_records; }
        public void clearPropertyTab() { m_props.Clear(); }
        public void addRecordItem(GlobalServerMsg key, Record value) { m_records[key] = value; }

        public bool getRecordItem(GlobalServerMsg key, ref Record value)
        {
            Record found;
            if (!m_records.TryGetValue(key, out found)) return false;
            value = found;
            return true;
        }

        public void clearRecord() { m_records.Clear(); }
    }
}
