/*
 * Writes WorldPosition into the Unity transform of each non-agent entity every frame.
 */
using Entitas;

namespace Code.Gameplay.Movement.Systems
{
  public class UpdateTransformPositionSystem : IExecuteSystem
  {
    private readonly IGroup<GameEntity> _movers;

    public UpdateTransformPositionSystem(GameContext game)
    {
      // Agents are excluded because the agent drives their transform, which is read back rather
      // than written.
      _movers = game.GetGroup(GameMatcher.AllOf(GameMatcher.WorldPosition, GameMatcher.Transform)
        .NoneOf(GameMatcher.NavMeshAgent));
    }
    
    public void Execute()
    {
      foreach (GameEntity entity in _movers)
      {
        entity.Transform.position = entity.WorldPosition;
      }
    }
  }
}
