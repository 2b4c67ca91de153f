using XLua;

/// <summary>
/// 战斗公式相关类
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class BattleFormula
{
    /// <summary>
    /// 是否命中
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="reciever"></param>
    /// <returns></returns>
    public static bool IsHit(IUnitObject sender, IUnitObject reciever)
    {
        // Every hit currently lands; GetMiss is never consulted.
        return true;
    }


    /// <summary>
    /// 是否暴击
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="reciever"></param>
    /// <returns></returns>
    public static bool IsCrit(IUnitObject sender, IUnitObject reciever)
    {
        float r = GetCrit(sender, reciever);
        // Range with floats includes both ends, so a crit happens when rand <= r. For example, r =
        // 25 gives about a 25% chance, and r = 100 always crits.
        float rand = UnityEngine.Random.Range(0.0f, 100.0f);
        if (rand > r)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 计算miss几率
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="reciever"></param>
    /// <returns></returns>
    private static float GetMiss(IUnitObject sender, IUnitObject reciever)
    {
        // Coefficient a stays 0 for role-versus-role and NPC-versus-NPC pairs. Then b is 0 and
        // fighting capacity has no effect.
        float a = 0.0f;
        float b = 0.0f;
        if (sender is RoleObject && reciever is NpcObject)
        {
            a = GameTools.FloatParse(GameData.GetGameData("DodgeStaticRatio2"));
        }
        else if (sender is NpcObject && reciever is RoleObject)
        {
            a = GameTools.FloatParse(GameData.GetGameData("DodgeStaticRatio3"));
        }
        int atkCapacity = sender.DataObject.QueryPropInt("FightingCapacity");
        int defCapacity = reciever.DataObject.QueryPropInt("FightingCapacity");
        // Example: a = 0.01, attacker capacity 1200, defender capacity 1000 gives b = 0.01 * 100 *
        // 200 / 1000 = 0.2.
        b = a * 100.0f * (atkCapacity - defCapacity) / defCapacity;

        int atkHit = sender.DataObject.QueryPropInt("Hit") + sender.DataObject.QueryPropInt("HitAdd");
        int defMiss = reciever.DataObject.QueryPropInt("Dodge") + reciever.DataObject.QueryPropInt("DodgeAdd");

        // Example: Hit 30 and Dodge 10 with b = 0.2 give 20 * 1.2 = 24. The result is kept within
        // 0 to 100.
        float result = (atkHit - defMiss) * (1.0f + b);
        result = UnityEngine.Mathf.Clamp(result, 0.0f, 100.0f);
        return result;
    }

    /// <summary>
    /// 计算暴击
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="reciever"></param>
    /// <returns></returns>
    private static float GetCrit(IUnitObject sender, IUnitObject reciever)
    {
        float a = 0.0f;
        float b = 0.0f;
        if (sender is RoleObject && reciever is NpcObject)
        {
            a = GameTools.FloatParse(GameData.GetGameData("CriStaticRatio2"));
        }
        else if (sender is NpcObject && reciever is RoleObject)
        {
            a = GameTools.FloatParse(GameData.GetGameData("CriStaticRatio3"));
        }
        int atkCapacity = sender.DataObject.QueryPropInt("FightingCapacity");
        int defCapacity = reciever.DataObject.QueryPropInt("FightingCapacity");
        b = a * 100.0f * (atkCapacity - defCapacity) / defCapacity;

        // "CritAdd" raises crit chance here and crit damage in GetHurt.
        int atkCri = sender.DataObject.QueryPropInt("Cri") + sender.DataObject.QueryPropInt("CritAdd");
        int defCri = reciever.DataObject.QueryPropInt("CriDef") + reciever.DataObject.QueryPropInt("CriDefAdd");

        // The clamp keeps the value a percentage in 0..100, matching the roll in IsCrit.
        float result = (atkCri - defCri) * (1.0f + b);
        result = UnityEngine.Mathf.Clamp(result, 0.0f, 100.0f);
        return result;
    }

    /// <summary>
    /// 计算战力压制系数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="reciever"></param>
    /// <returns></returns>
    private static float GetCapacityFactor(IUnitObject sender, IUnitObject reciever)
    {
        float result = 0.0f;
        int atkCapacity = sender.DataObject.QueryPropInt("FightingCapacity");
        int defCapacity = reciever.DataObject.QueryPropInt("FightingCapacity");
        float factor = 0.0f;
        if (sender is RoleObject && reciever is NpcObject)
        {
            if (reciever is NpcObject)
            {
                factor = GameTools.FloatParse(GameData.GetGameData("FPSuppressRatio2"));
            }
        }
        else if (sender is NpcObject && reciever is RoleObject)
        {
            factor = GameTools.FloatParse(GameData.GetGameData("FPSuppressRatio3"));
        }
        // This uses the same scale as GetCrit's b. For example, factor 0.01 with capacities 1200
        // vs 1000 gives 0.2, which becomes a damage multiplier of 1.2.
        result = factor * 100.0f * (atkCapacity - defCapacity) / defCapacity;
        return result;
    }

    /// <summary>
    /// 计算伤害增减系数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="reciever"></param>
    /// <returns></returns>
    private static float GetHurtAddFactor(IUnitObject sender, IUnitObject reciever)
    {
        // The factor stays 0 for role-versus-role and NPC-versus-NPC pairs, which makes GetHurt
        // return 0 for them.
        float result = 0.0f;
        if (sender is RoleObject && reciever is NpcObject)
        {
            result = GameTools.FloatParse(GameData.GetGameData("DamageAddRatio2"));
        }
        else if (sender is NpcObject && reciever is RoleObject)
        {
            result = GameTools.FloatParse(GameData.GetGameData("DamageAddRatio3"));
        }
        return result;
    }

    /// <summary>
    /// 获取伤害值
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="reciever"></param>
    /// <param name="skillDamage"></param>
    /// <param name="category">属性类型 1风、2雷、3土、4水、5火10圣</param>
    /// <param name="crit"></param>
    /// <returns></returns>
    public static int GetHurt(IUnitObject sender, IUnitObject reciever, float skillDamage, SkillHurtType[] category, bool crit = false)
    {
        int result = 0;
        int level = reciever.DataObject.QueryPropInt("Level");
        //伤害增减系数
        float hurtAddFactor = GetHurtAddFactor(sender, reciever);
        //战力压制系数
        float capacityFactor = GetCapacityFactor(sender, reciever);
        //暴击伤害系数
        float cirticalHurtFactor = sender.DataObject.QueryPropInt("CritAdd")/100.0f;
        //计算结果
        float tempHurt = 0.0f;
        //总防御力
        int totalDef = reciever.DataObject.QueryPropInt("Def") + reciever.DataObject.QueryPropInt("DefAdd");
        if (!crit)
        {
            // Defence reduction: with Def 500 and level 9, the ratio is 500 / (500 + 450 + 50) =
            // 0.5, so half of skillDamage remains before the other factors.
            tempHurt = skillDamage * (1 - ((float)totalDef / (float)(totalDef + 50 * level + 50))) * hurtAddFactor * (1.0f + capacityFactor);
        }
        else
        {
            // The crit multiplier is 1.5 plus CritAdd/100. For example, CritAdd 20 gives 1.7 times
            // the non-crit value.
            tempHurt = skillDamage * (1 - ((float)totalDef / (float)(totalDef + 50 * level + 50))) * hurtAddFactor * (1.5f + cirticalHurtFactor) * (1.0f + capacityFactor);
        }
        //所有属性平分计算，一共5个属性
        //属性伤害总加成率
        float totalProDamageRatio = 0.0f;
        //按份取值
        float ration = 1.0f / category.Length;
        //属性增减伤害
        int proAtkAdd = 0;
        //属性防御负伤
        int proDefAdd = 0;
        // A type outside 1 to 5 reuses the attack and defence values left by the previous entry,
        // or 0 for the first entry.
        foreach (SkillHurtType type in category)
        {
            switch (type)
            {
                case SkillHurtType.SkillHurtType_1:
                    proAtkAdd = sender.DataObject.QueryPropInt("WindAtk");
                    proDefAdd = reciever.DataObject.QueryPropInt("WindDef");
                    break;
                case SkillHurtType.SkillHurtType_2:
                    proAtkAdd = sender.DataObject.QueryPropInt("ThunderAtk");
                    proDefAdd = reciever.DataObject.QueryPropInt("ThunderDef");
                    break;
                case SkillHurtType.SkillHurtType_3:
                    proAtkAdd = sender.DataObject.QueryPropInt("SoilAtk");
                    proDefAdd = reciever.DataObject.QueryPropInt("SoilDef");
                    break;
                case SkillHurtType.SkillHurtType_4:
                    proAtkAdd = sender.DataObject.QueryPropInt("WaterAtk");
                    proDefAdd = reciever.DataObject.QueryPropInt("WaterDef");
                    break;
                case SkillHurtType.SkillHurtType_5:
                    proAtkAdd = sender.DataObject.QueryPropInt("FireAtk");
                    proDefAdd = reciever.DataObject.QueryPropInt("FireDef");
                    break;
            }
            // Example: two elements, Wind attack 40 against Wind defence 10, contribute 30 * 0.5 /
            // 100 = 0.15 to the total ratio.
            totalProDamageRatio += ((proAtkAdd - proDefAdd) * ration)/100.0f;
        }
        // The returned int is the damage rounded to a whole number.
        result = UnityEngine.Mathf.RoundToInt(tempHurt * (1.0f + totalProDamageRatio));
        return result;
    }
}
