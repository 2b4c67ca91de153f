/*
 * A get and set pair for a unit's position as a Vector3.
 */
using UnityEngine;

namespace GameDevelopment.Unit.Attributes
{
    public interface IPositionController
    {
        void setPosition(Vector3 position);

        Vector3 getPosition();
    }
}
