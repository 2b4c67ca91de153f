/*
 * Callback signatures for timers, strings, vectors, positions and void calls. Each one is marked
 * CSharpCallLua, so xLua can make adapters that let a Lua function be passed where one of these
 * types is expected.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

[XLua.CSharpCallLua]
public delegate void PositionDelegate(float value);

[XLua.CSharpCallLua]
public delegate void StringDelegate(string strName);

[XLua.CSharpCallLua]
public delegate void TimerCallback(object[] args);

[XLua.CSharpCallLua]
public delegate void TimerCountCallback(float count, object[] args);

[XLua.CSharpCallLua]
public delegate void VectorDelegate(Vector2 vec);

[XLua.CSharpCallLua]
public delegate void VoidDelegate();
