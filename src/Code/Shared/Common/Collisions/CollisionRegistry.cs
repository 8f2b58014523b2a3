using System.Collections.Generic;

namespace Code.Shared.Common.Collisions
{
    /// <summary>
    /// Maps a collider's instance id to the entity of its view.
    /// </summary>
    public class CollisionRegistry : ICollisionRegistry
    {
        private readonly Dictionary<int, GameEntity> _entities = new();

        public void Register(int instanceId, GameEntity entity) =>
            _entities[instanceId] = entity;

        public void Unregister(int instanceId) =>
            _entities.Remove(instanceId);

        /// <summary>
        /// Null when no entity is registered for the id.
        /// </summary>
        public GameEntity Get(int instanceId) =>
            _entities.TryGetValue(instanceId, out var entity) ? entity : null;
    }
}
