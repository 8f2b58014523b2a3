/*
 * Consumes interactions with navigation terminals: the first completes the navigation quest, and
 * later ones only clear the Interacted flag.
 */
using System.Collections.Generic;
using Code.Gameplay.Quests.Services;
using Code.Shared.Common.Entity;
using Entitas;

namespace Code.Gameplay.NavigationTerminal.Systems
{
  public class NavigationTerminalInteractionSystem : IExecuteSystem
  {
    private readonly IQuestService _questService;
    private readonly List<GameEntity> _buffer = new(4);
    private readonly IGroup<GameEntity> _taskTerminals;

    public NavigationTerminalInteractionSystem(GameContext context, IQuestService questService)
    {
      _questService = questService;
      _taskTerminals =
        context.GetGroup(GameMatcher.AllOf(GameMatcher.NavigationTerminal, GameMatcher.Interacted));
    }

    public void Execute()
    {
      // Entities are copied into the buffer first, because clearing Interacted removes them from
      // the group during the loop.
      foreach (GameEntity terminal in _taskTerminals.GetEntities(_buffer))
      {
        terminal.isInteracted = false;
        if (_questService.IsCompleted(Quest.Navigation))
          continue;

        _questService.CompleteQuest(Quest.Navigation);
      }
    }
  }
}
