using System.Collections.Generic;
using UnityEngine;

// The game's delegates that the commit uses but does not declare, with the signatures their call
// sites and handlers agree on. Those marked CSharpCallLua are also fetched from Lua by the xLua
// wrappers, so a Lua function can stand behind them.

/// <summary>
/// A finished resource load: the loaded asset (null when it failed) and the argument the caller
/// passed to the load.
/// </summary>
[XLua.CSharpCallLua]
public delegate void LoadComplete(UnityEngine.Object o, object obj);

/// <summary>
/// A client event listener; the argument is whatever the dispatcher passed, often null.
/// </summary>
[XLua.CSharpCallLua]
public delegate void ObjectDelegate(object arg);

public delegate void GameObjectDelegate(GameObject go);
public delegate void GameObjectBoolDelegate(GameObject go, bool state);
public delegate void GameObjectPosDelegate(GameObject go, Vector2 pos);
public delegate void GameObjectBoolPosDelegate(GameObject go, bool state, Vector2 pos);
public delegate void GameObjectVectorDelegate(GameObject go, Vector2 delta);

[XLua.CSharpCallLua]
public delegate void IntDelegate(int index);

public delegate void Callback();

// Config loading.
public delegate void LoadAllConfigComplete();
public delegate void LoadAllWebConfigComplete();
/// <summary>
/// errorCode is the HTTP response code of the failed request, or the loader's own code.
/// </summary>
public delegate void LoadAllWebConfigError(long errorCode);
public delegate void LoadWebConfigComplete(string json);
public delegate void LoadQualityConfigComplete();
public delegate void LoadQualityConfigError();

/// <summary>
/// The resource updater's answer whether resources must be downloaded.
/// </summary>
[XLua.CSharpCallLua]
public delegate void CheckUpdateDelegate(bool needUpdate);

/// <summary>
/// The resource server could not be reached; code is the failed request's response code.
/// </summary>
[XLua.CSharpCallLua]
public delegate void ConnectResServerDelegate(long code);

// Scene and task loads started from Lua.
[XLua.CSharpCallLua]
public delegate void LoadSceneComplete();
[XLua.CSharpCallLua]
public delegate void LoadTaskComplete();
[XLua.CSharpCallLua]
public delegate void LoadTaskProgress(float progress);

// Lua timers: the argument given when the timer was added is passed back unchanged.
[XLua.CSharpCallLua]
public delegate void LuaTimerCallback(object arg);
[XLua.CSharpCallLua]
public delegate void LuaTimerCountCallback(float count, object arg);

// Movement listeners of MoveComponent; each slot is independent.
[XLua.CSharpCallLua]
public delegate void MoveListener(bool bPlayMove);
[XLua.CSharpCallLua]
public delegate void BreakPathListener(Vector3 endVec);
[XLua.CSharpCallLua]
public delegate void PathStartPointListener(Vector3 pos);
[XLua.CSharpCallLua]
public delegate void PathNextPointListener(Vector3 pos);
[XLua.CSharpCallLua]
public delegate void PathInterruptedListener(Vector3 pos);
[XLua.CSharpCallLua]
public delegate void PathEndListener();
[XLua.CSharpCallLua]
public delegate void LuaPathEndListener();
[XLua.CSharpCallLua]
public delegate void LuaPathNextListener(Vector3 pos);
[XLua.CSharpCallLua]
public delegate void LuaOnPathFindEndListener(List<Vector3> paths);
[XLua.CSharpCallLua]
public delegate void LuaBreakPathListener(Vector3 endVec);

[XLua.CSharpCallLua]
public delegate void MoviePlayComplete();
