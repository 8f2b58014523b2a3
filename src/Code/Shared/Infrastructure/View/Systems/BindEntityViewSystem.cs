using System.Collections.Generic;
using Code.Shared.Infrastructure.View.Factory;
using Entitas;

namespace Code.Shared.Infrastructure.View.Systems
{
    /// <summary>
    /// Creates the view of every entity that names one by ViewPath or ViewPrefab and has none yet;
    /// the path wins when both are set.
    /// </summary>
    public class BindEntityViewSystem : IExecuteSystem
    {
        private readonly List<GameEntity> _buffer = new(32);

        private readonly IEntityViewFactory _entityViewFactory;
        private readonly IGroup<GameEntity> _entities;

        public BindEntityViewSystem(GameContext game, IEntityViewFactory entityViewFactory)
        {
            _entityViewFactory = entityViewFactory;
            _entities = game.GetGroup(GameMatcher
                .AnyOf(GameMatcher.ViewPath, GameMatcher.ViewPrefab)
                .NoneOf(GameMatcher.View));
        }

        public void Execute()
        {
            // Buffered: adding View takes each entity out of the group.
            foreach (GameEntity entity in _entities.GetEntities(_buffer))
            {
                if (entity.hasViewPath)
                    _entityViewFactory.CreateViewForEntity(entity);
                else
                    _entityViewFactory.CreateViewForEntityFromPrefab(entity);
            }
        }
    }
}
