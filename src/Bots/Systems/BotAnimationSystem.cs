/*
 * Each frame passes every animated bot's moving flag to its BotAnimator, along with its facing
 * direction when the entity has one; without Direction, no direction is sent.
 */
using Entitas;

namespace Code.Gameplay.Bots.Systems {
  public class BotAnimationSystem : IExecuteSystem {
    private readonly IGroup<GameEntity> _bots;

    public BotAnimationSystem(GameContext context) {
      _bots = context.GetGroup(GameMatcher
        .AllOf(GameMatcher.Bot, GameMatcher.BotAnimator));
    }

    public void Execute() {
      foreach (var entity in _bots) {
        entity.BotAnimator.SetMoving(entity.isMoving);
        if (entity.hasDirection) {
          entity.BotAnimator.SetDirection(entity.Direction);
        }
      }
    }
  }
}
