/*
 * An exitable state that is entered without a payload, through Enter<TState>().
 */
namespace Code.Shared.Infrastructure.States.Abstractions
{
    public interface IState : IExitableState
    {
        void Enter();
    }
}
