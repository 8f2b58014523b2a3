// Small working replacement for Zenject's SceneContext: not the library.
using System.Collections.Generic;
using UnityEngine;

namespace Zenject
{
    /// <summary>
    /// A scene's container, child of the project's: runs its installers and injects the scene's
    /// behaviours before they wake, then initializes what its installers bound.
    /// </summary>
    [DefaultExecutionOrder(-9999)]
    public class SceneContext : MonoBehaviour
    {
        public List<MonoInstaller> Installers = new();

        private DiContainer _container;

        private void Awake()
        {
            _container = new DiContainer(ProjectContext.Instance.Container);
            foreach (MonoInstaller installer in Installers)
                installer.Install(_container);
            foreach (GameObject root in gameObject.scene.GetRootGameObjects())
            {
                foreach (MonoBehaviour behaviour in root.GetComponentsInChildren<MonoBehaviour>(true))
                    _container.InjectOnce(behaviour);
            }
        }

        private void Start()
        {
            foreach (object initializable in _container.ResolveAll(typeof(IInitializable), true))
                ((IInitializable)initializable).Initialize();
        }
    }
}
