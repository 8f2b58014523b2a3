/*
 * Binds every MonoBehaviour listed in the inspector to all interfaces of its runtime type, using
 * that exact instance. Entries that implement IInitializable get Initialize called by Zenject.
 */
using System.Collections.Generic;
using UnityEngine;
using Zenject;

namespace Code.Infrastructure.Installers
{
    public class SceneInitializationInstaller : MonoInstaller
    {
        public List<MonoBehaviour> Initializers;
        
        public override void InstallBindings()
        {
            // A null entry in the list fails at GetType.
            foreach (var initializer in Initializers)
            {
                Container
                    .BindInterfacesTo(initializer.GetType())
                    .FromInstance(initializer)
                    .AsSingle();
            }
        }
    }
}
