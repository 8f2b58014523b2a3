// Small working replacement for Entitas' Entity and component types: not the library.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    /// <summary>Marker for component classes.</summary>
    public interface IComponent { }

    /// <summary>Marker for entities, only as far as the context's AERC factory needs it.</summary>
    public interface IEntity { }

    /// <summary>Retain-count holder passed to the context; nothing here counts references.</summary>
    public interface IAERC { }

    public sealed class SafeAERC : IAERC
    {
        public SafeAERC(IEntity entity) { }
    }

    /// <summary>
    /// A slot array of components, one slot per component index. Every change is reported to the
    /// owning context, which keeps its groups current.
    /// </summary>
    public class Entity : IEntity
    {
        private IComponent[] _components;
        private Stack<IComponent>[] _pools;
        private ContextInfo _info;
        private Action<Entity, int> _changed;
        private Action<Entity> _destroyed;

        public int creationIndex { get; private set; }
        public bool isEnabled { get; private set; }

        internal void Initialize(int index, int totalComponents, Stack<IComponent>[] pools, ContextInfo info,
            Action<Entity, int> changed, Action<Entity> destroyed)
        {
            creationIndex = index;
            _components = new IComponent[totalComponents];
            _pools = pools;
            _info = info;
            _changed = changed;
            _destroyed = destroyed;
            isEnabled = true;
        }

        public IComponent GetComponent(int index) => _components[index];

        public bool HasComponent(int index) => _components[index] != null;

        public IComponent[] GetComponents() => _components.Where(c => c != null).ToArray();

        public void AddComponent(int index, IComponent component)
        {
            if (HasComponent(index))
                throw new InvalidOperationException($"{this} already has component {_info.componentNames[index]}.");
            Set(index, component);
        }

        /// <summary>Adds the component when absent; otherwise swaps it in and pools the old one.</summary>
        public void ReplaceComponent(int index, IComponent component) => Set(index, component);

        public void RemoveComponent(int index)
        {
            if (!HasComponent(index))
                throw new InvalidOperationException($"{this} has no component {_info.componentNames[index]}.");
            Set(index, null);
        }

        public Stack<IComponent> GetComponentPool(int index) => _pools[index] ??= new Stack<IComponent>();

        /// <summary>A pooled instance of the index when one is waiting, else a new one of the type.</summary>
        public IComponent CreateComponent(int index, Type type)
        {
            var pool = GetComponentPool(index);
            return pool.Count > 0 ? pool.Pop() : (IComponent)Activator.CreateInstance(type);
        }

        /// <summary>Disables the entity, removes every component (groups drop it), then leaves the context.</summary>
        public void Destroy()
        {
            isEnabled = false;
            for (var i = 0; i < _components.Length; i++)
                if (_components[i] != null)
                    Set(i, null);
            _destroyed(this);
        }

        public override string ToString() =>
            $"Entity_{creationIndex}({string.Join(", ", Enumerable.Range(0, _components.Length).Where(HasComponent).Select(i => _info.componentNames[i]))})";

        private void Set(int index, IComponent component)
        {
            var previous = _components[index];
            _components[index] = component;
            if (previous != null && previous != component)
                GetComponentPool(index).Push(previous);
            _changed(this, index);
        }
    }
}
