using Entitas;

namespace Code.Gameplay.Hero.Systems {
  /// <summary>
  /// Axis input turns and moves the hero; without it the hero stops and keeps its last direction.
  /// </summary>
  public class SetHeroDirectionByInput : IExecuteSystem {
    private readonly IGroup<GameEntity> _inputs;
    private readonly IGroup<GameEntity> _heroes;

    public SetHeroDirectionByInput(GameContext context) {
      _inputs = context.GetGroup(GameMatcher.Input);
      _heroes = context.GetGroup(GameMatcher.Hero);
    }

    public void Execute() {
      foreach (var input in _inputs) {
        foreach (var hero in _heroes) {
          if (input.hasAxisInput) {
            hero.ReplaceDirection(input.AxisInput.normalized);
            hero.isMoving = true;
          }
          else {
            hero.isMoving = false;
          }
        }
      }
    }
  }
}
