/*
 * Enters LoadGameplayState with the payload "Main" for each RestartRequest entity.
 */
using Code.Infrastructure.States;
using Code.Shared.Infrastructure.States.StateMachine;
using Entitas;

namespace Code.Gameplay.Restart.Systems
{
    public class ProcessRestartRequestSystem : IExecuteSystem
    {
        private readonly IGameStateMachine _gameStateMachine;
        private readonly IGroup<GameEntity> _requests;

        public ProcessRestartRequestSystem(GameContext context, IGameStateMachine gameStateMachine)
        {
            _gameStateMachine = gameStateMachine;
            _requests = context.GetGroup(GameMatcher.AllOf(GameMatcher.RestartRequest));
        }

        public void Execute()
        {
            // Nothing here removes or marks the request, so it matches again on every Execute
            // while it exists; two requests enter the state twice in one frame.
            foreach (GameEntity request in _requests)
            {
                _gameStateMachine.Enter<LoadGameplayState, string>("Main");
            }
        }
    }
}
