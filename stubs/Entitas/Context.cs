// Small working replacement for Entitas' Context: not the library.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    /// <summary>The context's component names, in index order.</summary>
    public class ContextInfo
    {
        public readonly string[] componentNames;

        /// <summary>
        /// Keeps only the component names and ignores the name and types, which Entitas'
        /// ContextInfo stores as fields.
        /// </summary>
        public ContextInfo(string name, string[] componentNames, Type[] componentTypes) =>
            this.componentNames = componentNames;
    }

    public interface IContext<TEntity> where TEntity : Entity
    {
        IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher);
    }

    /// <summary>
    /// Owns the entities and one group per matcher. Component pools are shared by all its entities.
    /// </summary>
    public class Context<TEntity> : IContext<TEntity> where TEntity : Entity
    {
        private readonly int _totalComponents;
        private readonly ContextInfo _info;
        private readonly Func<TEntity> _entityFactory;
        private readonly Stack<IComponent>[] _pools;
        private readonly List<Group<TEntity>>[] _groupsForIndex;
        private readonly Dictionary<IMatcher<TEntity>, Group<TEntity>> _groups = new();
        private readonly HashSet<TEntity> _entities = new();
        private TEntity[] _cache;
        private int _creationIndex;

        /// <summary>
        /// aercFactory is ignored, so entities carry no retain count; Entitas uses it to give each
        /// created entity its reference counter.
        /// </summary>
        public Context(int totalComponents, int startCreationIndex, ContextInfo contextInfo,
            Func<IEntity, IAERC> aercFactory, Func<TEntity> entityFactory)
        {
            _totalComponents = totalComponents;
            _creationIndex = startCreationIndex;
            _info = contextInfo;
            _entityFactory = entityFactory;
            _pools = new Stack<IComponent>[totalComponents];
            _groupsForIndex = new List<Group<TEntity>>[totalComponents];
        }

        /// <summary>
        /// Always asks the factory for a new entity, while Entitas first reuses an entity that was
        /// destroyed and released.
        /// </summary>
        public TEntity CreateEntity()
        {
            var entity = _entityFactory();
            entity.Initialize(_creationIndex++, _totalComponents, _pools, _info, OnComponentChanged, OnDestroyed);
            _entities.Add(entity);
            _cache = null;
            return entity;
        }

        public TEntity[] GetEntities() => _cache ??= _entities.ToArray();

        public IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher)
        {
            if (_groups.TryGetValue(matcher, out var group))
                return group;

            group = new Group<TEntity>(matcher);
            foreach (var entity in _entities)
                group.HandleEntity(entity);
            _groups.Add(matcher, group);
            foreach (var index in matcher.indices)
                (_groupsForIndex[index] ??= new List<Group<TEntity>>()).Add(group);
            return group;
        }

        private void OnComponentChanged(Entity entity, int index)
        {
            var groups = _groupsForIndex[index];
            if (groups != null)
                foreach (var group in groups)
                    group.HandleEntity((TEntity)entity);
        }

        private void OnDestroyed(Entity entity)
        {
            _entities.Remove((TEntity)entity);
            _cache = null;
        }
    }
}
