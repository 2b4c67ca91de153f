/*
 * Callback delegates and small data types. xLua can bind Lua functions to the delegates marked
 * CSharpCallLua. UpdateErrorDelegate and the thread delegates do not have that mark.
 */
using UnityEngine;

[XLua.CSharpCallLua]
public delegate void ResUpdateDelegate();
public delegate void UpdateErrorDelegate(int error);

[XLua.CSharpCallLua]
public delegate void PrepareComplete();
[XLua.CSharpCallLua]
public delegate void PrepareError();

public delegate void ThreadProgressDelegate(int p);
public delegate void ThreadCompleteDelegate();

public enum TreadStatus
{
    EXCUTE = 0,
    DONE = 1,
}

public struct SpriteTagInfo
{
    public int _ID;
    public string _Tag;
    public Vector2 _Size;
    public Vector3[] _Pos;
    public Vector2[] _UV;
    public Vector3 _Offect;
}
