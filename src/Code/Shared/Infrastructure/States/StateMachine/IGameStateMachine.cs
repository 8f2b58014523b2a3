/*
 * Switches to a state, with or without a payload, once the current state's exit has resolved.
 */
using Code.Shared.Infrastructure.States.Abstractions;

namespace Code.Shared.Infrastructure.States.StateMachine
{
    public interface IGameStateMachine
    {
        void Enter<TState>() where TState : class, IState;
        void Enter<TState, TPayload>(TPayload payload) where TState : class, IPayloadState<TPayload>;
    }
}
