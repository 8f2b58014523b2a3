using System.Collections.Generic;
using Code.Gameplay.EndGame.Services;
using Entitas;

namespace Code.Gameplay.EndGame.Systems
{
  /// <summary>
  /// Shows the win curtain for each WinGame entity and destructs it, so the curtain is shown once.
  /// </summary>
  public class WinGameSystem : IExecuteSystem
  {
    private readonly IEndGameService _endGameService;
    private readonly List<GameEntity> _buffer = new(1);
    private readonly IGroup<GameEntity> _wins;

    public WinGameSystem(GameContext context, IEndGameService endGameService)
    {
      _endGameService = endGameService;
      _wins = context.GetGroup(GameMatcher.AllOf(GameMatcher.WinGame).NoneOf(GameMatcher.Destructed));
    }

    public void Execute()
    {
      // Buffered, because setting isDestructed removes the entity from this group.
      foreach (GameEntity win in _wins.GetEntities(_buffer))
      {
        _endGameService.WinGame();
        win.isDestructed = true;
      }
    }
  }
}
