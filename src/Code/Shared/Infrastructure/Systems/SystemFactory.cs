using Entitas;
using Zenject;

namespace Code.Shared.Infrastructure.Systems
{
    /// <summary>
    /// Builds systems and features through the container, which fills their constructor arguments.
    /// </summary>
    public class SystemFactory : ISystemFactory
    {
        private readonly DiContainer _container;

        public SystemFactory(DiContainer container)
        {
            _container = container;
        }

        public T Create<T>() where T : ISystem =>
            _container.Instantiate<T>();
    }
}
