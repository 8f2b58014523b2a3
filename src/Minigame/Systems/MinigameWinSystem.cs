/*
 * Every frame, completes the quest of each won minigame through the quest service and sets the
 * clear-markers flag on all input entities. The system keeps no state, so this repeats each frame
 * for as long as a minigame keeps the win flag.
 */
using Code.Gameplay.Quests.Services;
using Entitas;

namespace Code.Gameplay.Minigame.Systems {
  public class MinigameWinSystem : IExecuteSystem {
    private readonly IQuestService _questService;
    private readonly IGroup<GameEntity> _minigames;
    private readonly IGroup<GameEntity> _input;

    public MinigameWinSystem(GameContext context, IQuestService questService) {
      _questService = questService;
      _minigames = context.GetGroup(GameMatcher
        .AllOf(GameMatcher.Minigame, GameMatcher.QuestId, GameMatcher.MinigameWin)
      );
      _input = context.GetGroup(GameMatcher
        .AllOf(GameMatcher.Input)
      );
    }

    public void Execute() {
      foreach (GameEntity minigameEntity in _minigames) {
        _questService.CompleteQuest(minigameEntity.QuestId);
        foreach (GameEntity inputEntity in _input) {
          inputEntity.isClearMarkers = true;
        }
      }
    }
  }
}
