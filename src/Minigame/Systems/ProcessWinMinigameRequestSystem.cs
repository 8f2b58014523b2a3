/*
 * Consumes win requests by marking each request entity destructed and flagging every minigame as
 * won, which MinigameWinSystem then turns into quest completion.
 */
using Entitas;

namespace Code.Gameplay.Minigame.Systems {
  public class ProcessWinMinigameRequestSystem : IExecuteSystem {
    private readonly IGroup<GameEntity> _requests;
    private readonly IGroup<GameEntity> _minigames;

    public ProcessWinMinigameRequestSystem(GameContext context) {
      _requests = context.GetGroup(GameMatcher
        .AllOf(GameMatcher.MinigameWinRequest)
      );
      _minigames = context.GetGroup(GameMatcher
        .AllOf(GameMatcher.Minigame)
      );
    }

    public void Execute() {
      foreach (var request in _requests) {
        // If no minigame exists, the request is still marked destructed, so the win is dropped.
        request.isDestructed = true;

        foreach (var minigame in _minigames) {
          minigame.isMinigameWin = true;
        }
      }
    }
  }
}
