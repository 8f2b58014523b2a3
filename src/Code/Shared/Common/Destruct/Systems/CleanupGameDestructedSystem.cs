/*
 * The group is copied into a reused buffer before the loop, since destroying an entity removes it
 * from the group and would change the group mid-iteration.
 */
using System.Collections.Generic;
using Entitas;

namespace Code.Shared.Common.Destruct.Systems
{
    /// <summary>
    /// Destroys every Destructed entity.
    /// </summary>
    public class CleanupGameDestructedSystem : ICleanupSystem
    {
        /// <summary>
        /// This is only the starting capacity; the list grows when more entities are destructed in
        /// one frame.
        /// </summary>
        private readonly List<GameEntity> _buffer = new(128);

        private readonly IGroup<GameEntity> _entities;

        public CleanupGameDestructedSystem(GameContext game) =>
            _entities = game.GetGroup(GameMatcher.Destructed);

        public void Cleanup()
        {
            foreach (GameEntity entity in _entities.GetEntities(_buffer))
                entity.Destroy();
        }
    }
}
