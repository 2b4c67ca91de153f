/*
 * Plain record grouping skill ids, boolean switches, and Unity Vector3 and float values. It has no
 * constructor or methods, so SkillList starts null and the vectors start at zero until a caller
 * fills them.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class ChangeRoleData
{
    public long Id;
    public long ChangeSkillId;
    /// <summary>
    /// Skills is a string and SkillList is a list of ids, kept as separate fields; nothing here
    /// derives one from the other.
    /// </summary>
    public string Skills;
    public bool IsQuitCR;
    public long CRBuff;
    public List<long> SkillList;
    public long Attack01;
    public long Attack02;
    public long Attack03;
    public long Attack04;
    public long Roll;
    public long ReplaceSkill;
    public long Dash;
    public long BackRoll;
    public bool IsPartner;
    public long Skill01;
    public long Skill02;
    public long Skill03;
    public long Skill04;
    public long TakeOffSkill;
    public bool IsNoAngry;
    public bool IsNoGod;
    public bool IsNoJump;
    public bool IsNoFastRun;
    public bool IsNoPartner;
    public bool IsNoDrug;
    public byte ShowSkillCount;
    public string IconName;
    public Vector3 Scale;
    public Vector3 LookAtPoint;
    public float GetOnRange;
    public Vector3 CtrlCenter;
    public float CtrlRadius;
}
