/*
 * Orders the minigame systems: start new minigames, switch input routing, turn win requests into
 * wins, complete quests for wins, then handle close requests.
 */
using Code.Gameplay.Minigame.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.Minigame {
  public sealed class MinigameFeature : Feature {
    public MinigameFeature(ISystemFactory systems) {
      Add(systems.Create<StartMinigameSystem>());
      Add(systems.Create<EnableMinigameInputSystem>());
      Add(systems.Create<ProcessWinMinigameRequestSystem>());
      Add(systems.Create<MinigameWinSystem>());
      Add(systems.Create<ProcessCloseRequestSystem>());
    }
  }
}
