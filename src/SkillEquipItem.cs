/*
 * Plain slot record with index, type, unlock level and a Unity Vector3 position.
 */
using System;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class SkillEquipItem
{
  public int Index;
  public int Type;
  public int UnLocalLevel;
  public Vector3 Pos;
}
