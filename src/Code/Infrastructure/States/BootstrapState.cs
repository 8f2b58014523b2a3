/*
 * Enter loads all static data first, so the config is ready before the state machine moves on to
 * LoadGameplayState with the scene name "Main". Leaving this state needs no work, so BeginExit
 * returns an already resolved promise.
 */
using Code.Gameplay.StaticData;
using Code.Shared.Infrastructure.States.Abstractions;
using Code.Shared.Infrastructure.States.StateMachine;
using RSG;

namespace Code.Infrastructure.States
{
    /// <summary>
    /// First state: loads the static data, then moves on to loading the "Main" gameplay scene.
    /// </summary>
    public class BootstrapState : IState
    {
        private readonly IGameStateMachine _stateMachine;
        private readonly IStaticDataService _staticDataService;

        public BootstrapState(IGameStateMachine stateMachine, IStaticDataService staticDataService)
        {
            _stateMachine = stateMachine;
            _staticDataService = staticDataService;
        }

        public void Enter()
        {
            _staticDataService.LoadAll();
            // The name must match a registered scene; the console host registers "Main" with its
            // level builder.
            _stateMachine.Enter<LoadGameplayState, string>("Main");
        }

        public IPromise BeginExit() =>
            Promise.Resolved();
    }
}
