// Small working replacement for Entitas' Collector and its trigger: not the library.
using System.Collections.Generic;

namespace Entitas
{
    /// <summary>A matcher whose group's entries and exits are collected (only AddedOrRemoved is used).</summary>
    public readonly struct TriggerOnEvent<TEntity> where TEntity : Entity
    {
        public readonly IMatcher<TEntity> matcher;

        public TriggerOnEvent(IMatcher<TEntity> matcher) => this.matcher = matcher;
    }

    public interface ICollector<TEntity> where TEntity : Entity
    {
        int count { get; }
        IEnumerable<TEntity> collectedEntities { get; }
        void Deactivate();
        void ClearCollectedEntities();
    }

    /// <summary>
    /// Distinct set of the entities that entered or left a group since the last clear. Starts active.
    /// </summary>
    public class Collector<TEntity> : ICollector<TEntity> where TEntity : Entity
    {
        private readonly IGroup<TEntity> _group;
        private readonly HashSet<TEntity> _collected = new();

        public Collector(IGroup<TEntity> group)
        {
            _group = group;
            _group.OnEntityAdded += Collect;
            _group.OnEntityRemoved += Collect;
        }

        public int count => _collected.Count;

        public IEnumerable<TEntity> collectedEntities => _collected;

        /// <summary>Stops collecting and forgets what was collected.</summary>
        public void Deactivate()
        {
            _group.OnEntityAdded -= Collect;
            _group.OnEntityRemoved -= Collect;
            ClearCollectedEntities();
        }

        public void ClearCollectedEntities() => _collected.Clear();

        private void Collect(TEntity entity) => _collected.Add(entity);
    }

    public static class CollectorExtensions
    {
        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, TriggerOnEvent<TEntity> trigger)
            where TEntity : Entity =>
            new Collector<TEntity>(context.GetGroup(trigger.matcher));

        public static TriggerOnEvent<TEntity> AddedOrRemoved<TEntity>(this IMatcher<TEntity> matcher) where TEntity : Entity =>
            new TriggerOnEvent<TEntity>(matcher);
    }
}
