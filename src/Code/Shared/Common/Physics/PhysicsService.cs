using Code.Shared.Common.Collisions;
using UnityEngine;

namespace Code.Shared.Common.Physics
{
    /// <summary>
    /// Physics queries that answer with entities rather than colliders.
    /// </summary>
    public class PhysicsService : IPhysicsService
    {
        private const int MaxHits = 128;

        private readonly Collider2D[] _hits = new Collider2D[MaxHits];
        private readonly ICollisionRegistry _collisionRegistry;

        public PhysicsService(ICollisionRegistry collisionRegistry)
        {
            _collisionRegistry = collisionRegistry;
        }

        /// <summary>
        /// Fills hitBuffer with the entities whose colliders overlap the circle, skipping colliders
        /// with no entity, and returns how many were written (at most the buffer's length).
        /// </summary>
        public int CircleCast(Vector2 position, float radius, GameEntity[] hitBuffer)
        {
            int hitCount = Physics2D.OverlapCircleNonAlloc(position, radius, _hits);

            int count = 0;
            for (int i = 0; i < hitCount && count < hitBuffer.Length; i++)
            {
                var entity = _collisionRegistry.Get(_hits[i].GetInstanceID());
                if (entity != null)
                    hitBuffer[count++] = entity;
            }

            return count;
        }
    }
}
