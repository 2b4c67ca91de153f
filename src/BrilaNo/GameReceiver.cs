/*
 * Turns each server message body into changes on a GameClient's scene, scene objects, views and
 * view objects, and into SocketEvent callbacks. ProcessMsg reads the id byte and counts it, then
 * hands the reader to Handle, whose switch reads the remaining fields in wire order and updates
 * state before or after raising the callbacks. Property and record values are typed through two
 * tables that the PROPERTY_TABLE and RECORD_TABLE messages fill, so those tables must arrive
 * before any message carrying properties or record cells; until then, such a message stops at its
 * first property index. Roles and menus are kept as indexed lists that the getters read. ClearAll
 * resets all of this state for a new login.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrilaNo.Interface;
using SysUtils;

namespace BrilaNo
{
    /// <summary>
    /// Reads the server's messages into the GameClient's scene, objects and views, and raises the
    /// SocketEvent callbacks. A message body is a GlobalServerMsg byte, then (StreamByteWriter
    /// encoding; "props" = uint16 count, then per property uint16 index into the property table and
    /// the value in the table's type; "owner" = ObjID, zero meaning the scene; an object gets a record
    /// with the first record message about it):
    ///   PROPERTY_TABLE  string md5, uint16 n, n x (string name, int8 type)
    ///   RECORD_TABLE    string md5, uint16 n, n x (string name, uint16 cols, cols x int8 type)   -> E_ON_RECORD_TABLE [n]
    ///   LOGIN_STRING    string login string, string account                                  -> E_ON_SET_LOGIN_STRING [login, account]
    ///   SET_ENCODE      (nothing)                                                             -> E_ON_SET_ENCODE []
    ///   ERROR_CODE      int32 code                                                            -> E_ON_ERROR_CODE [code]
    ///   QUEUE           int32 queue id, int32 position                                        -> E_ON_QUEUE [queue, position]
    ///   TERMINATE       int32 reason                                                          -> E_ON_TERMINATE [reason]
    ///   LOGIN_SUCCEED   uint16 n, n x (int32 index, int32 sysflags, string name, string para,
    ///                   int32 deleted, double delete time, string server info)                -> E_ON_LOGIN_SUCCEED [n]
    ///   ENTRY_SCENE     ObjID player, props (the scene's)                                     -> E_ON_ENTRY_SCENE [player]
    ///   EXIT_SCENE      (nothing)                                                             -> E_ON_EXIT_SCENE []
    ///   SCENE_PROPERTY  props                                                                 -> E_ON_SCENE_PROPERTY [count]
    ///   ADD_OBJECT      ObjID, float x y z orient, props                                      -> E_ON_ADD_OBJECT [ident]
    ///   REMOVE_OBJECT   ObjID                       -> E_ON_BEFORE_REMOVE_OBJECT [ident], E_ON_REMOVE_OBJECT [ident]
    ///   OBJECT_PROPERTY ObjID, props  -> E_ON_OBJECT_PROPERTY [ident, count], E_ON_OBJECT_PROPERTY_CHANGE [ident, name] per property
    ///   LOCATION        ObjID, float x y z orient                                             -> E_ON_LOCATION [ident]
    ///   MOVING/ALL_DEST ObjID, int32 mode, float speed, rotate speed, x y z, dest x y z orient -> E_ON_MOVING / E_ON_ALL_DEST [ident]
    ///   LINK_TO         ObjID, ObjID, float x y z yaw                                         -> E_ON_LINK_TO [ident, target, x, y, z, yaw]
    ///   UNLINK          ObjID                                                                 -> E_ON_UN_LINK [ident]
    ///   RECORD_ADDROW   owner, uint16 record index, int32 row, uint16 n, n rows of cells      -> E_ON_RECORD_ADD_ROW [owner, name, row, n]
    ///   RECORD_DELROW   owner, uint16 record index, int32 row -> E_ON_RECORD_REMOVE_ROW_BEFORE, E_ON_RECORD_REMOVE_ROW [owner, name, row]
    ///   RECORD_GRID     owner, uint16 record index, uint16 n, n x (int32 row, uint8 col, cell)
    ///                   -> E_ON_RECORD_SINGLE_GRID [owner, name, row, col] per cell, E_ON_RECORD_GRID [owner, name, n]
    ///   RECORD_CLEAR    owner, uint16 record index                                           -> E_ON_RECORD_CLEAR [owner, name]
    ///   CREATE_VIEW     uint16 view, uint16 capacity                                          -> E_ON_CREATE_VIEW [view, capacity]
    ///   DELETE_VIEW     uint16 view                                                           -> E_ON_DELETE_VIEW [view]
    ///   VIEW_PROPERTY   uint16 view, props                                                    -> E_ON_VIEW_PROPERTY [view, count]
    ///   VIEW_ADD        uint16 view, uint16 slot, props   -> E_ON_VIEW_ADD [view, slot], E_ON_VIEW_OBJECT_PROPERTY [view, slot, count]
    ///   VIEW_REMOVE     uint16 view, uint16 slot                                              -> E_ON_VIEW_REMOVE [view, slot]
    ///   VIEW_CHANGE     uint16 view, uint16 slot, props
    ///                   -> E_ON_VIEW_OBJECT_PROPERTY [view, slot, count], E_ON_VIEW_OBJECT_PROPERTY_CHANGE [view, slot, name] per property
    ///   CUSTOM          uint16 n, n tagged values; by convention [0] the message id, [1] the ObjID it
    ///                   concerns (zero if none), payload from [2]        -> the ICustomHandler, then E_ON_CUSTOM [the values]
    ///   SPEECH          ObjID, string                                                          -> E_ON_SPEECH [ident, text]
    ///   SYSTEM_INFO     int32 type, string                                                     -> E_ON_SYSTEM_INFO [type, text]
    ///   MENU            ObjID npc, uint16 n, n x (int32 type, int32 mark, string)              -> E_ON_MENU [npc, n]
    ///   CLEAR_MENU      (nothing)                                                              -> E_ON_CLEAR_MENU []
    ///   IDLE            (nothing; the heartbeat answer)
    /// View ids and slots are passed to callbacks as strings. Any other id goes to the IGameMsgHander.
    /// </summary>
    public class GameReceiver : IGameReceiver
    {
        /// <summary>
        /// Holds at most one callback per event. Handle reaches these only through Excute_CallBack,
        /// so an event with no entry is silently skipped.
        /// </summary>
        private readonly Dictionary<SocketEvent, CallBack> m_callbacks = new Dictionary<SocketEvent, CallBack>();
        /// <summary>
        /// The position in this list is the uint16 property index used on the wire, so ReadProps
        /// can look up the name and value type directly. Gaps left by AddPropData hold empty
        /// entries with type 0.
        /// </summary>
        private readonly List<PropData> m_propTable = new List<PropData>();
        /// <summary>
        /// Maps a property name to its table index. AddPropData writes it and ClearPropertyTable
        /// clears it together with the list. When two entries share a name, the later index wins.
        /// </summary>
        private readonly Dictionary<string, int> m_propIndex = new Dictionary<string, int>();
        /// <summary>
        /// The position is the uint16 record index used on the wire. Entries can be null where
        /// AddRecData skipped an index, so every reader goes through GetRecDataByIndex or checks
        /// for null.
        /// </summary>
        private readonly List<RecData> m_recTable = new List<RecData>();
        /// <summary>
        /// Filled from LOGIN_SUCCEED in message order. The getters below treat an out-of-range
        /// index or a null gap entry as absent.
        /// </summary>
        private readonly List<RoleData> m_roles = new List<RoleData>();
        /// <summary>
        /// Replaced as a whole by each MENU message and emptied by CLEAR_MENU and ClearAll.
        /// </summary>
        private readonly List<MenuData> m_menus = new List<MenuData>();
        /// <summary>
        /// Keyed by the raw id byte. ProcessMsg increments the count before handling, so messages
        /// that are later dropped or fail part-way are counted too.
        /// </summary>
        private readonly Dictionary<int, int> m_msgStat = new Dictionary<int, int>();
        private GameClient m_client;
        private ICustomHandler m_customHandler;
        private IGameMsgHander m_msgHandler;
        /// <summary>
        /// Both hashes are set either by the Set*Md5 methods or by the table messages. A table
        /// message stores its hash before reading the table itself.
        /// </summary>
        private string m_propMd5 = string.Empty;
        private string m_recMd5 = string.Empty;
        private bool m_simpleProtocol;
        /// <summary>
        /// These values are only stored and returned by this class.
        /// </summary>
        private uint m_beatType, m_beatInterval, m_checkInterval;
        /// <summary>
        /// Compared with the uint16 value count of a CUSTOM message, so a limit of 65535 or more
        /// never drops anything.
        /// </summary>
        private int m_maxCustomArguments = 256;

        /// <summary>
        /// Keeps its own GameClient until SetGameClient gives it the shared one.
        /// </summary>
        public GameReceiver()
        {
            // Ensures m_client exists from the start. SetGameClient only replaces it with a
            // non-null client, so the Handle cases can call m_client directly.
            m_client = new GameClient();
        }

        public void SetSimpleProtocal(bool use) { m_simpleProtocol = use; }
        public void SetBeatType(uint val) { m_beatType = val; }
        public void SetBeatInterval(uint val) { m_beatInterval = val; }
        public void SetCheckInterval(uint val) { m_checkInterval = val; }
        public uint GetBeatType() { return m_beatType; }
        public uint GetBeatInterval() { return m_beatInterval; }
        public uint GetCheckInterval() { return m_checkInterval; }

        /// <summary>
        /// The bytes are decoded as UTF-8 text; a null array stores an empty string. The next
        /// PROPERTY_TABLE message overwrites this value with the hash it carries.
        /// </summary>
        public void SetPropertyTableMd5(byte[] value) { m_propMd5 = value == null ? string.Empty : System.Text.Encoding.UTF8.GetString(value); }
        public string GetPropertyTableMd5() { return m_propMd5; }
        /// <summary>
        /// Works like SetPropertyTableMd5; the next RECORD_TABLE message overwrites the stored
        /// value.
        /// </summary>
        public void SetRecordTableMd5(byte[] value) { m_recMd5 = value == null ? string.Empty : System.Text.Encoding.UTF8.GetString(value); }
        public string GetRecordTableMd5() { return m_recMd5; }

        /// <summary>
        /// A null argument is ignored and the previous client stays in use.
        /// </summary>
        public void SetGameClient(GameClient client) { if (client != null) m_client = client; }
        public IGameClient GetGameClient() { return m_client; }
        public void SetGameMsgHander(IGameMsgHander gmh) { m_msgHandler = gmh; }
        public IGameMsgHander GetGameMsgHandler() { return m_msgHandler; }
        public void SetCustomHandler(ICustomHandler ch) { m_customHandler = ch; }
        public ICustomHandler GetCustomHandler() { return m_customHandler; }

        /// <summary>
        /// Custom messages with more values than this are dropped.
        /// </summary>
        public void SetMaxCustomArguments(int max) { m_maxCustomArguments = max; }
        public int GetMaxCustomArguments() { return m_maxCustomArguments; }

        public void ClearRoles() { m_roles.Clear(); }
        public void ClearPropertyTable() { m_propTable.Clear(); m_propIndex.Clear(); }
        public void ClearRecordTable() { m_recTable.Clear(); }

        /// <summary>
        /// Pads the list with nulls up to the index, so roles can be stored out of order. For
        /// example, an empty list given role_ind 2 becomes [null, null, data].
        /// </summary>
        public void AddRoleData(int role_ind, ref RoleData data)
        {
            while (m_roles.Count <= role_ind) m_roles.Add(null);
            m_roles[role_ind] = data;
        }

        /// <summary>
        /// Gaps are padded with empty PropData rather than null, so ReadProps can index the list
        /// without a null check. The name map is updated in the same call so the two collections
        /// stay in step.
        /// </summary>
        public void AddPropData(int prop_ind, ref PropData data)
        {
            while (m_propTable.Count <= prop_ind) m_propTable.Add(new PropData(string.Empty, 0));
            m_propTable[prop_ind] = data;
            m_propIndex[data.strName ?? string.Empty] = prop_ind;
        }

        public void AddRecData(int rec_ind, ref RecData data)
        {
            while (m_recTable.Count <= rec_ind) m_recTable.Add(null);
            m_recTable[rec_ind] = data;
        }

        public RecData GetRecDataByIndex(int index)
        {
            // Returns null for a negative index, an index past the end, or a padded gap.
            // EnsureRecord treats any of these as "no such record".
            return index >= 0 && index < m_recTable.Count ? m_recTable[index] : null;
        }

        public PropData GetPropDataByIndex(int index)
        {
            // An out-of-range index yields a fresh entry with an empty name and type 0 instead of
            // null, so GerPropertyName can read strName directly.
            return index >= 0 && index < m_propTable.Count ? m_propTable[index] : new PropData(string.Empty, 0);
        }

        public string GerPropertyName(int ind) { return GetPropDataByIndex(ind).strName ?? string.Empty; }

        public string GetRecordName(int ind)
        {
            RecData rec = GetRecDataByIndex(ind);
            // Both an unknown index and a null gap entry give an empty name.
            return rec == null ? string.Empty : rec.strName;
        }

        /// <summary>
        /// One callback per event: registering again replaces it.
        /// </summary>
        public bool RegisterCallBack(SocketEvent e, CallBack cb)
        {
            // A null callback is refused, so Excute_CallBack never invokes null.
            if (cb == null) return false;
            // Overwrites any earlier callback for the same event.
            m_callbacks[e] = cb;
            return true;
        }

        public bool RemoveCallBack(SocketEvent e) { return m_callbacks.Remove(e); }

        /// <summary>
        /// Calls the callback of e, if any. A callback that throws is reported on stderr and the
        /// messages after it are still processed.
        /// </summary>
        public bool Excute_CallBack(SocketEvent e, VarList args)
        {
            CallBack cb;
            // Returns false only when nothing is registered for the event.
            if (!m_callbacks.TryGetValue(e, out cb)) return false;
            try
            {
                // The same VarList instance is passed through, so for CUSTOM the callback receives
                // the list the custom handler already saw.
                cb(args);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("GameReceiver " + e + " callback: " + ex);
            }
            // Returns true even when the callback threw; the result only says whether a callback
            // was registered.
            return true;
        }

        public int GetRoleCount() { return m_roles.Count; }
        /// <summary>
        /// Returns the size of the property table, not the number of roles.
        /// </summary>
        public int GetRoleInfoCount() { return m_propTable.Count; }

        private RoleData Role(int ind) { return ind >= 0 && ind < m_roles.Count ? m_roles[ind] : null; }

        /// <summary>
        /// Returns the server's role index stored in the entry, not the list position. Out of range
        /// or a null gap gives -1.
        /// </summary>
        public int GetRoleIndex(int data_ind) { RoleData r = Role(data_ind); return r == null ? -1 : r.RoleIndex; }
        public int GetRoleSysFlags(int ind) { RoleData r = Role(ind); return r == null ? 0 : r.SysFlags; }
        public string GetServerInfo(int ind) { RoleData r = Role(ind); return r == null ? string.Empty : r.ServerInfo; }
        public string GetRoleName(int ind) { RoleData r = Role(ind); return r == null ? string.Empty : r.Name; }
        public string GetRolePara(int ind) { RoleData r = Role(ind); return r == null ? string.Empty : r.Para; }
        public int GetRoleDeleted(int ind) { RoleData r = Role(ind); return r == null ? 0 : r.Deleted; }
        public double GetRoleDeleteTime(int ind) { RoleData r = Role(ind); return r == null ? 0 : r.DeleteTime; }

        /// <summary>
        /// propList gets the names of the property table, recList those of the record table.
        /// </summary>
        public void GetRoleInfo(ref VarList propList, ref VarList recList)
        {
            // Gap entries contribute empty names, so each list position still matches the table
            // index.
            foreach (PropData p in m_propTable) propList.AddString(p.strName);
            // Null record entries are written as empty strings for the same reason.
            foreach (RecData r in m_recTable) recList.AddString(r == null ? string.Empty : r.strName);
        }

        /// <summary>
        /// Returns the object itself, not a copy, so changes made through it affect the client's
        /// state.
        /// </summary>
        public GameSceneObj GetSceneObj(ObjID objID) { return m_client == null ? null : m_client.GetSceneObjRaw(objID); }
        public GameView GetView(string ident) { return m_client == null ? null : m_client.GetViewRaw(ident); }

        public GameViewObj GetViewObj(string view_ident, string obj_id)
        {
            GameView view = GetView(view_ident);
            // Slots are the decimal strings that Handle builds from the wire uint16 values, so
            // callers must use the same form, for example "3".
            return view == null ? null : view.GetViewObjRaw(obj_id);
        }

        public void ClearMunus() { m_menus.Clear(); }
        public int GetMenuCount() { return m_menus.Count; }
        private MenuData Menu(int ind) { return ind >= 0 && ind < m_menus.Count ? m_menus[ind] : null; }
        public int GetMenuType(int ind) { MenuData m = Menu(ind); return m == null ? 0 : m.nType; }
        public int GetMenuMark(int ind) { MenuData m = Menu(ind); return m == null ? 0 : m.nMark; }
        public string GetMenuContent(int ind) { MenuData m = Menu(ind); return m == null ? string.Empty : m.strContent; }

        /// <summary>
        /// Rejects a negative index or null data. Gaps are filled with default MenuData, so the
        /// getters never see null from this path.
        /// </summary>
        public bool AddMenuData(int ind, ref MenuData data)
        {
            if (ind < 0 || data == null) return false;
            while (m_menus.Count <= ind) m_menus.Add(new MenuData());
            m_menus[ind] = data;
            return true;
        }

        /// <summary>
        /// Forgets roles, menus, both tables and the client's scene and views (a new login).
        /// </summary>
        public bool ClearAll()
        {
            // Clears the local lists and tables first, then the client's scene and views. After
            // this, property and record messages fail until new tables arrive.
            ClearRoles();
            ClearMunus();
            ClearPropertyTable();
            ClearRecordTable();
            if (m_client != null) m_client.ClearAll();
            return true;
        }

        #region records and properties

        /// <summary>
        /// Gives the object an empty record for record-table entry mask, or for every entry when
        /// mask is negative. Records it already has are kept.
        /// </summary>
        public bool AddRecord(ref GameObj record, int mask) { return AddRecordTo(record, mask); }
        public bool AddRecord(ref GameView record, int mask) { return AddRecordTo(record, mask); }
        public bool AddRecord(ref GameViewObj record, int mask) { return AddRecordTo(record, mask); }
        public bool AddRecord(ref GameSceneObj record, int mask) { return AddRecordTo(record, mask); }
        public bool AddRecord(ref GameScene record, int mask) { return AddRecordTo(record, mask); }

        /// <summary>
        /// With a negative mask, every table entry is ensured and the result is true even when the
        /// table is empty. With a non-negative mask, the result is false when that index has no
        /// table entry or when AddGameRecord returns null.
        /// </summary>
        private bool AddRecordTo(GameObj obj, int mask)
        {
            if (obj == null) return false;
            if (mask >= 0) return EnsureRecord(obj, mask) != null;
            for (int i = 0; i < m_recTable.Count; ++i) EnsureRecord(obj, i);
            return true;
        }

        /// <summary>
        /// Looks the record up by its table name rather than its index, so a record the object
        /// already holds under that name is reused unchanged.
        /// </summary>
        private GameRecord EnsureRecord(GameObj obj, int recIndex)
        {
            RecData data = GetRecDataByIndex(recIndex);
            if (data == null) return null;
            GameRecord rec = obj.GetGameRecordByName(data.strName);
            if (rec != null) return rec;
            // A new record takes its name, column count and column types from the table entry, so
            // later cells are read using those types.
            rec = new GameRecord(recIndex);
            rec.SetName(data.strName);
            rec.SetColCount(data.ColTypes.Count);
            for (int c = 0; c < data.ColTypes.Count; ++c) rec.SetColType(c, data.ColTypes[c]);
            // Returns whatever AddGameRecord gives back; the callers treat null as failure.
            return obj.AddGameRecord(rec);
        }

        /// <summary>
        /// Reads data_size rows of cells (in the columns' types) and inserts them from row on.
        /// only_view is not used by this format.
        /// </summary>
        public bool RecvRecordRow(ref GameRecord record, int row, ref StreamByteReader reader, int data_size, int only_view)
        {
            // row may equal the current row count, which appends. Any larger or negative row is
            // refused before anything is read, which leaves the reader unadvanced.
            if (record == null || row < 0 || row > record.GetRowCount()) return false;
            for (int i = 0; i < data_size; ++i)
            {
                // Row i goes to row + i, so the new rows keep message order. For example, a record
                // with 3 rows given row 3 and data_size 2 gets the rows at 3 and 4.
                record.InsertRow(row + i);
                for (int c = 0; c < record.GetColcount(); ++c)
                {
                    // Each cell is read using its column's type, so the column types must match
                    // the server's layout or later reads are misaligned.
                    record.SetValue(row + i, c, reader.ReadValue(record.GetColType(c)));
                }
            }
            return true;
        }

        /// <summary>
        /// Reads data_size cells, each an int32 row, a uint8 column and the value. col, row, old_row
        /// and row_data_size are not used by this format.
        /// </summary>
        public bool RecvRecordGrid(ref GameRecord record, int col, int row, int old_row, int row_data_size, ref StreamByteReader reader, int data_size)
        {
            // Passing null for the cell list means the positions of the cells that were set are
            // not collected.
            return ReadGrid(record, reader, data_size, null);
        }

        private bool ReadGrid(GameRecord record, StreamByteReader reader, int count, List<int> cells)
        {
            if (record == null) return false;
            bool ok = true;
            for (int i = 0; i < count; ++i)
            {
                // The fields are read in wire order: row, then column, then the value typed by
                // that column.
                int r = reader.ReadInt32();
                int c = (int)reader.ReadUInt8();
                Var v = reader.ReadValue(record.GetColType(c));
                if (record.SetValue(r, c, v))
                {
                    // Positions are stored flattened as row, column pairs; the RECORD_GRID case
                    // walks the list two entries at a time.
                    if (cells != null) { cells.Add(r); cells.Add(c); }
                }
                else
                {
                    // A cell that SetValue refuses does not stop the loop. Its value has already
                    // been read, so the next cell is still read from the right position.
                    ok = false;
                }
            }
            return ok;
        }

        /// <summary>
        /// Reads data_size properties (uint16 index, value) into the object. False if an index is not
        /// in the property table (the rest of the message can not be read then). only_view is not
        /// used by this format.
        /// </summary>
        public bool RecvProperty(ref GameObj obj, ref StreamByteReader reader, int data_size, bool only_view) { return ReadProps(obj, reader, data_size, null); }
        public bool RecvProperty(ref GameView obj, ref StreamByteReader reader, int data_size, bool only_view) { return ReadProps(obj, reader, data_size, null); }
        public bool RecvProperty(ref GameScene obj, ref StreamByteReader reader, int data_size, bool only_view) { return ReadProps(obj, reader, data_size, null); }
        public bool RecvProperty(ref GameSceneObj obj, ref StreamByteReader reader, int data_size, bool only_view) { return ReadProps(obj, reader, data_size, null); }

        public bool RecvViewProperty(string view_ident, ref GameViewObj obj, ref StreamByteReader reader, int data_size, bool only_view)
        {
            return ReadProps(obj, reader, data_size, null);
        }

        private bool ReadProps(GameObj obj, StreamByteReader reader, int count, List<string> changed)
        {
            for (int i = 0; i < count; ++i)
            {
                // Each entry starts with the table index, and the value's type comes from that
                // index's table entry.
                int index = (int)reader.ReadUInt16();
                // Stops at the first unknown index. Properties before it have already been
                // applied, and the ones after it stay unread because their types cannot be known.
                // For example, with a 30-entry table and indices 5, 40, 2, only property 5 is set
                // and the method returns false.
                if (index >= m_propTable.Count) return false;
                PropData prop = m_propTable[index];
                Var value = reader.ReadValue(prop.nType);
                // A null object still has its values read, so the reader stays aligned. This lets
                // callers check the object after reading.
                if (obj != null) obj.SetProp(prop.strName, value);
                // Names are added in message order and a property sent twice appears twice, so
                // change events fire once per occurrence.
                if (changed != null) changed.Add(prop.strName);
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Handles one message body (see the class comment). A body that is too short is dropped
        /// with a note on stderr.
        /// </summary>
        public void ProcessMsg(byte[] msg, int len)
        {
            // An empty body returns early and is not counted in the statistics.
            if (msg == null || len < 1) return;
            // The reader is limited to the first len bytes, so a larger reused buffer is fine.
            StreamByteReader reader = new StreamByteReader(msg, 0, len);
            int id = (int)reader.ReadUInt8();
            int seen;
            // A missing key leaves seen at 0, so the first message with an id stores 1.
            m_msgStat.TryGetValue(id, out seen);
            m_msgStat[id] = seen + 1;
            try
            {
                // Every id byte is cast to the enum; unknown values fall through to the default
                // case.
                Handle((GlobalServerMsg)id, reader);
            }
            catch (IndexOutOfRangeException ex)
            {
                // Only IndexOutOfRangeException is caught here. Any other exception from Handle or
                // the table code reaches the caller. Callback exceptions are already caught in
                // Excute_CallBack.
                Console.Error.WriteLine("GameReceiver: bad message " + (GlobalServerMsg)id + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Writes how many messages of each id arrived.
        /// </summary>
        public bool DumpMsgStat(string file_name)
        {
            try
            {
                // StreamWriter creates the file or overwrites an existing one, and the using block
                // closes it before returning.
                using (StreamWriter w = new StreamWriter(file_name))
                {
                    // Each line is the enum name, or the number when the id is not a defined
                    // member, followed by a tab and the count.
                    foreach (KeyValuePair<int, int> kv in m_msgStat) w.WriteLine((GlobalServerMsg)kv.Key + "\t" + kv.Value);
                }
                return true;
            }
            catch (Exception)
            {
                // Any failure to open or write the file returns false instead of throwing.
                return false;
            }
        }

        /// <summary>
        /// Builds callback arguments in the order given. Ints, floats and ObjIDs keep their types,
        /// and everything else, including strings, is stored as text, with null becoming an empty
        /// string.
        /// </summary>
        private static VarList Args(params object[] values)
        {
            VarList args = new VarList();
            foreach (object o in values)
            {
                if (o is int) args.AddInt((int)o);
                else if (o is float) args.AddFloat((float)o);
                else if (o is ObjID) args.AddObject((ObjID)o);
                else args.AddString(o == null ? string.Empty : o.ToString());
            }
            return args;
        }

        private GameObj Owner(ObjID ident)
        {
            // Returns null when there is no scene, so record messages that arrive before
            // ENTRY_SCENE are dropped after their header is read.
            if (m_client == null || m_client.GetScene() == null) return null;
            // A null ObjID selects the scene itself, so scene-level records use the same path as
            // object records.
            if (ident.IsNull()) return m_client.GetScene();
            return m_client.GetSceneObjRaw(ident);
        }

        private void Handle(GlobalServerMsg id, StreamByteReader r)
        {
            switch (id)
            {
                case GlobalServerMsg.SERVER_PROPERTY_TABLE:
                    {
                        // The hash is stored and the table cleared before the entries are read, so
                        // a truncated message leaves a partial table with the new hash.
                        m_propMd5 = r.ReadString();
                        ClearPropertyTable();
                        int n = (int)r.ReadUInt16();
                        for (int i = 0; i < n; ++i)
                        {
                            // C# evaluates arguments left to right, so the name is read before its
                            // type byte, matching the wire order.
                            PropData p = new PropData(r.ReadString(), r.ReadInt8());
                            // Entries are stored at their position in the message, which is the
                            // index later used by ReadProps.
                            AddPropData(i, ref p);
                        }
                        break;
                    }
                case GlobalServerMsg.SERVER_RECORD_TABLE:
                    {
                        m_recMd5 = r.ReadString();
                        ClearRecordTable();
                        int n = (int)r.ReadUInt16();
                        for (int i = 0; i < n; ++i)
                        {
                            RecData rec = new RecData();
                            rec.strName = r.ReadString();
                            int cols = (int)r.ReadUInt16();
                            // Each column type is one signed byte and is later passed to ReadValue
                            // for that column's cells.
                            for (int c = 0; c < cols; ++c) rec.ColTypes.Add(r.ReadInt8());
                            AddRecData(i, ref rec);
                        }
                        // Reports the count from the message; unlike the property table, this
                        // table raises an event.
                        Excute_CallBack(SocketEvent.E_ON_RECORD_TABLE, Args(n));
                        break;
                    }
                case GlobalServerMsg.SERVER_LOGIN_STRING:
                    {
                        string login = r.ReadString();
                        // The login string is read before the account, and both are passed on in
                        // that order.
                        string account = r.ReadString();
                        Excute_CallBack(SocketEvent.E_ON_SET_LOGIN_STRING, Args(login, account));
                        break;
                    }
                case GlobalServerMsg.SERVER_SET_ENCODE:
                    // Carries no payload, so the callback receives an empty argument list.
                    Excute_CallBack(SocketEvent.E_ON_SET_ENCODE, Args());
                    break;
                case GlobalServerMsg.SERVER_ERROR_CODE:
                    Excute_CallBack(SocketEvent.E_ON_ERROR_CODE, Args(r.ReadInt32()));
                    break;
                case GlobalServerMsg.SERVER_QUEUE:
                    {
                        // The queue id is read into its own variable first; argument evaluation is
                        // left to right anyway, so the position is read second.
                        int queue = r.ReadInt32();
                        Excute_CallBack(SocketEvent.E_ON_QUEUE, Args(queue, r.ReadInt32()));
                        break;
                    }
                case GlobalServerMsg.SERVER_TERMINATE:
                    Excute_CallBack(SocketEvent.E_ON_TERMINATE, Args(r.ReadInt32()));
                    break;
                case GlobalServerMsg.SERVER_LOGIN_SUCCEED:
                    {
                        // The previous role list is dropped, so the getters only ever reflect the
                        // latest login answer.
                        ClearRoles();
                        int n = (int)r.ReadUInt16();
                        for (int i = 0; i < n; ++i)
                        {
                            RoleData role = new RoleData();
                            role.RoleIndex = r.ReadInt32();
                            role.SysFlags = r.ReadInt32();
                            role.Name = r.ReadString();
                            role.Para = r.ReadString();
                            role.Deleted = r.ReadInt32();
                            // The only double in this protocol is read here, between the deleted
                            // flag and the server info string.
                            role.DeleteTime = r.ReadDouble();
                            role.ServerInfo = r.ReadString();
                            AddRoleData(i, ref role);
                        }
                        Excute_CallBack(SocketEvent.E_ON_LOGIN_SUCCEED, Args(n));
                        break;
                    }
                case GlobalServerMsg.SERVER_ENTRY_SCENE:
                    {
                        ObjID player = r.ReadObject();
                        // The scene is created before its properties are read, so they land on the
                        // new scene rather than the old one.
                        GameScene scene = m_client.CreateScene(player);
                        ReadProps(scene, r, (int)r.ReadUInt16(), null);
                        Excute_CallBack(SocketEvent.E_ON_ENTRY_SCENE, Args(player));
                        break;
                    }
                case GlobalServerMsg.SERVER_EXIT_SCENE:
                    // The callback runs before the scene is cleared, so handlers can still inspect
                    // the scene that is being left.
                    Excute_CallBack(SocketEvent.E_ON_EXIT_SCENE, Args());
                    m_client.ClearScene();
                    break;
                case GlobalServerMsg.SERVER_SCENE_PROPERTY:
                    {
                        int n = (int)r.ReadUInt16();
                        ReadProps(m_client.GetScene(), r, n, null);
                        Excute_CallBack(SocketEvent.E_ON_SCENE_PROPERTY, Args(n));
                        break;
                    }
                case GlobalServerMsg.SERVER_ADD_OBJECT:
                    {
                        ObjID ident = r.ReadObject();
                        GameScene scene = m_client.GetScene();
                        // Without a scene, the position and properties are left unread and no
                        // event is raised.
                        if (scene == null) break;
                        GameSceneObj obj = scene.AddSceneObj(ident);
                        // Arguments are read left to right as x, y, z and orientation.
                        obj.SetPosition(r.ReadFloat(), r.ReadFloat(), r.ReadFloat(), r.ReadFloat());
                        // The destination is set equal to the position, so a newly added object
                        // starts with no pending movement.
                        obj.m_destX = obj.m_posX; obj.m_destY = obj.m_posY; obj.m_destZ = obj.m_posZ; obj.m_destOrient = obj.m_orient;
                        ReadProps(obj, r, (int)r.ReadUInt16(), null);
                        Excute_CallBack(SocketEvent.E_ON_ADD_OBJECT, Args(ident));
                        break;
                    }
                case GlobalServerMsg.SERVER_REMOVE_OBJECT:
                    {
                        ObjID ident = r.ReadObject();
                        // The before event fires even when the object or the scene is missing, so
                        // every REMOVE_OBJECT gives both events.
                        Excute_CallBack(SocketEvent.E_ON_BEFORE_REMOVE_OBJECT, Args(ident));
                        if (m_client.GetScene() != null) m_client.GetScene().RemoveSceneObj(ident);
                        Excute_CallBack(SocketEvent.E_ON_REMOVE_OBJECT, Args(ident));
                        break;
                    }
                case GlobalServerMsg.SERVER_OBJECT_PROPERTY:
                    {
                        ObjID ident = r.ReadObject();
                        GameSceneObj obj = m_client.GetSceneObjRaw(ident);
                        List<string> changed = new List<string>();
                        // ReadProps runs even for an unknown object so that its result is known.
                        // Events are raised only when every property was read and the object
                        // exists.
                        if (!ReadProps(obj, r, (int)r.ReadUInt16(), changed) || obj == null) break;
                        Excute_CallBack(SocketEvent.E_ON_OBJECT_PROPERTY, Args(ident, changed.Count));
                        foreach (string name in changed) Excute_CallBack(SocketEvent.E_ON_OBJECT_PROPERTY_CHANGE, Args(ident, name));
                        break;
                    }
                case GlobalServerMsg.SERVER_LOCATION:
                    {
                        ObjID ident = r.ReadObject();
                        // All four floats are read before the lookup, so an unknown object still
                        // consumes the whole message.
                        float x = r.ReadFloat(), y = r.ReadFloat(), z = r.ReadFloat(), o = r.ReadFloat();
                        GameSceneObj obj = m_client.GetSceneObjRaw(ident);
                        if (obj == null) break;
                        obj.SetPosition(x, y, z, o);
                        Excute_CallBack(SocketEvent.E_ON_LOCATION, Args(ident));
                        break;
                    }
                case GlobalServerMsg.SERVER_MOVING:
                case GlobalServerMsg.SERVER_ALL_DEST:
                    {
                        ObjID ident = r.ReadObject();
                        int mode = r.ReadInt32();
                        float speed = r.ReadFloat(), rotate = r.ReadFloat();
                        float x = r.ReadFloat(), y = r.ReadFloat(), z = r.ReadFloat();
                        float dx = r.ReadFloat(), dy = r.ReadFloat(), dz = r.ReadFloat(), dorient = r.ReadFloat();
                        GameSceneObj obj = m_client.GetSceneObjRaw(ident);
                        if (obj == null) break;
                        obj.m_mode = mode;
                        obj.m_moveSpeed = speed;
                        obj.m_rotateSpeed = rotate;
                        // Only the position changes here; the current orientation is kept, and the
                        // orientation from the message becomes the destination orientation.
                        obj.SetPosition(x, y, z, obj.m_orient);
                        obj.m_destX = dx; obj.m_destY = dy; obj.m_destZ = dz; obj.m_destOrient = dorient;
                        // MOVING and ALL_DEST share this layout and code and differ only in the
                        // event raised.
                        Excute_CallBack(id == GlobalServerMsg.SERVER_MOVING ? SocketEvent.E_ON_MOVING : SocketEvent.E_ON_ALL_DEST, Args(ident));
                        break;
                    }
                case GlobalServerMsg.SERVER_LINK_TO:
                    {
                        ObjID ident = r.ReadObject();
                        ObjID target = r.ReadObject();
                        // Nothing in the client's state changes; the link and its offset and yaw
                        // reach only the callback, with the floats read left to right.
                        Excute_CallBack(SocketEvent.E_ON_LINK_TO, Args(ident, target, r.ReadFloat(), r.ReadFloat(), r.ReadFloat(), r.ReadFloat()));
                        break;
                    }
                case GlobalServerMsg.SERVER_UNLINK:
                    // Like LINK_TO, this only raises the event.
                    Excute_CallBack(SocketEvent.E_ON_UN_LINK, Args(r.ReadObject()));
                    break;
                case GlobalServerMsg.SERVER_RECORD_ADDROW:
                    {
                        ObjID owner = r.ReadObject();
                        int recIndex = (int)r.ReadUInt16();
                        int row = r.ReadInt32();
                        int n = (int)r.ReadUInt16();
                        GameObj obj = Owner(owner);
                        // The record is created on first use from the table entry, so rows can
                        // arrive before any other message about this record.
                        GameRecord rec = obj == null ? null : EnsureRecord(obj, recIndex);
                        if (rec == null) break;
                        // An out-of-range row appends instead of being refused. For example, with
                        // 3 rows, a row of -1 or 10 becomes 3. This also keeps RecvRecordRow from
                        // returning false on the row check.
                        if (row < 0 || row > rec.GetRowCount()) row = rec.GetRowCount();
                        if (!RecvRecordRow(ref rec, row, ref r, n, 0)) break;
                        // The event reports the row after clamping, so handlers see where the rows
                        // actually went.
                        Excute_CallBack(SocketEvent.E_ON_RECORD_ADD_ROW, Args(owner, rec.GetName(), row, n));
                        break;
                    }
                case GlobalServerMsg.SERVER_RECORD_DELROW:
                    {
                        ObjID owner = r.ReadObject();
                        int recIndex = (int)r.ReadUInt16();
                        int row = r.ReadInt32();
                        GameObj obj = Owner(owner);
                        GameRecord rec = obj == null ? null : EnsureRecord(obj, recIndex);
                        // A row outside the existing rows is ignored without any event.
                        // EnsureRecord may still have created an empty record just before.
                        if (rec == null || row < 0 || row >= rec.GetRowCount()) break;
                        // The before event fires while the row still exists, so handlers can read
                        // its cells.
                        Excute_CallBack(SocketEvent.E_ON_RECORD_REMOVE_ROW_BEFORE, Args(owner, rec.GetName(), row));
                        rec.DeleteRow(row);
                        Excute_CallBack(SocketEvent.E_ON_RECORD_REMOVE_ROW, Args(owner, rec.GetName(), row));
                        break;
                    }
                case GlobalServerMsg.SERVER_RECORD_GRID:
                    {
                        ObjID owner = r.ReadObject();
                        int recIndex = (int)r.ReadUInt16();
                        int n = (int)r.ReadUInt16();
                        GameObj obj = Owner(owner);
                        GameRecord rec = obj == null ? null : EnsureRecord(obj, recIndex);
                        if (rec == null) break;
                        // Collects the positions of cells that were actually set, so the events
                        // skip cells that SetValue refused.
                        List<int> cells = new List<int>();
                        ReadGrid(rec, r, n, cells);
                        for (int i = 0; i < cells.Count; i += 2)
                        {
                            // One event per stored cell, in message order, giving the row and
                            // column read from the wire.
                            Excute_CallBack(SocketEvent.E_ON_RECORD_SINGLE_GRID, Args(owner, rec.GetName(), cells[i], cells[i + 1]));
                        }
                        // The count is of cells that were set, not n. For example, with n = 3 and
                        // one refused cell, there are two single-cell events and a count of 2.
                        Excute_CallBack(SocketEvent.E_ON_RECORD_GRID, Args(owner, rec.GetName(), cells.Count / 2));
                        break;
                    }
                case GlobalServerMsg.SERVER_RECORD_CLEAR:
                    {
                        ObjID owner = r.ReadObject();
                        int recIndex = (int)r.ReadUInt16();
                        GameObj obj = Owner(owner);
                        GameRecord rec = obj == null ? null : EnsureRecord(obj, recIndex);
                        if (rec == null) break;
                        // Removes the rows only; the record, its name and its columns stay, so
                        // later row messages reuse it.
                        rec.ClearRow();
                        Excute_CallBack(SocketEvent.E_ON_RECORD_CLEAR, Args(owner, rec.GetName()));
                        break;
                    }
                case GlobalServerMsg.SERVER_CREATE_VIEW:
                    {
                        // The view id becomes its decimal text, for example 7 becomes "7", and
                        // that key is used for every later lookup.
                        string view = r.ReadUInt16().ToString();
                        int capacity = (int)r.ReadUInt16();
                        // The capacity is set on the view that CreateView returns; the event
                        // reports the same capacity from the message.
                        m_client.CreateView(view).SetCapaticty(capacity);
                        Excute_CallBack(SocketEvent.E_ON_CREATE_VIEW, Args(view, capacity));
                        break;
                    }
                case GlobalServerMsg.SERVER_DELETE_VIEW:
                    {
                        string view = r.ReadUInt16().ToString();
                        // The event fires before deletion, so handlers can still reach the view.
                        Excute_CallBack(SocketEvent.E_ON_DELETE_VIEW, Args(view));
                        m_client.DeleteView(view);
                        break;
                    }
                case GlobalServerMsg.SERVER_VIEW_PROPERTY:
                    {
                        string view = r.ReadUInt16().ToString();
                        int n = (int)r.ReadUInt16();
                        // An unknown view still has its properties read; the event is raised only
                        // when every property was read, and it reports n rather than a count of
                        // changes.
                        if (!ReadProps(GetView(view), r, n, null)) break;
                        Excute_CallBack(SocketEvent.E_ON_VIEW_PROPERTY, Args(view, n));
                        break;
                    }
                case GlobalServerMsg.SERVER_VIEW_ADD:
                    {
                        string view = r.ReadUInt16().ToString();
                        string slot = r.ReadUInt16().ToString();
                        GameView gv = GetView(view);
                        // The slot is added before its properties are read, so it remains in the
                        // view even if ReadProps then fails and no events are raised.
                        GameViewObj vo = gv == null ? null : gv.AddViewObj(slot);
                        int n = (int)r.ReadUInt16();
                        // E_ON_VIEW_ADD is followed by E_ON_VIEW_OBJECT_PROPERTY with the full
                        // property count, so handlers see the slot filled in.
                        if (!ReadProps(vo, r, n, null) || vo == null) break;
                        Excute_CallBack(SocketEvent.E_ON_VIEW_ADD, Args(view, slot));
                        Excute_CallBack(SocketEvent.E_ON_VIEW_OBJECT_PROPERTY, Args(view, slot, n));
                        break;
                    }
                case GlobalServerMsg.SERVER_VIEW_REMOVE:
                    {
                        string view = r.ReadUInt16().ToString();
                        string slot = r.ReadUInt16().ToString();
                        GameView gv = GetView(view);
                        // An unknown view ends the message with no event.
                        if (gv == null) break;
                        gv.RemoveViewObj(slot);
                        Excute_CallBack(SocketEvent.E_ON_VIEW_REMOVE, Args(view, slot));
                        break;
                    }
                case GlobalServerMsg.SERVER_VIEW_CHANGE:
                    {
                        string view = r.ReadUInt16().ToString();
                        string slot = r.ReadUInt16().ToString();
                        GameViewObj vo = GetViewObj(view, slot);
                        List<string> changed = new List<string>();
                        // Same rule as OBJECT_PROPERTY: the properties are always read, and events
                        // need both a complete read and an existing slot.
                        if (!ReadProps(vo, r, (int)r.ReadUInt16(), changed) || vo == null) break;
                        Excute_CallBack(SocketEvent.E_ON_VIEW_OBJECT_PROPERTY, Args(view, slot, changed.Count));
                        foreach (string name in changed) Excute_CallBack(SocketEvent.E_ON_VIEW_OBJECT_PROPERTY_CHANGE, Args(view, slot, name));
                        break;
                    }
                case GlobalServerMsg.SERVER_CUSTOM:
                    {
                        int n = (int)r.ReadUInt16();
                        // Over the limit, the values are left unread and nothing is raised. For
                        // example, with the default of 256, a message with 300 values is dropped.
                        if (n > m_maxCustomArguments) break;
                        VarList args = new VarList();
                        // Reads exactly n tagged values into the list shared by the handler and
                        // the callback.
                        r.ReadVarList(args, n);
                        if (m_customHandler != null)
                        {
                            try
                            {
                                m_customHandler.Process(args);
                            }
                            catch (Exception ex)
                            {
                                // The log shows value 0, the message id by convention, next to the
                                // exception.
                                Console.Error.WriteLine("GameReceiver custom " + args.GetInt(0) + ": " + ex);
                            }
                        }
                        // The callback runs whether or not a custom handler is set or throws.
                        Excute_CallBack(SocketEvent.E_ON_CUSTOM, args);
                        break;
                    }
                case GlobalServerMsg.SERVER_SPEECH:
                    {
                        ObjID ident = r.ReadObject();
                        Excute_CallBack(SocketEvent.E_ON_SPEECH, Args(ident, r.ReadString()));
                        break;
                    }
                case GlobalServerMsg.SERVER_SYSTEM_INFO:
                    {
                        int type = r.ReadInt32();
                        Excute_CallBack(SocketEvent.E_ON_SYSTEM_INFO, Args(type, r.ReadString()));
                        break;
                    }
                case GlobalServerMsg.SERVER_MENU:
                    {
                        ObjID npc = r.ReadObject();
                        // Old menu entries are cleared before the new ones are read, so the list
                        // matches this message alone.
                        ClearMunus();
                        int n = (int)r.ReadUInt16();
                        for (int i = 0; i < n; ++i)
                        {
                            MenuData menu = new MenuData();
                            menu.nType = r.ReadInt32();
                            menu.nMark = r.ReadInt32();
                            menu.strContent = r.ReadString();
                            // Each entry is stored at its message position, which is the index
                            // used by the menu getters.
                            AddMenuData(i, ref menu);
                        }
                        Excute_CallBack(SocketEvent.E_ON_MENU, Args(npc, n));
                        break;
                    }
                case GlobalServerMsg.SERVER_CLEAR_MENU:
                    ClearMunus();
                    Excute_CallBack(SocketEvent.E_ON_CLEAR_MENU, Args());
                    break;
                case GlobalServerMsg.SERVER_IDLE:
                    // The heartbeat answer is counted in ProcessMsg but changes nothing and raises
                    // no event.
                    break;
                default:
                    // The external handler gets the raw id and the reader positioned just after
                    // the id byte. A missing handler or a false result is logged on stderr.
                    if (m_msgHandler == null || !m_msgHandler.ProcessMsg((int)id, r))
                    {
                        Console.Error.WriteLine("GameReceiver: unhandled message " + (int)id);
                    }
                    break;
            }
        }
    }
}
