/*
 * Builds the full gameplay system tree as one Entitas Feature, which GameplayState creates,
 * executes each update and tears down on exit. Every sub-feature and system is created through
 * ISystemFactory and added in a fixed order. Entitas runs added systems in that order in each
 * phase, so this list is also the per-frame order. View binding comes first, then input, hero,
 * movement and camera, followed by interaction, the terminals, reactor, bots, minigames, tutorial,
 * random events and end game, then requests and restart handling.
 */
using Code.Gameplay.Bots;
using Code.Gameplay.Cameras;
using Code.Gameplay.EndGame;
using Code.Gameplay.Hero;
using Code.Gameplay.Input;
using Code.Gameplay.InteractionPointer;
using Code.Gameplay.Minigame;
using Code.Gameplay.Movement;
using Code.Gameplay.NavigationTerminal;
using Code.Gameplay.RandomEvents;
using Code.Gameplay.Reactor;
using Code.Gameplay.Requests;
using Code.Gameplay.Restart.Systems;
using Code.Gameplay.Tutorial;
using Code.Gameplay.WardroomTerminal;
using Code.Gameplay.WillTerminal;
using Code.Shared.Common.Destruct;
using Code.Shared.Infrastructure.Systems;
using Code.Shared.Infrastructure.View;

namespace Code.Gameplay
{
    public sealed class GameplayFeature : Feature
    {
        public GameplayFeature(ISystemFactory systems)
        {
            // Added first, so each phase starts with view binding.
            Add(systems.Create<BindViewFeature>());
            
            Add(systems.Create<InputFeature>());
            
            Add(systems.Create<HeroFeature>());
            Add(systems.Create<MovementFeature>());
            
            Add(systems.Create<CameraFeature>());
            
            Add(systems.Create<InteractionPointerFeature>());
            
            Add(systems.Create<WillTerminalFeature>());
            
            Add(systems.Create<WardroomTerminalFeature>());
            
            Add(systems.Create<NavigationTerminalFeature>());
            
            Add(systems.Create<ReactorFeature>());
            
            Add(systems.Create<BotsFeature>());
            
            Add(systems.Create<MinigameFeature>());
            
            Add(systems.Create<TutorialFeature>());
            
            Add(systems.Create<RandomEventsFeature>());
            
            Add(systems.Create<EndGameFeature>());
            
            Add(systems.Create<RequestsFeature>());
            
            Add(systems.Create<ProcessRestartRequestSystem>());
            
            // Added last, so destruct processing runs after every other system in each phase.
            Add(systems.Create<ProcessDestructedFeature>());
        }
    }
}
