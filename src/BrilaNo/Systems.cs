/*
 * Static dispatchers between an IGameReceiver and game code. RegistCallback on the record, view
 * and mutual systems subscribes their on_ handlers to the receiver's SocketEvents, while
 * CustomSystem installs itself as the receiver's custom handler. Each handler reads the event's
 * VarList by position and forwards it to listeners kept in static dictionaries, keyed by message
 * id, by record name with owner, or by view id. Listener registration is independent of the
 * receiver, so listeners may be added before RegistCallback and stay after UnregistCallback.
 * RecordSystem must be registered with a receiver before the player's own records can reach
 * self_flag listeners.
 */
using System;
using System.Collections.Generic;
using BrilaNo;
using BrilaNo.Interface;
using SysUtils;

/// <summary>
/// Handler of a server scene object's property: called with the object whose property changed.
/// </summary>
public delegate void BindCallBackDelelage(IGameSceneObj sceneObj);

/// <summary>
/// Receiver of one server record's changes (RecordSystem.RegistRecordCallback).
/// </summary>
public interface IRecord
{
    /// <summary>
    /// RecordSystem calls this on every distinct registered IRecord, whatever record or owner it
    /// registered for, with the count from args[0].
    /// </summary>
    void on_record_table(int nRecordCount);
    /// <summary>
    /// nRow and nRows come from args[2] and args[3] of E_ON_RECORD_ADD_ROW.
    /// </summary>
    void on_record_add_row(string strRecordName, int nRow, int nRows);
    void on_record_remove_row(string strRecordName, int nRow);
    /// <summary>
    /// Raised from E_ON_RECORD_REMOVE_ROW_BEFORE, a separate event from the one behind
    /// on_record_remove_row.
    /// </summary>
    void on_record_remove_row_before(string strRecordName, int nRow);
    void on_record_grid(string strRecordName, int nCount);
    void on_record_single_grid(string strRecordName, int nRow, int nCol);
    void on_record_clear(string strRecordName);
}

/// <summary>
/// Receiver of one server view's changes (ViewSystem.RegistViewCallback).
/// </summary>
public interface IDataView
{
    /// <summary>
    /// capacity is args[1] of E_ON_CREATE_VIEW.
    /// </summary>
    void on_create_view(string view_id, int capacity);
    void on_delete_view(string view_id);
    void on_view_property(string view_id, int count);
    void on_view_add(string view_id, string obj_index);
    void on_view_remove(string view_id, string obj_index);
    void on_view_object_property(string view_id, string obj_index, int count);
    void on_view_object_property_change(string view_id, string obj_index, string name);
}

/// <summary>
/// Routes server custom messages by their id (argument 0) to the handlers registered for it.
/// </summary>
public static class CustomSystem
{
    /// <summary>
    /// Receives the whole message, so the id is still at index 0 and the payload starts at index 1.
    /// </summary>
    public delegate void OnCustom(VarList args);

    /// <summary>
    /// Adapts ICustomHandler to Dispatch. One shared instance lets UnregistCallback recognise its
    /// own handler by reference.
    /// </summary>
    private class Handler : ICustomHandler
    {
        public bool Process(VarList msg) { return Dispatch(msg); }
    }

    /// <summary>
    /// Message id to handlers, in registration order; an id has an entry only while it has at least
    /// one handler.
    /// </summary>
    private static readonly Dictionary<int, List<OnCustom>> s_handlers = new Dictionary<int, List<OnCustom>>();
    private static readonly Handler s_handler = new Handler();

    /// <summary>
    /// Takes the receiver's custom messages. Registered handlers stay across receivers.
    /// </summary>
    public static void RegistCallback(IGameReceiver receiver, bool clear = true)
    {
        // Replaces any custom handler the receiver already had; a null receiver is ignored.
        if (receiver != null) receiver.SetCustomHandler(s_handler);
    }

    public static void UnregistCallback(IGameReceiver receiver)
    {
        // Detaches only while the receiver still holds this system's handler, so a different
        // handler installed later is left in place.
        if (receiver != null && receiver.GetCustomHandler() == s_handler) receiver.SetCustomHandler(null);
    }

    /// <summary>
    /// Adds a handler for message id; the same handler twice is kept once.
    /// </summary>
    public static void RegistCustomCallback(int id, OnCustom callback)
    {
        if (callback == null) return;
        List<OnCustom> list;
        if (!s_handlers.TryGetValue(id, out list))
        {
            list = new List<OnCustom>();
            s_handlers[id] = list;
        }
        // Delegates compare equal when they have the same method and target, so registering the
        // same method of the same object twice keeps a single entry.
        if (!list.Contains(callback)) list.Add(callback);
    }

    public static void UnRegistCustomCallback(int id, OnCustom callback)
    {
        List<OnCustom> list;
        if (s_handlers.TryGetValue(id, out list))
        {
            // Removing a handler that was never added does nothing. Dropping the empty list makes
            // Dispatch return false for that id again.
            list.Remove(callback);
            if (list.Count == 0) s_handlers.Remove(id);
        }
    }

    /// <summary>
    /// Calls every handler of the message's id; false if there is none.
    /// </summary>
    public static bool Dispatch(VarList args)
    {
        // A null or empty message has no id to route by.
        if (args == null || args.GetCount() < 1) return false;
        List<OnCustom> list;
        if (!s_handlers.TryGetValue(args.GetInt(0), out list)) return false;
        // Iterates over a copy, so a handler may register or unregister for this id during
        // dispatch. For example, a handler for id 5 that unregisters itself still lets the later
        // handlers for id 5 run this time.
        foreach (OnCustom cb in list.ToArray())
        {
            cb(args);
        }
        // True once handlers for the id existed, whatever they did with the message.
        return true;
    }
}

/// <summary>
/// Routes record events to the IRecord handlers registered for (record name, owner ident). The
/// ident is the owner's ObjID string, or "self_flag" for the player's own records.
/// </summary>
public static class RecordSystem
{
    public const string SELF_FLAG = RecordKey.self_flag;

    /// <summary>
    /// Keyed by Key(rec, ident). Each list holds an IRecord once, but the same IRecord may sit
    /// under several keys.
    /// </summary>
    private static readonly Dictionary<string, List<IRecord>> s_handlers = new Dictionary<string, List<IRecord>>();
    private static IGameReceiver s_receiver;

    /// <summary>
    /// For example, Key("bag", SELF_FLAG) gives "bag|" followed by the flag's value.
    /// </summary>
    private static string Key(string rec, string ident) { return rec + "|" + ident; }

    public static void RegistCallback(IGameReceiver receiver, bool clear = true)
    {
        // Kept so Handlers can ask the receiver's IGameClient whether an owner is the player;
        // without it, only ident-keyed handlers are reached.
        s_receiver = receiver;
        receiver.RegisterCallBack(SocketEvent.E_ON_RECORD_TABLE, on_record_table);
        receiver.RegisterCallBack(SocketEvent.E_ON_RECORD_ADD_ROW, on_record_add_row);
        receiver.RegisterCallBack(SocketEvent.E_ON_RECORD_REMOVE_ROW_BEFORE, on_record_remove_row_before);
        receiver.RegisterCallBack(SocketEvent.E_ON_RECORD_REMOVE_ROW, on_record_remove_row);
        receiver.RegisterCallBack(SocketEvent.E_ON_RECORD_SINGLE_GRID, on_record_single_grid);
        receiver.RegisterCallBack(SocketEvent.E_ON_RECORD_GRID, on_record_grid);
        receiver.RegisterCallBack(SocketEvent.E_ON_RECORD_CLEAR, on_record_clear);
    }

    public static void UnregistCallback(IGameReceiver receiver)
    {
        receiver.RemoveCallBack(SocketEvent.E_ON_RECORD_TABLE);
        receiver.RemoveCallBack(SocketEvent.E_ON_RECORD_ADD_ROW);
        receiver.RemoveCallBack(SocketEvent.E_ON_RECORD_REMOVE_ROW_BEFORE);
        receiver.RemoveCallBack(SocketEvent.E_ON_RECORD_REMOVE_ROW);
        receiver.RemoveCallBack(SocketEvent.E_ON_RECORD_SINGLE_GRID);
        receiver.RemoveCallBack(SocketEvent.E_ON_RECORD_GRID);
        receiver.RemoveCallBack(SocketEvent.E_ON_RECORD_CLEAR);
        // Another receiver's UnregistCallback leaves the current one in place.
        if (s_receiver == receiver) s_receiver = null;
    }

    public static void RegistRecordCallback(string rec, IRecord record, string ident)
    {
        if (record == null || rec == null) return;
        List<IRecord> list;
        string key = Key(rec, ident);
        if (!s_handlers.TryGetValue(key, out list))
        {
            list = new List<IRecord>();
            s_handlers[key] = list;
        }
        // The same IRecord registered twice under one key is called once per event.
        if (!list.Contains(record)) list.Add(record);
    }

    public static void UnRegistRecordCallback(string rec, IRecord record, string ident)
    {
        List<IRecord> list;
        string key = Key(rec, ident);
        if (s_handlers.TryGetValue(key, out list))
        {
            list.Remove(record);
            if (list.Count == 0) s_handlers.Remove(key);
        }
    }

    /// <summary>
    /// The handlers for the record of the owner in args[0] (by ident, and by "self_flag" when the
    /// owner is the player).
    /// </summary>
    private static List<IRecord> Handlers(VarList args)
    {
        // A new list is built for each event, so the on_ loops below are unaffected if a handler
        // unregisters while being called.
        List<IRecord> result = new List<IRecord>();
        ObjID owner = args.GetObject(0);
        string rec = args.GetString(1);
        List<IRecord> list;
        // Owner handlers come first. The key uses the ObjID's ToString, which must match the ident
        // the listener registered with.
        if (s_handlers.TryGetValue(Key(rec, owner.ToString()), out list)) result.AddRange(list);
        IGameClient client = s_receiver == null ? null : s_receiver.GetGameClient();
        // With no receiver or client, self_flag handlers are never reached.
        if (client != null && client.IsPlayer(owner) && s_handlers.TryGetValue(Key(rec, SELF_FLAG), out list))
        {
            // Merges without duplicates. For example, if A is under "bag|X" and A and B are under
            // the self-flag key, and X is the player, the result is [A, B], and A is called once.
            foreach (IRecord r in list) if (!result.Contains(r)) result.Add(r);
        }
        return result;
    }

    public static void on_record_table(VarList args)
    {
        // Collects each distinct IRecord across all keys, so a handler registered for several
        // records or owners still gets one call.
        List<IRecord> all = new List<IRecord>();
        foreach (List<IRecord> list in s_handlers.Values)
            foreach (IRecord r in list) if (!all.Contains(r)) all.Add(r);
        foreach (IRecord r in all) r.on_record_table(args.GetInt(0));
    }

    public static void on_record_add_row(VarList args)
    {
        // args[1] is the record name and args[2], args[3] the row numbers; args[0] is the owner
        // and only selects the handlers.
        foreach (IRecord r in Handlers(args)) r.on_record_add_row(args.GetString(1), args.GetInt(2), args.GetInt(3));
    }

    public static void on_record_remove_row_before(VarList args)
    {
        foreach (IRecord r in Handlers(args)) r.on_record_remove_row_before(args.GetString(1), args.GetInt(2));
    }

    public static void on_record_remove_row(VarList args)
    {
        foreach (IRecord r in Handlers(args)) r.on_record_remove_row(args.GetString(1), args.GetInt(2));
    }

    public static void on_record_single_grid(VarList args)
    {
        foreach (IRecord r in Handlers(args)) r.on_record_single_grid(args.GetString(1), args.GetInt(2), args.GetInt(3));
    }

    public static void on_record_grid(VarList args)
    {
        foreach (IRecord r in Handlers(args)) r.on_record_grid(args.GetString(1), args.GetInt(2));
    }

    public static void on_record_clear(VarList args)
    {
        foreach (IRecord r in Handlers(args)) r.on_record_clear(args.GetString(1));
    }
}

/// <summary>
/// Routes view events to the IDataView handlers registered for the view id.
/// </summary>
public class ViewSystem
{
    /// <summary>
    /// View id to handlers, with each handler held once per id.
    /// </summary>
    private static readonly Dictionary<string, List<IDataView>> s_handlers = new Dictionary<string, List<IDataView>>();

    public static void RegistCallback(IGameReceiver receiver, bool flag = true)
    {
        receiver.RegisterCallBack(SocketEvent.E_ON_CREATE_VIEW, on_create_view);
        receiver.RegisterCallBack(SocketEvent.E_ON_DELETE_VIEW, on_delete_view);
        receiver.RegisterCallBack(SocketEvent.E_ON_VIEW_PROPERTY, on_view_property);
        receiver.RegisterCallBack(SocketEvent.E_ON_VIEW_ADD, on_view_add);
        receiver.RegisterCallBack(SocketEvent.E_ON_VIEW_REMOVE, on_view_remove);
        receiver.RegisterCallBack(SocketEvent.E_ON_VIEW_OBJECT_PROPERTY, on_view_object_property);
        receiver.RegisterCallBack(SocketEvent.E_ON_VIEW_OBJECT_PROPERTY_CHANGE, on_view_object_property_change);
    }

    public static void UnregistCallback(IGameReceiver receiver)
    {
        receiver.RemoveCallBack(SocketEvent.E_ON_CREATE_VIEW);
        receiver.RemoveCallBack(SocketEvent.E_ON_DELETE_VIEW);
        receiver.RemoveCallBack(SocketEvent.E_ON_VIEW_PROPERTY);
        receiver.RemoveCallBack(SocketEvent.E_ON_VIEW_ADD);
        receiver.RemoveCallBack(SocketEvent.E_ON_VIEW_REMOVE);
        receiver.RemoveCallBack(SocketEvent.E_ON_VIEW_OBJECT_PROPERTY);
        receiver.RemoveCallBack(SocketEvent.E_ON_VIEW_OBJECT_PROPERTY_CHANGE);
    }

    /// <summary>
    /// Drops every registered view handler.
    /// </summary>
    public static void Clear() { s_handlers.Clear(); }

    public static void RegistViewCallback(string name, IDataView view)
    {
        // A null name or view is ignored; an unknown name gets a new list.
        if (name == null || view == null) return;
        List<IDataView> list;
        if (!s_handlers.TryGetValue(name, out list))
        {
            list = new List<IDataView>();
            s_handlers[name] = list;
        }
        if (!list.Contains(view)) list.Add(view);
    }

    public static void UnRegistViewCallback(string name, IDataView view)
    {
        List<IDataView> list;
        // A null name or an unknown view id does nothing; the id's entry is removed with its last
        // handler.
        if (name != null && s_handlers.TryGetValue(name, out list))
        {
            list.Remove(view);
            if (list.Count == 0) s_handlers.Remove(name);
        }
    }

    private static IDataView[] Handlers(VarList args)
    {
        List<IDataView> list;
        // args[0] is the view id. Returns a copy, or an empty array for an id nobody registered,
        // so handlers may unregister while the on_ loops run.
        return s_handlers.TryGetValue(args.GetString(0), out list) ? list.ToArray() : new IDataView[0];
    }

    public static void on_create_view(VarList args)
    {
        foreach (IDataView v in Handlers(args)) v.on_create_view(args.GetString(0), args.GetInt(1));
    }

    public static void on_delete_view(VarList args)
    {
        foreach (IDataView v in Handlers(args)) v.on_delete_view(args.GetString(0));
    }

    public static void on_view_property(VarList args)
    {
        foreach (IDataView v in Handlers(args)) v.on_view_property(args.GetString(0), args.GetInt(1));
    }

    public static void on_view_add(VarList args)
    {
        // The object index in args[1] is passed on as a string.
        foreach (IDataView v in Handlers(args)) v.on_view_add(args.GetString(0), args.GetString(1));
    }

    public static void on_view_remove(VarList args)
    {
        foreach (IDataView v in Handlers(args)) v.on_view_remove(args.GetString(0), args.GetString(1));
    }

    public static void on_view_object_property(VarList args)
    {
        foreach (IDataView v in Handlers(args)) v.on_view_object_property(args.GetString(0), args.GetString(1), args.GetInt(2));
    }

    public static void on_view_object_property_change(VarList args)
    {
        // args[2] is the changed property's name.
        foreach (IDataView v in Handlers(args)) v.on_view_object_property_change(args.GetString(0), args.GetString(1), args.GetString(2));
    }
}

/// <summary>
/// Messages between players and from the server to them: speech and system info, passed to
/// whoever listens on OnSpeech / OnSystemInfo.
/// </summary>
public static class MutualSystem
{
    /// <summary>
    /// Both are null while nothing subscribes; the handlers below check for that before raising.
    /// </summary>
    public static event Action<ObjID, string> OnSpeech;
    public static event Action<int, string> OnSystemInfo;

    public static void RegistCallback(IGameReceiver receiver, bool clear = true)
    {
        receiver.RegisterCallBack(SocketEvent.E_ON_SPEECH, on_speech);
        receiver.RegisterCallBack(SocketEvent.E_ON_SYSTEM_INFO, on_system_info);
    }

    public static void UnregistCallback(IGameReceiver receiver)
    {
        receiver.RemoveCallBack(SocketEvent.E_ON_SPEECH);
        receiver.RemoveCallBack(SocketEvent.E_ON_SYSTEM_INFO);
    }

    public static void on_speech(VarList args)
    {
        // Passes the ObjID in args[0] and the text in args[1].
        if (OnSpeech != null) OnSpeech(args.GetObject(0), args.GetString(1));
    }

    public static void on_system_info(VarList args)
    {
        // Passes the int in args[0] and the text in args[1].
        if (OnSystemInfo != null) OnSystemInfo(args.GetInt(0), args.GetString(1));
    }
}

/// <summary>
/// Keeps only whether the tables system is registered and with which clear flag; nothing in the
/// client reads server tables beyond the receiver's property and record tables.
/// </summary>
public static class TableSystem
{
    /// <summary>
    /// Both flags are process-wide and only change through the two methods below.
    /// </summary>
    private static bool s_registered;
    private static bool s_clearOnLogin;

    public static bool Registered { get { return s_registered; } }
    public static bool ClearOnLogin { get { return s_clearOnLogin; } }

    public static void RegistCallback(bool clear = true)
    {
        s_registered = true;
        // Does not touch any receiver; it only records the flag.
        s_clearOnLogin = clear;
    }

    public static void UnregistCallback()
    {
        // ClearOnLogin keeps the last value given to RegistCallback.
        s_registered = false;
    }
}
