using System;
using Code.Shared.Infrastructure.States.Abstractions;
using Code.Shared.Infrastructure.States.Factory;
using Zenject;

namespace Code.Shared.Infrastructure.States.StateMachine
{
    /// <summary>
    /// Runs one state at a time. A new state is entered only after the active one has finished
    /// exiting; an exception thrown while switching rejects the chained promise.
    /// </summary>
    public class GameStateMachine : IGameStateMachine, ITickable
    {
        private readonly IStateFactory _stateFactory;
        private IExitableState _activeState;

        public GameStateMachine(IStateFactory stateFactory)
        {
            _stateFactory = stateFactory;
        }

        public void Tick()
        {
            if (_activeState is IUpdateable updateable)
                updateable.Update();
        }

        public void Enter<TState>() where TState : class, IState =>
            ChangeState<TState>(state => state.Enter());

        public void Enter<TState, TPayload>(TPayload payload) where TState : class, IPayloadState<TPayload> =>
            ChangeState<TState>(state => state.Enter(payload));

        private void ChangeState<TState>(Action<TState> enter) where TState : class, IExitableState
        {
            if (_activeState != null)
                _activeState.BeginExit().Then(() => EnterState(enter));
            else
                EnterState(enter);
        }

        /// <summary>
        /// The state becomes active before its Enter runs, so a state that switches again from its
        /// own Enter exits itself rather than the one before it.
        /// </summary>
        private void EnterState<TState>(Action<TState> enter) where TState : class, IExitableState
        {
            var state = _stateFactory.GetState<TState>();
            _activeState = state;
            enter(state);
        }
    }
}
