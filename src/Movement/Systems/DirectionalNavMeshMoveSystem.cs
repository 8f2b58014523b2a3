/*
 * Moves NavMesh-agent entities through the agent, then copies the agent's resulting transform
 * position back into WorldPosition, the reverse of the flow used for non-agent entities.
 */
using Code.Shared.Common.Time;
using Entitas;
using UnityEngine;

namespace Code.Gameplay.Movement.Systems
{
  public class DirectionalNavMeshMoveSystem : IExecuteSystem
  {
    private readonly IGroup<GameEntity> _movers;
    private readonly ITimeService _time;

    public DirectionalNavMeshMoveSystem(GameContext game, ITimeService time)
    {
      _time = time;
      _movers = game.GetGroup(GameMatcher.AllOf(GameMatcher.Direction, GameMatcher.NavMeshAgent, GameMatcher.WorldPosition,
        GameMatcher.Directional, GameMatcher.Speed, GameMatcher.Moving));
    }

    public void Execute()
    {
      foreach (GameEntity entity in _movers)
      {
        // Uses the agent's own speed, which NavMeshAgentRegistrar sets from the Speed component at
        // Start, not the Speed component itself.
        float speed = entity.NavMeshAgent.speed;
        entity.NavMeshAgent.Move(entity.Direction * speed * _time.DeltaTime);

        // Transform is not in the matcher, so every matched entity must also carry a Transform
        // component; the Vector3 z value is dropped for the 2D position.
        entity.ReplaceWorldPosition(entity.Transform.position);
      }
    }
  }
}
