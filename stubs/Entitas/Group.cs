// Small working replacement for Entitas' Group: not the library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    public interface IGroup<TEntity> : IEnumerable<TEntity> where TEntity : Entity
    {
        int count { get; }
        event Action<TEntity> OnEntityAdded;
        event Action<TEntity> OnEntityRemoved;
        List<TEntity> GetEntities(List<TEntity> buffer);
    }

    /// <summary>
    /// The entities of a context that match one matcher, kept current by the context. Enumerating
    /// walks a snapshot, so entities may leave the group during the loop.
    /// </summary>
    public class Group<TEntity> : IGroup<TEntity> where TEntity : Entity
    {
        private readonly IMatcher<TEntity> _matcher;
        private readonly HashSet<TEntity> _entities = new();
        private TEntity[] _cache;

        public event Action<TEntity> OnEntityAdded;
        public event Action<TEntity> OnEntityRemoved;

        public Group(IMatcher<TEntity> matcher) => _matcher = matcher;

        public int count => _entities.Count;

        public TEntity[] GetEntities() => _cache ??= _entities.ToArray();

        /// <summary>Clears the buffer, fills it with the group's entities and returns it.</summary>
        public List<TEntity> GetEntities(List<TEntity> buffer)
        {
            buffer.Clear();
            buffer.AddRange(_entities);
            return buffer;
        }

        public IEnumerator<TEntity> GetEnumerator() => ((IEnumerable<TEntity>)GetEntities()).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Adds or drops the entity after one of the matcher's components changed on it.</summary>
        internal void HandleEntity(TEntity entity)
        {
            if (entity.isEnabled && _matcher.Matches(entity))
            {
                if (!_entities.Add(entity))
                    return;
                _cache = null;
                OnEntityAdded?.Invoke(entity);
            }
            else if (_entities.Remove(entity))
            {
                _cache = null;
                OnEntityRemoved?.Invoke(entity);
            }
        }
    }
}
