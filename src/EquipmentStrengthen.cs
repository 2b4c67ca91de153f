/*
 * Plain data classes with public fields and no logic, exported to Lua through the XLua attributes
 * on each class. Several of them compose: CostMaterial, an id with a count, is the element of the
 * cost_material lists in EquipmentStrengthen and EquipmentProduce and a single value in
 * EquipmentProduce.add_material and both EquipmentBaptize cost fields. EquipmentEntry maps int
 * keys to PropRange min/max pairs. No field has an initializer, so every list, array and
 * dictionary stays null until some caller assigns it.
 */
using System;
using System.Collections.Generic;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class EquipmentStrengthen //强化
{
	public bool is_break;
	public int capital_type;
	public int capital_count;
	/// <summary>
	/// Null until assigned; an empty cost would need an empty list here, not a missing one.
	/// </summary>
	public List<CostMaterial> cost_material;
	public String[] job_pack;
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class CostMaterial //消耗材料
{
	public long id;
	public int count;
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class EquipmentSuit
{
	public long id;
	public int suit_level;
	public int can_make;
	public int job;
	public int[] prop_num;
	public String[] prop_pack;
	/// <summary>
	/// The arrays prop_num, prop_pack and equip_id are set independently, and nothing here makes
	/// their lengths agree.
	/// </summary>
	public long[] equip_id;
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class EquipmentProduce //打造
{
	public long id;
	public int capital_type;
	public int capital_count;
	public List<CostMaterial> cost_material;
	public CostMaterial add_material;
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class PropRange
{
	/// <summary>
	/// No check keeps min_value at or below max_value; the stored order is whatever the assigner
	/// wrote.
	/// </summary>
	public float min_value;
	public float max_value;
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class EquipmentEntry //词条
{
	public long id;
	/// <summary>
	/// These byte fields hold only 0 to 255, so any larger value written into them must be cast and
	/// will wrap.
	/// </summary>
	public byte star;
	public byte entry_num;
	public byte max_entry_num;
	public byte success_ratio;
	public byte add_ratio;
	/// <summary>
	/// The int key is opaque here; the dictionary is null until a caller assigns one.
	/// </summary>
	public Dictionary<int, PropRange> prop_range;
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class EquipmentBaptize //洗练
{
	public byte part;
	/// <summary>
	/// The level bounds are shorts with no check that min_level is not above max_level.
	/// </summary>
	public short min_level;
	public short max_level;
	public byte star;
	public CostMaterial cost;
	public CostMaterial cost_entry;
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class EquipmentProp
{
	public int id;
	public bool is_ratio;
	public int ratio_reduce;
	public bool sepcial_show;
	public String name;
	public int weight;
	public int min_star;
	public int max_star;
	public bool jipin;
	public String color;
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class EquipmentEnchantStone //附魔石
{
	public long id;
	public int use_level;
	public int stone_level;
	public int contunue_time;
	public String prop_pack;
	/// <summary>
	/// Maps an int key to a string per entry, null until assigned.
	/// </summary>
	public Dictionary<int, String> job_effect;
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class EquipmentStrSuit //强化套装
{
	public int level; //已穿戴的部位数
	public String pack_id;
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class EquipmentSmelt //熔炼数据
{
	public int mMinLevel;		//最小等级
	public int mMaxLevel;		//最大等级
	public int mMinStar;		//最小星级
	public int mMaxStar;		//最大星级
	public int mValue;			//经验值
	public int mRate;			//熔炼概率
}
