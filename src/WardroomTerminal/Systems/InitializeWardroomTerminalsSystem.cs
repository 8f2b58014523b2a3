/*
 * At initialization, registers each entity that has both WardroomTerminal and Id with the wardroom
 * quest service, and links it to the wardroom minigame service. It is an IInitializeSystem, so
 * this happens once. Terminals created or given an Id later are not registered by it.
 */
using Code.Gameplay.WardroomTerminal.Services;
using Entitas;

namespace Code.Gameplay.WardroomTerminal.Systems
{
    public class InitializeWardroomTerminalsSystem : IInitializeSystem
    {
        private readonly IWardroomQuestService _wardroomQuestService;
        private readonly IWardroomMinigameService _wardroomMinigameService;

        private readonly IGroup<GameEntity> _terminals;

        public InitializeWardroomTerminalsSystem(
            GameContext context,
            IWardroomQuestService wardroomQuestService,
            IWardroomMinigameService wardroomMinigameService)
        {
            _wardroomQuestService = wardroomQuestService;
            _wardroomMinigameService = wardroomMinigameService;
            // AllOf requires both components, so a terminal entity without an Id is skipped.
            _terminals = context.GetGroup(GameMatcher.AllOf(
                GameMatcher.WardroomTerminal,
                GameMatcher.Id));
        }

        public void Initialize()
        {
            foreach (GameEntity entity in _terminals) 
            {
                _wardroomQuestService.AddTerminal(entity.Id);
                _wardroomMinigameService.LinkTerminal(entity.Id);
            }
        }
    }
}
