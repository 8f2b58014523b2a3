/*
 * Runs the gameplay Entitas systems while the game is in this state. Enter creates and initializes
 * GameplayFeature, and each update executes it and runs its cleanup systems. When the state is
 * left, the exit work runs at end of frame. It stops the reactive systems, flags every game entity
 * as destructed, runs cleanup and teardown, drops the feature and stops the music.
 */
using Code.Gameplay;
using Code.Gameplay.Music.Services;
using Code.Shared.Infrastructure.States.Abstractions;
using Code.Shared.Infrastructure.Systems;

namespace Code.Infrastructure.States
{
    public class GameplayState : EndOfFrameExitState
    {
        private readonly ISystemFactory _systems;
        private readonly GameContext _game;
        private readonly IMusicProvider _musicProvider;
        
        /// <summary>
        /// Set only between Enter and exit, and null otherwise.
        /// </summary>
        private GameplayFeature _gameplayFeature;

        public GameplayState(
            ISystemFactory systems,
            GameContext game,
            IMusicProvider musicProvider)
        {
            _systems = systems;
            _game = game;
            _musicProvider = musicProvider;
        }

        public override void Enter()
        {
            _gameplayFeature = _systems.Create<GameplayFeature>();
            _gameplayFeature.Initialize();
        }

        protected override void OnUpdate()
        {
            _gameplayFeature.Execute();
            _gameplayFeature.Cleanup();
        }

        /// <summary>
        /// Reactive systems are deactivated and cleared first, so flagging all entities destructed
        /// does not feed them. Cleanup then runs once more after the flags are set, before
        /// TearDown.
        /// </summary>
        protected override void ExitOnEndOfFrame()
        {
            _gameplayFeature.DeactivateReactiveSystems();
            _gameplayFeature.ClearReactiveSystems();
            
            DestructEntities();
            
            _gameplayFeature.Cleanup();
            _gameplayFeature.TearDown();

            _gameplayFeature = null;
            
            _musicProvider.Stop();
        }
        
        /// <summary>
        /// Entitas GetEntities returns an array, so setting the flag while looping does not change
        /// the collection being iterated.
        /// </summary>
        private void DestructEntities()
        {
            foreach (GameEntity entity in _game.GetEntities())
                entity.isDestructed = true;
        }
    }
}
