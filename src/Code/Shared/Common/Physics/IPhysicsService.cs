/*
 * A circle overlap query that writes the hit entities into the caller's buffer and returns how
 * many it wrote.
 */
using UnityEngine;

namespace Code.Shared.Common.Physics
{
    public interface IPhysicsService
    {
        int CircleCast(Vector2 position, float radius, GameEntity[] hitBuffer);
    }
}
