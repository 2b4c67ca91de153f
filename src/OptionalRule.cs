using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


/// <summary>
/// 变异怪物的详细规则
/// </summary>
public class OptionalRule : MonoBehaviour
{
    public int priority;            //优先级
    public int limitCount;          //触发次数
    public int limitTime;           //超过多久不刷新
    public int refreshtime;         //刷新概率
    public string desc;             //规则描述

    internal static OptionalRule create(List<int> rule, Transform transform, string desc)
    {
        GameObject go = new GameObject("Optional Rule");
        OptionalRule r = go.AddComponent<OptionalRule>();
        r.transform.parent = transform;
        r.transform.localPosition = Vector3.zero;

        // Lists of fewer than four values still yield a child rule, but every field keeps its
        // default and desc is not set.
        if (rule.Count < 4)
        {
            return r;
        }

        //Char_Mutant_MonType表中User列为1的这部分内容
        r.priority = rule[0];
        // Only indices 0 to 3 are read; values past index 3 are ignored here.
        r.limitCount = rule[1];
        r.limitTime = rule[2];
        r.refreshtime = rule[3];
        r.desc = desc;

        return r;
    }
}
