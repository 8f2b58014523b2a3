/*
 * Marks each entity that carries both Request and Processed as destructed, every frame.
 */
using System.Collections.Generic;
using Entitas;

namespace Code.Gameplay.Requests.Systems
{
  public class MarkRequestDestructedSystem : IExecuteSystem
  {
    private readonly List<GameEntity> _buffer = new(8);
    
    private readonly IGroup<GameEntity> _requests;

    public MarkRequestDestructedSystem(GameContext context) =>
      _requests = context.GetGroup(GameMatcher.AllOf(GameMatcher.Request, GameMatcher.Processed));

    public void Execute()
    {
      // Iterates a copy held in the reused buffer, which holds eight entries before growing.
      foreach (GameEntity request in _requests.GetEntities(_buffer)) 
        request.isDestructed = true;
    }
  }
}
