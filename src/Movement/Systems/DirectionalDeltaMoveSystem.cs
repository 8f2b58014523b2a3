/*
 * Moves entities without a NavMesh agent by adding Direction × Speed × frame time to WorldPosition
 * each frame; UpdateTransformPositionSystem later copies the result to their transforms.
 */
using Code.Shared.Common.Time;
using Entitas;

namespace Code.Gameplay.Movement.Systems
{
  public class DirectionalDeltaMoveSystem : IExecuteSystem
  {
    private readonly IGroup<GameEntity> _movers;
    private readonly ITimeService _time;

    public DirectionalDeltaMoveSystem(GameContext game, ITimeService time)
    {
      _time = time;
      // NavMesh agents are excluded because DirectionalNavMeshMoveSystem moves them.
      _movers = game.GetGroup(GameMatcher.AllOf(GameMatcher.Direction, GameMatcher.WorldPosition, GameMatcher.Directional,
          GameMatcher.Speed, GameMatcher.Moving)
        .NoneOf(GameMatcher.NavMeshAgent));
    }

    public void Execute()
    {
      foreach (GameEntity entity in _movers)
      {
        // Direction is not normalized, so its length scales the step: direction (1,0), speed 2 and
        // delta 0.5 move one unit.
        entity.ReplaceWorldPosition(entity.WorldPosition +
                                    entity.Direction * entity.Speed * _time.DeltaTime);
      }
    }
  }
}
