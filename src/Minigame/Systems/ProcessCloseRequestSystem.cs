/*
 * Consumes close requests. Each request entity is marked destructed. Every minigame is disabled
 * and destructed, and the current quest is reset to Unknown. Clearing MinigameEnabled is a
 * removal, so the input-routing system later copies it back and returns input to gameplay.
 */
using Code.Gameplay.Minigame.Services;
using Code.Gameplay.Quests.Services;
using Entitas;

namespace Code.Gameplay.Minigame.Systems {
  public class ProcessCloseRequestSystem : IExecuteSystem {
    private readonly IMinigameProvider _minigameProvider;
    private readonly IGroup<GameEntity> _requests;
    private readonly IGroup<GameEntity> _minigames;

    public ProcessCloseRequestSystem(GameContext context, IMinigameProvider minigameProvider) {
      _minigameProvider = minigameProvider;
      _requests = context.GetGroup(GameMatcher
        .AllOf(GameMatcher.MinigameCloseRequest)
      );
      _minigames = context.GetGroup(GameMatcher
        .AllOf(GameMatcher.Minigame)
      );
    }

    public void Execute() {
      foreach (var request in _requests) {
        request.isDestructed = true;

        foreach (var minigame in _minigames) {
          minigame.isMinigameEnabled = false;
          minigame.isDestructed = true;
          // The reset runs once per minigame, so when there are no minigames the current quest
          // stays unchanged.
          _minigameProvider.SetCurrentQuest(Quest.Unknown);
        }
      }
    }
  }
}
