using System.Collections.Generic;
using Entitas;

namespace Code.Gameplay.Bots.Systems {
  /// <summary>
  /// Sends one idle bot to the interact position of each object that requested a bot. Requests
  /// left over when no bot is idle wait for a later frame.
  /// </summary>
  public class SendBotToRequestedObjectSystem : IExecuteSystem {
    private readonly List<GameEntity> _objectBuffer = new(4);
    private readonly List<GameEntity> _botBuffer = new(4);
    private readonly IGroup<GameEntity> _objects;
    private readonly IGroup<GameEntity> _idleBots;

    public SendBotToRequestedObjectSystem(GameContext context) {
      _objects = context.GetGroup(GameMatcher
        .AllOf(GameMatcher.BotRequested, GameMatcher.InteractPosition)
        .NoneOf(GameMatcher.BotAssigned));
      _idleBots = context.GetGroup(GameMatcher.AllOf(GameMatcher.Bot, GameMatcher.Idle));
    }

    public void Execute() {
      // Buffered, because both loops change group membership.
      List<GameEntity> objects = _objects.GetEntities(_objectBuffer);
      List<GameEntity> bots = _idleBots.GetEntities(_botBuffer);

      for (int i = 0; i < objects.Count && i < bots.Count; i++) {
        GameEntity bot = bots[i];
        bot.isIdle = false;
        bot.ReplaceTargetPosition(objects[i].InteractPosition);
        bot.isTargetMoving = true;

        // Assigned at once, so no second bot is sent while this one walks.
        objects[i].isBotAssigned = true;
      }
    }
  }
}
