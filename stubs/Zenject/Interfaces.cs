// Small working replacement for Zenject's attribute and interfaces: not the library.
using System;
using UnityEngine;

namespace Zenject
{
    /// <summary>Marks a method (any access level) that the container calls with resolved arguments.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class InjectAttribute : Attribute
    {
    }

    public interface IInstantiator
    {
        T InstantiatePrefabForComponent<T>(GameObject prefab, Transform parent);
    }

    public interface IInitializable
    {
        void Initialize();
    }

    public interface ITickable
    {
        void Tick();
    }
}
