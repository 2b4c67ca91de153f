/*
 * Abstract unit adapter that combines the activation, rank, position and index contracts, so group
 * controllers can place these units by index. Subclasses supply everything except Direction, which
 * always reads 0.
 */
using GameDevelopment.Unit.Assignment;
using GameDevelopment.Unit.Attributes;
using UnityEngine;

/// <summary>
/// 用于天梯自定义buff的怪物包装类
/// 玩家所选中的buff并不表现在怪物本身
/// 自定义的tfm的索引与实际玩家所选中的索引之间的转化关系需要该类的实例实现
/// </summary>
public abstract class TianziCustomMonster:IUnitAssignmentController,IUnitRankController,IPositionController,IIndexController
{
    public abstract void setActive(bool flag);

    public abstract void setPosition(Vector3 position);

    public abstract Vector3 getPosition();

    public abstract byte getRank();

    public abstract void setRank(byte rank);

    public float Direction
    {
        get { return 0.0f; }
    }

    public abstract int getIndex();

    public abstract void setIndex(int index);
}
