/*
 * Returns the state instance of type T for the state machine to enter.
 */
using Code.Shared.Infrastructure.States.Abstractions;

namespace Code.Shared.Infrastructure.States.Factory
{
    public interface IStateFactory
    {
        T GetState<T>() where T : class, IExitableState;
    }
}
