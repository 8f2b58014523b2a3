// Small working replacement for Entitas' systems (interfaces, ReactiveSystem, Systems): not the library.
using System;
using System.Collections.Generic;

namespace Entitas
{
    public interface ISystem { }

    public interface IInitializeSystem : ISystem
    {
        void Initialize();
    }

    public interface IExecuteSystem : ISystem
    {
        void Execute();
    }

    public interface ICleanupSystem : ISystem
    {
        void Cleanup();
    }

    public interface ITearDownSystem : ISystem
    {
        void TearDown();
    }

    /// <summary>
    /// Has no Activate, unlike Entitas, so a reactive system deactivated here cannot start
    /// collecting again.
    /// </summary>
    public interface IReactiveSystem : IExecuteSystem
    {
        void Deactivate();
        void Clear();
    }

    /// <summary>
    /// Runs Execute(list) with the collected entities that pass Filter; the collector is cleared
    /// each time it held anything.
    /// </summary>
    public abstract class ReactiveSystem<TEntity> : IReactiveSystem where TEntity : Entity
    {
        private readonly ICollector<TEntity> _collector;
        private readonly List<TEntity> _buffer = new();

        protected ReactiveSystem(IContext<TEntity> context) => _collector = GetTrigger(context);

        protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> context);

        protected abstract bool Filter(TEntity entity);

        protected abstract void Execute(List<TEntity> entities);

        public void Deactivate() => _collector.Deactivate();

        public void Clear() => _collector.ClearCollectedEntities();

        /// <summary>
        /// Entities are not retained while Execute(list) runs, and the buffer holds them until the
        /// next run; Entitas retains each one and clears the buffer afterwards.
        /// </summary>
        public void Execute()
        {
            if (_collector.count == 0)
                return;

            _buffer.Clear();
            foreach (var entity in _collector.collectedEntities)
                if (Filter(entity))
                    _buffer.Add(entity);
            _collector.ClearCollectedEntities();

            if (_buffer.Count > 0)
                Execute(_buffer);
        }
    }

    /// <summary>Ordered list of systems; each call runs the systems of that kind, nested Systems included.</summary>
    public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem, ITearDownSystem
    {
        private readonly List<ISystem> _systems = new();

        public Systems Add(ISystem system)
        {
            _systems.Add(system);
            return this;
        }

        public void Initialize() => Run<IInitializeSystem>(s => s.Initialize());
        public void Execute() => Run<IExecuteSystem>(s => s.Execute());
        public void Cleanup() => Run<ICleanupSystem>(s => s.Cleanup());
        public void TearDown() => Run<ITearDownSystem>(s => s.TearDown());

        public void DeactivateReactiveSystems() => RunReactive(s => s.Deactivate());
        public void ClearReactiveSystems() => RunReactive(s => s.Clear());

        private void Run<TSystem>(Action<TSystem> action)
        {
            foreach (var system in _systems)
                if (system is TSystem typed)
                    action(typed);
        }

        private void RunReactive(Action<IReactiveSystem> action)
        {
            foreach (var system in _systems)
                if (system is Systems nested)
                    nested.RunReactive(action);
                else if (system is IReactiveSystem reactive)
                    action(reactive);
        }
    }
}
