/*
 * Callbacks for unit path events that can be bound from Lua; the break callback also receives a
 * position.
 */
using UnityEngine;
using UnityEngine.UI;

[XLua.CSharpCallLua]
public delegate void UnitPathEndListener(IUnitObject unit);

[XLua.CSharpCallLua]
public delegate void UnitBreakPathListener(IUnitObject unit, Vector3 pos);
