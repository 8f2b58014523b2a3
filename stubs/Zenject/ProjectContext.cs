// Small working replacement for Zenject's ProjectContext: not the library.
using System.Collections.Generic;
using UnityEngine;

namespace Zenject
{
    /// <summary>
    /// The project-wide container: runs the installers on its GameObject, survives scene loads,
    /// initializes after install and ticks every frame.
    /// </summary>
    [DefaultExecutionOrder(-10000)]
    public class ProjectContext : MonoBehaviour
    {
        private List<ITickable> _tickables;

        public static ProjectContext Instance { get; private set; }

        public DiContainer Container { get; private set; }

        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
            Container = new DiContainer();
            Instance = this;
            foreach (MonoInstaller installer in GetComponents<MonoInstaller>())
                installer.Install(Container);
            _tickables = Container.ResolveAll<ITickable>();
        }

        private void Start()
        {
            foreach (IInitializable initializable in Container.ResolveAll<IInitializable>())
                initializable.Initialize();
        }

        private void Update()
        {
            foreach (ITickable tickable in _tickables)
                tickable.Tick();
        }
    }
}
