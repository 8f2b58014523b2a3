using Code.Shared.Infrastructure.States.Abstractions;
using Zenject;

namespace Code.Shared.Infrastructure.States.Factory
{
    /// <summary>
    /// Gets states from the container, where each is bound as a single instance.
    /// </summary>
    public class StateFactory : IStateFactory
    {
        private readonly DiContainer _container;

        public StateFactory(DiContainer container)
        {
            _container = container;
        }

        public T GetState<T>() where T : class, IExitableState =>
            _container.Resolve<T>();
    }
}
