using System.Collections.Generic;
using Code.Shared.Common.Time;
using Entitas;
using UnityEngine;

namespace Code.Gameplay.Bots.Systems {
  /// <summary>
  /// Points each walking bot at its target and lets the movement systems move it; on arrival the
  /// bot stops and starts interacting.
  /// </summary>
  public class MoveBotToTargetSystem : IExecuteSystem {
    private const float ArrivalDistance = 0.1f;

    private readonly List<GameEntity> _buffer = new(4);
    private readonly ITimeService _time;
    private readonly IGroup<GameEntity> _bots;

    public MoveBotToTargetSystem(GameContext context, ITimeService time) {
      _time = time;
      _bots = context.GetGroup(GameMatcher.AllOf(GameMatcher.Bot, GameMatcher.TargetMoving,
        GameMatcher.TargetPosition, GameMatcher.WorldPosition, GameMatcher.Speed));
    }

    public void Execute() {
      // Buffered, because clearing TargetMoving removes the bot from the group.
      foreach (var bot in _bots.GetEntities(_buffer)) {
        Vector2 toTarget = bot.TargetPosition - bot.WorldPosition;
        float distance = toTarget.magnitude;

        // Within one step counts as arrived too, so a fast bot does not overshoot back and forth.
        if (distance <= ArrivalDistance || distance <= bot.Speed * _time.DeltaTime) {
          bot.isMoving = false;
          bot.isTargetMoving = false;
          bot.isInteracting = true;
          continue;
        }

        bot.ReplaceDirection(toTarget.normalized);
        bot.isMoving = true;
      }
    }
  }
}
