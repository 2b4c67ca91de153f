/*
 * Moves a group of units together. For each unit, setActive places it at the position the subclass
 * computes from that unit's own index, then switches it on or off. The collection is held by
 * reference to what the caller passed in, and the Units property can swap it later.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameDevelopment.Unit.Assignment.Monster
{
    /// <summary>
    /// 怪物调度控制器的抽象类
    /// 实现调度列表的统一操作
    /// </summary>
    public abstract class UnitGroupAssignmentController<UnitType> where UnitType:IUnitAssignmentController
    {
        private ICollection<UnitType> units;
        /// <summary>
        /// 纯虚的函数方法，由子类实现，以定位怪物的位置
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected abstract Vector3 locate(int index);

        /// <summary>
        /// 创建UnitGroupAssignmentController实例
        /// </summary>
        public UnitGroupAssignmentController(ICollection<UnitType> units)
        {
            this.units = units;
        }

        /// <summary>
        /// 控制怪物调度列表的统一方法实现
        /// </summary>
        public void setActive(bool flag)
        {
            foreach (UnitType unit in units)
            {
                unit.setPosition(this.locate(unit.getIndex()));
                unit.setActive(flag);
            }
        }

        public ICollection<UnitType> Units { get { return units; } set { units = value; } }
    }
}
