/*
 * Creates Entitas systems by type; SystemFactory fills their constructor arguments.
 */
using Entitas;

namespace Code.Shared.Infrastructure.Systems
{
    public interface ISystemFactory
    {
        T Create<T>() where T : ISystem;
    }
}
