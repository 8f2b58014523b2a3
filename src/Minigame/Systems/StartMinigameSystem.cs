/*
 * Starts each minigame that has a quest but is not yet enabled. It switches to that quest's
 * camera, records the quest as current, opens the minigame window and sets MinigameEnabled last.
 * The flag removes the entity from the group, so each minigame starts only once.
 */
using System.Collections.Generic;
using Code.Gameplay.Cameras.Services;
using Code.Gameplay.Minigame.Services;
using Code.Gameplay.Windows;
using Code.Gameplay.Windows.Services;
using Entitas;

namespace Code.Gameplay.Minigame.Systems {
  public class StartMinigameSystem : IExecuteSystem {
    private readonly List<GameEntity> _buffer = new(4);
    private readonly IWindowService _windowService;
    private readonly ICameraProvider _cameraProvider;
    private readonly IMinigameProvider _minigameProvider;
    private readonly IGroup<GameEntity> _minigames;

    public StartMinigameSystem(GameContext context, IWindowService windowService,
      ICameraProvider cameraProvider, IMinigameProvider minigameProvider) {
      _windowService = windowService;
      _cameraProvider = cameraProvider;
      _minigameProvider = minigameProvider;
      _minigames = context.GetGroup(GameMatcher
        .AllOf(GameMatcher.Minigame, GameMatcher.QuestId)
        .NoneOf(GameMatcher.MinigameEnabled)
      );
    }

    public void Execute() {
      // A buffered copy is iterated because setting MinigameEnabled removes the entity from the
      // group during the loop.
      foreach (GameEntity minigameEntity in _minigames.GetEntities(_buffer)) {
        _cameraProvider.EnableMinigameCamera(minigameEntity.QuestId);
        // The quest is recorded before the window opens, because the minigame window's header
        // reads the current quest.
        _minigameProvider.SetCurrentQuest(minigameEntity.QuestId);
        _windowService.Open(WindowId.Minigame);
        minigameEntity.isMinigameEnabled = true;
      }
    }
  }
}
