/*
 * Each frame copies every hero's moving flag, and its direction when it has one, onto the attached
 * animator, so the view follows entity state.
 */
using Entitas;

namespace Code.Gameplay.Hero.Systems {
  public class HeroAnimationSystem : IExecuteSystem {
    private readonly IGroup<GameEntity> _heroes;

    public HeroAnimationSystem(GameContext context) {
      _heroes = context.GetGroup(GameMatcher
        .AllOf(GameMatcher.Hero, GameMatcher.HeroAnimator));
    }

    public void Execute() {
      foreach (var entity in _heroes) {
        entity.HeroAnimator.SetMoving(entity.isMoving);
        if (entity.hasDirection) {
          entity.HeroAnimator.SetDirection(entity.Direction);
        }
      }
    }
  }
}
