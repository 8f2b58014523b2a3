// Small working replacement for Zenject's DiContainer: not the library.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Zenject
{
    /// <summary>
    /// Bindings from contract types to instances. A child container resolves from itself first,
    /// then from its parent.
    /// </summary>
    public class DiContainer : IInstantiator
    {
        private const BindingFlags InstanceMembers =
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>Objects whose [Inject] methods have run, so a bound instance is injected only once.</summary>
        private static readonly ConditionalWeakTable<object, object> Injected = new();

        private readonly DiContainer _parent;
        private readonly List<Binding> _bindings = new();

        public DiContainer(DiContainer parent = null)
        {
            _parent = parent;
            Add(new[] { typeof(DiContainer), typeof(IInstantiator) }, GetType()).FromInstance(this);
        }

        public Binder Bind<TContract>() =>
            Add(new[] { typeof(TContract) }, typeof(TContract));

        public Binder BindInterfacesTo<T>() =>
            BindInterfacesTo(typeof(T));

        public Binder BindInterfacesTo(Type type) =>
            Add(type.GetInterfaces(), type);

        public Binder BindInterfacesAndSelfTo<T>() =>
            Add(typeof(T).GetInterfaces().Append(typeof(T)), typeof(T));

        public T Resolve<T>() =>
            (T)Resolve(typeof(T));

        /// <summary>Every binding of the contract, in binding order: this container's, then the parent's.</summary>
        public List<T> ResolveAll<T>() =>
            ResolveAll(typeof(T), false).Cast<T>().ToList();

        public T Instantiate<T>() =>
            (T)Instantiate(typeof(T));

        /// <summary>Calls the object's [Inject] methods, base classes first, with resolved arguments.</summary>
        public void Inject(object target)
        {
            Injected.AddOrUpdate(target, null);
            var types = new List<Type>();
            for (Type type = target.GetType(); type != null; type = type.BaseType)
                types.Insert(0, type);
            foreach (MethodInfo method in types.SelectMany(type => type.GetMethods(InstanceMembers)))
            {
                if (method.IsDefined(typeof(InjectAttribute), false))
                    method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, ResolveArguments(method), null);
            }
        }

        /// <summary>
        /// Clones the prefab while the clone cannot wake, injects every MonoBehaviour in it, then
        /// activates it so that it wakes.
        /// </summary>
        public T InstantiatePrefabForComponent<T>(GameObject prefab, Transform parent)
        {
            bool prefabActive = prefab.activeSelf;
            if (prefabActive)
                prefab.SetActive(false);
            GameObject clone = Object.Instantiate(prefab, parent);
            if (prefabActive)
                prefab.SetActive(true);
            foreach (MonoBehaviour behaviour in clone.GetComponentsInChildren<MonoBehaviour>(true))
                Inject(behaviour);
            clone.SetActive(true);
            return clone.GetComponent<T>();
        }

        internal void InjectOnce(object target)
        {
            if (!Injected.TryGetValue(target, out _))
                Inject(target);
        }

        internal IEnumerable<object> ResolveAll(Type contract, bool localOnly)
        {
            IEnumerable<object> own = _bindings.Where(b => b.Contracts.Contains(contract)).Select(Get).ToList();
            return localOnly || _parent == null ? own : own.Concat(_parent.ResolveAll(contract, false));
        }

        private object Resolve(Type contract)
        {
            Binding binding = _bindings.FirstOrDefault(b => b.Contracts.Contains(contract));
            if (binding != null)
                return Get(binding);
            if (_parent != null)
                return _parent.Resolve(contract);
            throw new InvalidOperationException($"Zenject: nothing is bound to {contract.FullName}.");
        }

        private object Instantiate(Type type)
        {
            ConstructorInfo constructor = type.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault()
                ?? throw new InvalidOperationException($"Zenject: {type.FullName} has no public constructor.");
            object instance = constructor.Invoke(BindingFlags.DoNotWrapExceptions, null, ResolveArguments(constructor), null);
            Inject(instance);
            return instance;
        }

        private object[] ResolveArguments(MethodBase method) =>
            method.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray();

        /// <summary>
        /// The binding's object: its given instance (injected on first use), its single instance
        /// (built on first use), or a new one each time when it is neither.
        /// </summary>
        private object Get(Binding binding)
        {
            if (!binding.HasInstance && !binding.Single)
                return Instantiate(binding.Concrete);
            if (!binding.HasInstance)
            {
                if (binding.Creating)
                    throw new InvalidOperationException($"Zenject: circular dependency on {binding.Concrete.FullName}.");
                binding.Creating = true;
                try
                {
                    binding.Instance = Instantiate(binding.Concrete);
                }
                finally
                {
                    binding.Creating = false;
                }
                binding.HasInstance = true;
            }
            InjectOnce(binding.Instance);
            return binding.Instance;
        }

        private Binder Add(IEnumerable<Type> contracts, Type concrete)
        {
            var binding = new Binding { Contracts = contracts.ToList(), Concrete = concrete };
            _bindings.Add(binding);
            return new Binder(binding);
        }

        internal sealed class Binding
        {
            public List<Type> Contracts;
            public Type Concrete;
            public object Instance;
            public bool HasInstance;
            public bool Single;
            public bool Creating;
        }
    }

    /// <summary>Fluent setup of one binding.</summary>
    public class Binder
    {
        private readonly DiContainer.Binding _binding;

        internal Binder(DiContainer.Binding binding) =>
            _binding = binding;

        public Binder To<TConcrete>()
        {
            _binding.Concrete = typeof(TConcrete);
            return this;
        }

        public Binder FromInstance(object instance)
        {
            _binding.Instance = instance;
            _binding.HasInstance = true;
            return this;
        }

        /// <summary>One instance, shared by every contract of this binding.</summary>
        public Binder AsSingle()
        {
            _binding.Single = true;
            return this;
        }
    }
}
