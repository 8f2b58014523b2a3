using System.Collections.Generic;
using Entitas;

namespace Code.Gameplay.Bots.Systems {
  /// <summary>
  /// On a clear markers request, takes every bot request and assignment off the objects and sends
  /// every bot back to idle where it stands. A cleanup, so it also sees the request that
  /// MinigameWinSystem sets after BotsFeature's execute systems.
  /// </summary>
  public class ClearMarkersSystem : ICleanupSystem {
    private readonly List<GameEntity> _buffer = new(4);
    private readonly IGroup<GameEntity> _requests;
    private readonly IGroup<GameEntity> _markedObjects;
    private readonly IGroup<GameEntity> _bots;

    public ClearMarkersSystem(GameContext context) {
      _requests = context.GetGroup(GameMatcher.AllOf(GameMatcher.Input, GameMatcher.ClearMarkers));
      _markedObjects = context.GetGroup(GameMatcher.AnyOf(GameMatcher.BotAssigned, GameMatcher.BotRequested));
      _bots = context.GetGroup(GameMatcher.Bot);
    }

    public void Cleanup() {
      foreach (var _ in _requests) {
        // Buffered, because clearing the flags removes the object from the group.
        foreach (var marked in _markedObjects.GetEntities(_buffer)) {
          marked.isBotAssigned = false;
          marked.isBotRequested = false;
        }

        foreach (var bot in _bots) {
          bot.isIdle = true;
          bot.isTargetMoving = false;
          bot.isInteracting = false;
          bot.isMoving = false;
          if (bot.hasTargetPosition) {
            bot.RemoveTargetPosition();
          }
        }
      }
    }
  }
}
