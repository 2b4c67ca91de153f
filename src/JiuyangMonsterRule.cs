/*
 * Builds a rule container object named TITLE under the given parent and tags it with the squad ID.
 * It then hangs one OptionalRule child under it for every entry in the rule list.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 变异怪物规则，设计组意义不明的备注" 赋值的"值需要看Char_Mutant_MonType表的注释"
/// </summary>
public class JiuyangMonsterRule : MonoBehaviour
{
    public const string TITLE = "Rules";    //记录变异规则的GameObject名称

    public int squadID;     //小队ID

    public static JiuyangMonsterRule create(int squadID, List<List<int>> ruleList, Transform transform, List<string> descs)
    {
        GameObject go = new GameObject(JiuyangMonsterRule.TITLE);
        JiuyangMonsterRule monsterRule = go.AddComponent<JiuyangMonsterRule>();
        monsterRule.squadID = squadID;

        go.transform.parent = transform;
        go.transform.localPosition = Vector3.zero;

        int count = 0;
        foreach (List<int> rule in ruleList)
        {
            // descs is read in step with ruleList, so it needs at least as many entries or the
            // indexer throws.
            OptionalRule.create(rule, monsterRule.transform, descs[count]);
            count++;
        }

        return monsterRule;
    }
}
