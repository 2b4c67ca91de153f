/*
 * Holds the client's copy of server state. GameObj keeps named properties and records and answers
 * typed queries on them, and the scene, scene objects, views and view slots all build on it.
 * GameClient owns one current GameScene, the player's ident and the views by id. GameScene owns
 * its GameSceneObj entries by ObjID, and GameView owns its GameViewObj slots by name. The getter
 * and query methods that take a name treat null like an unknown name, and return null, zero, an
 * empty string or -1 instead of throwing.
 */
using System.Collections.Generic;
using BrilaNo.Interface;
using SysUtils;

namespace BrilaNo
{
    /// <summary>
    /// Properties (name to Var) and records (name to GameRecord) of one server object, as the
    /// receiver last got them.
    /// </summary>
    public class GameObj : IGameObj
    {
        /// <summary>
        /// Both maps replace on a repeated name, so SetProp and AddGameRecord overwrite the earlier
        /// entry rather than merge with it.
        /// </summary>
        protected readonly Dictionary<string, Var> m_props = new Dictionary<string, Var>();
        protected readonly Dictionary<string, GameRecord> m_records = new Dictionary<string, GameRecord>();

        public void SetProp(string name, Var value) { m_props[name] = value; }
        public int GetPropCount() { return m_props.Count; }
        public GameRecord AddGameRecord(GameRecord rec) { m_records[rec.GetName()] = rec; return rec; }
        public void ClearAll() { m_props.Clear(); m_records.Clear(); }

        public GameRecord GetGameRecordByName(string rec)
        {
            GameRecord record;
            // The null check comes first because Dictionary.TryGetValue throws on a null key, so
            // null and unknown names both give null.
            if (rec != null && m_records.TryGetValue(rec, out record)) return record;
            return null;
        }

        public Var QueryProp(string name)
        {
            Var value;
            // A missing or null name yields Var.zero, which the typed getters below turn into
            // their zero or empty result instead of failing.
            if (name != null && m_props.TryGetValue(name, out value)) return value;
            return Var.zero;
        }

        /// <summary>
        /// The int, float and byte getters narrow GameRecord's 64-bit or double result with a plain
        /// cast, so a value too large for the smaller type is not range-checked here.
        /// </summary>
        public int QueryPropInt(string name) { return (int)GameRecord.ToInt64(QueryProp(name)); }
        public long QueryPropInt64(string name) { return GameRecord.ToInt64(QueryProp(name)); }
        public float QueryPropFloat(string name) { return (float)GameRecord.ToDouble(QueryProp(name)); }
        public byte QueryPropByte(string name) { return (byte)GameRecord.ToInt64(QueryProp(name)); }

        public string QueryPropString(string name)
        {
            Var v = QueryProp(name);
            // Null Data gives an empty string, and any other value, a number included, becomes
            // text through its ToString.
            return v.Data == null ? string.Empty : v.Data.ToString();
        }

        public ObjID QueryPropObject(string name) { return QueryProp(name).GetObject(); }

        public bool FindRecord(string rec) { return GetGameRecordByName(rec) != null; }

        public int GetRecordRows(string rec)
        {
            GameRecord record = GetGameRecordByName(rec);
            return record == null ? 0 : record.GetRowCount();
        }

        public int FindRecordRow(string rec, int col, Var value, int startRow = 0)
        {
            GameRecord record = GetGameRecordByName(rec);
            // The result is -1 when the record is missing; otherwise it is whatever FindRow
            // returns when searching from startRow, with its last argument false.
            return record == null ? -1 : record.FindRow(col, value, startRow, false);
        }

        public GameRecordData QueryRecord(string rec, int row, int col)
        {
            GameRecord record = GetGameRecordByName(rec);
            Var v = Var.zero;
            // A missing record or a GetValue that returns false yields type 0 with null data,
            // which the typed readers below pass through the same conversions as a property.
            if (record == null || !record.GetValue(row, col, ref v)) return new GameRecordData(0, null);
            return new GameRecordData(v.nType, v.Data);
        }

        public int QueryRecordInt(string rec, int row, int col) { return (int)GameRecord.ToInt64(QueryRecord(rec, row, col)); }
        public long QueryRecordInt64(string rec, int row, int col) { return GameRecord.ToInt64(QueryRecord(rec, row, col)); }
        public float QueryRecordFloat(string rec, int row, int col) { return (float)GameRecord.ToDouble(QueryRecord(rec, row, col)); }
        public byte QueryRecordByte(string rec, int row, int col) { return (byte)GameRecord.ToInt64(QueryRecord(rec, row, col)); }
        public short QueryRecordWord(string rec, int row, int col) { return (short)GameRecord.ToInt64(QueryRecord(rec, row, col)); }

        public string QueryRecordString(string rec, int row, int col)
        {
            GameRecordData d = QueryRecord(rec, row, col);
            return d.Data == null ? string.Empty : d.Data.ToString();
        }

        public ObjID QueryRecordObject(string rec, int row, int col)
        {
            // The GameRecordData result is converted to Var here so that its GetObject can read
            // the ident.
            Var v = QueryRecord(rec, row, col);
            return v.GetObject();
        }
    }

    /// <summary>
    /// An object in the current scene: its properties and records plus where it stands and where
    /// it moves.
    /// </summary>
    public class GameSceneObj : GameObj, IGameSceneObj
    {
        private ObjID m_ident;
        /// <summary>
        /// The position, destination, mode and speed fields are internal, so only code in this
        /// assembly sets them, and the public getters above only read them.
        /// </summary>
        internal float m_posX, m_posY, m_posZ, m_orient;
        internal float m_destX, m_destY, m_destZ, m_destOrient;
        internal int m_mode;
        internal float m_moveSpeed, m_rotateSpeed;

        public GameSceneObj() { }
        public GameSceneObj(ObjID ident) { m_ident = ident; }

        public ObjID GetIdent() { return m_ident; }

        public float GetPosiX() { return m_posX; }
        public float GetPosiY() { return m_posY; }
        public float GetPosiZ() { return m_posZ; }
        public float GetOrient() { return m_orient; }
        public float GetDestX() { return m_destX; }
        public float GetDestY() { return m_destY; }
        public float GetDestZ() { return m_destZ; }
        public float GetDestOrient() { return m_destOrient; }
        public int GetMode() { return m_mode; }
        public float GetMoveSpeed() { return m_moveSpeed; }
        public float GetRotateSpeed() { return m_rotateSpeed; }

        /// <summary>
        /// Sets a property on the client's copy only (the client predicts it before the server does).
        /// </summary>
        public void UpdateProperty(ref string name, Var value)
        {
            // An empty or null name is ignored rather than stored under an empty key.
            if (!string.IsNullOrEmpty(name)) SetProp(name, value);
        }

        internal void SetPosition(float x, float y, float z, float orient)
        {
            // Only the current position and orientation change here, and the destination fields
            // keep their last values.
            m_posX = x; m_posY = y; m_posZ = z; m_orient = orient;
        }
    }

    /// <summary>
    /// The scene the player is in: its own properties and the objects the server has added.
    /// </summary>
    public class GameScene : GameObj, IGameScene
    {
        /// <summary>
        /// The table is keyed by ObjID, so each ident maps to at most one object.
        /// </summary>
        private readonly Dictionary<ObjID, GameSceneObj> m_objs = new Dictionary<ObjID, GameSceneObj>();

        public GameScene() { }

        public void Clear()
        {
            // Clear empties both the object table and the scene's own properties and records.
            m_objs.Clear();
            ClearAll();
        }

        /// <summary>
        /// The object with this ident, made if it is new.
        /// </summary>
        public GameSceneObj AddSceneObj(ObjID ident)
        {
            GameSceneObj obj;
            // Adding an existing ident returns the object already stored, with its properties
            // intact, so adding an ident twice does not reset it.
            if (!m_objs.TryGetValue(ident, out obj))
            {
                obj = new GameSceneObj(ident);
                m_objs[ident] = obj;
            }
            return obj;
        }

        /// <summary>
        /// Returns false when no object has that ident.
        /// </summary>
        public bool RemoveSceneObj(ObjID ident) { return m_objs.Remove(ident); }

        public GameSceneObj GetSceneObjByIdent(ObjID ident)
        {
            GameSceneObj obj;
            return m_objs.TryGetValue(ident, out obj) ? obj : null;
        }

        public IGameSceneObj GetSceneObj(ObjID ident) { return GetSceneObjByIdent(ident); }

        public int GetSceneObjCount() { return m_objs.Count; }

        /// <summary>
        /// Fills objList with the idents and identList with their strings.
        /// </summary>
        public void GetSceneObjList(ref VarList objList, ref VarList identList)
        {
            // Either list may be null to skip it. The entries are appended to whatever the lists
            // already hold, in the dictionary's enumeration order.
            foreach (ObjID ident in m_objs.Keys)
            {
                if (objList != null) objList.AddObject(ident);
                if (identList != null) identList.AddString(ident.ToString());
            }
        }
    }

    public class GameViewObj : GameObj, IGameViewObj
    {
        public GameViewObj() { }
    }

    /// <summary>
    /// A server-side container (bag, equipment...) shown to the client: its properties and the
    /// objects in its slots, named by slot index strings.
    /// </summary>
    public class GameView : GameObj, IGameView
    {
        private int m_capacity;
        /// <summary>
        /// Ordinal sorting orders slot names as text, not as numbers, so slots "2" and "10"
        /// enumerate as "10" first, then "2".
        /// </summary>
        private readonly SortedDictionary<string, GameViewObj> m_objs = new SortedDictionary<string, GameViewObj>(System.StringComparer.Ordinal);

        public GameView() { }

        /// <summary>
        /// The capacity is only stored and returned, and AddViewObj does not check it.
        /// </summary>
        public void SetCapaticty(int cap) { m_capacity = cap; }
        public int GetCapacity() { return m_capacity; }

        public GameViewObj AddViewObj(string name)
        {
            GameViewObj obj;
            // An existing slot is returned unchanged, while a null name makes the SortedDictionary
            // throw.
            if (!m_objs.TryGetValue(name, out obj))
            {
                obj = new GameViewObj();
                m_objs[name] = obj;
            }
            return obj;
        }

        public bool RemoveViewObj(string name) { return m_objs.Remove(name); }

        public bool ChangeViewObj(string oldName, string newName)
        {
            GameViewObj obj;
            // The call fails without changing anything when oldName is missing or newName is
            // taken. For example, moving "3" to an empty "5" re-keys the same object and returns
            // true.
            if (!m_objs.TryGetValue(oldName, out obj) || m_objs.ContainsKey(newName)) return false;
            m_objs.Remove(oldName);
            m_objs[newName] = obj;
            return true;
        }

        public GameViewObj GetViewObjRaw(string name)
        {
            GameViewObj obj;
            return name != null && m_objs.TryGetValue(name, out obj) ? obj : null;
        }

        public IGameViewObj GetViewObjByIdent(string name) { return GetViewObjRaw(name); }

        /// <summary>
        /// The slot as an ObjID (ident = slot index); zero if the slot is empty or not a number.
        /// </summary>
        public ObjID GetViewObj(string name)
        {
            uint index;
            // For example, slot "12" gives ObjID(12, 0), while a missing slot, or one named "a" or
            // "-1", gives ObjID.zero.
            if (GetViewObjRaw(name) == null || !uint.TryParse(name, out index)) return ObjID.zero;
            return new ObjID(index, 0);
        }

        public int GetViewObjCount() { return m_objs.Count; }

        /// <summary>
        /// objList gets the slots as ObjIDs (see GetViewObj), nameList their names.
        /// </summary>
        public void GetViewObjList(ref VarList objList, ref VarList nameList)
        {
            foreach (string name in m_objs.Keys)
            {
                // Slots whose names are not numbers still add an entry, as ObjID.zero, so both
                // lists stay the same length.
                if (objList != null) objList.AddObject(GetViewObj(name));
                if (nameList != null) nameList.AddString(name);
            }
        }
    }

    /// <summary>
    /// The client's picture of the world: the current scene, the player's ident and the views.
    /// </summary>
    public class GameClient : IGameClient
    {
        private GameScene m_scene;
        /// <summary>
        /// The player ident is ObjID.zero until CreateScene sets it, and becomes zero again after
        /// ClearAll.
        /// </summary>
        private ObjID m_player = ObjID.zero;
        private readonly Dictionary<string, GameView> m_views = new Dictionary<string, GameView>();

        public GameScene GetScene() { return m_scene; }
        public IGameScene GetCurrentScene() { return m_scene; }

        public GameScene CreateScene(ObjID player)
        {
            // The current scene is replaced by an empty one without clearing the previous scene
            // object, so any caller still holding the old scene keeps its contents.
            m_scene = new GameScene();
            m_player = player;
            return m_scene;
        }

        public void ClearScene()
        {
            // The scene is emptied first so that references to it held elsewhere see no stale
            // objects, and only then dropped.
            if (m_scene != null) m_scene.Clear();
            m_scene = null;
        }

        public ObjID GetPlayerIdent() { return m_player; }

        public IGameSceneObj GetSceneObj(ObjID ident)
        {
            return m_scene == null ? null : m_scene.GetSceneObj(ident);
        }

        public GameSceneObj GetSceneObjRaw(ObjID ident)
        {
            return m_scene == null ? null : m_scene.GetSceneObjByIdent(ident);
        }

        /// <summary>
        /// A null ident is never the player, whatever the stored player ident is.
        /// </summary>
        public bool IsPlayer(ObjID ident) { return !ident.IsNull() && ident.EqualTo(m_player); }

        public GameView CreateView(string viewId)
        {
            GameView view = new GameView();
            // A view with the same id is replaced by a new empty one, which drops its properties
            // and slots.
            m_views[viewId] = view;
            return view;
        }

        public bool DeleteView(string viewId) { return m_views.Remove(viewId); }

        public GameView GetViewRaw(string viewId)
        {
            GameView view;
            return viewId != null && m_views.TryGetValue(viewId, out view) ? view : null;
        }

        public IGameView GetView(string viewId) { return GetViewRaw(viewId); }

        public void ClearAll()
        {
            // ClearAll resets everything that CreateScene and CreateView set, leaving the client
            // as a new GameClient would be.
            ClearScene();
            m_views.Clear();
            m_player = ObjID.zero;
        }
    }
}
