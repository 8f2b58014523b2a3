// Small working replacement for Zenject's MonoInstaller: not the library.
using UnityEngine;

namespace Zenject
{
    /// <summary>A behaviour that adds bindings to the container of its context.</summary>
    public class MonoInstaller : MonoBehaviour
    {
        protected DiContainer Container { get; private set; }

        public virtual void InstallBindings()
        {
        }

        internal void Install(DiContainer container)
        {
            Container = container;
            container.Inject(this);
            InstallBindings();
        }
    }
}
