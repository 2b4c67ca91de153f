/*
 * Joins position and index access with a setActive switch in one controller contract.
 */
using UnityEngine;
using GameDevelopment.Unit.Attributes;

namespace GameDevelopment.Unit.Assignment
{
    public interface IUnitAssignmentController : IPositionController, IIndexController
    {
        void setActive(bool flag);
    }
}
