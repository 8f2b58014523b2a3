using System.Collections.Generic;
using Entitas;

namespace Code.Shared.Common.Destruct.Systems
{
    /// <summary>
    /// Releases the view of every Destructed entity and destroys its game object.
    /// </summary>
    public class CleanupGameDestructedViewSystem : ICleanupSystem
    {
        private readonly List<GameEntity> _buffer = new(32);

        private readonly IGroup<GameEntity> _entities;

        public CleanupGameDestructedViewSystem(GameContext game) =>
            _entities = game.GetGroup(GameMatcher.AllOf(GameMatcher.Destructed, GameMatcher.View));

        public void Cleanup()
        {
            // Buffered: releasing removes View, which takes the entity out of the group.
            foreach (GameEntity entity in _entities.GetEntities(_buffer))
            {
                var view = entity.View;
                view.ReleaseEntity();
                UnityEngine.Object.Destroy(view.gameObject);
            }
        }
    }
}
