/*
 * Loads a gameplay scene and then starts play. The string payload is a scene name. Enter loads the
 * "Boot" scene first and, only in its completion callback, loads the payload scene. When that
 * finishes, EnterGameplayLoopState starts time, initializes the quest, wardroom quest, tutorial,
 * minigame and random event services, plays music, and moves the state machine to GameplayState.
 */
using Code.Gameplay.Minigame.Services;
using Code.Gameplay.Music.Services;
using Code.Gameplay.Quests.Services;
using Code.Gameplay.RandomEvents.Services;
using Code.Gameplay.Tutorial.Services;
using Code.Gameplay.WardroomTerminal.Services;
using Code.Shared.Common.Time;
using Code.Shared.Infrastructure.Loading;
using Code.Shared.Infrastructure.States.Abstractions;
using Code.Shared.Infrastructure.States.StateMachine;

namespace Code.Infrastructure.States
{
    /// <summary>
    /// The payload is the name of the scene to load after "Boot".
    /// </summary>
    public class LoadGameplayState : SimplePayloadState<string>
    {
        private readonly IGameStateMachine _gameStateMachine;
        private readonly ISceneLoader _sceneLoader;
        private readonly ITimeService _timeService;
        private readonly IQuestService _questService;
        private readonly IWardroomQuestService _wardroomQuestService;
        private readonly IMusicProvider _musicProvider;
        private readonly ITutorialService _tutorialService;
        private readonly IMinigameProvider _minigameProvider;
        private readonly IRandomEventService _randomEventService;

        public LoadGameplayState(
            IGameStateMachine gameStateMachine,
            ISceneLoader sceneLoader,
            ITimeService timeService,
            IQuestService questService,
            IWardroomQuestService wardroomQuestService,
            IMusicProvider musicProvider,
            ITutorialService tutorialService,
            IMinigameProvider minigameProvider,
            IRandomEventService randomEventService)
        {
            _gameStateMachine = gameStateMachine;
            _sceneLoader = sceneLoader;
            _timeService = timeService;
            _questService = questService;
            _wardroomQuestService = wardroomQuestService;
            _musicProvider = musicProvider;
            _tutorialService = tutorialService;
            _minigameProvider = minigameProvider;
            _randomEventService = randomEventService;
        }

        /// <summary>
        /// For example, Enter("Level") calls LoadScene("Boot", callback). The callback runs
        /// LoadScene("Level", EnterGameplayLoopState), so the two loads happen one after the other,
        /// never in parallel.
        /// </summary>
        public override void Enter(string payload)
        {
            _sceneLoader.LoadScene("Boot", () =>
                _sceneLoader.LoadScene(payload, EnterGameplayLoopState));
        }

        /// <summary>
        /// Runs only after the payload scene has loaded, so scene objects exist before the services
        /// are initialized. GameplayState is entered last, so its systems start with every service
        /// already initialized and the music playing.
        /// </summary>
        private void EnterGameplayLoopState()
        {
            _timeService.StartTime();

            _questService.Initialize();
            _wardroomQuestService.Initialize();
            _tutorialService.Initialize();
            _minigameProvider.Initialize();
            _randomEventService.Initialize();
            
            _musicProvider.Play();
            
            _gameStateMachine.Enter<GameplayState>();
        }
    }
}
