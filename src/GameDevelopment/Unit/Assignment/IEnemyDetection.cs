/*
 * A contract with one method that returns a bool telling whether detection succeeded.
 */
using UnityEngine;

namespace GameDevelopment.Unit.Assignment
{
    public interface IEnemyDetection
    {
        bool detected();
    }
}
