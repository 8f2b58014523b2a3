/*
 * When MinigameEnabled is added to or removed from any entity, copies that flag onto every input
 * entity as MinigameInput, which gameplay input groups exclude. The filter accepts every collected
 * entity, including those whose flag was removed.
 */
using System.Collections.Generic;
using Entitas;

namespace Code.Gameplay.Minigame.Systems {
  public class EnableMinigameInputSystem : ReactiveSystem<GameEntity> {
    private readonly IGroup<GameEntity> _inputs;
    private readonly List<GameEntity> _bufferInputs = new(1);

    public EnableMinigameInputSystem(GameContext context) : base(context) {
      _inputs = context.GetGroup(GameMatcher.Input);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) =>
      context.CreateCollector(GameMatcher.MinigameEnabled.AddedOrRemoved());

    protected override bool Filter(GameEntity entity) => true;

    protected override void Execute(List<GameEntity> minigames) {
      foreach (GameEntity minigameEntity in minigames) {
        foreach (GameEntity inputEntity in _inputs.GetEntities(_bufferInputs)) {
          // When several minigames change in one batch, the last one processed decides the flag.
          inputEntity.isMinigameInput = minigameEntity.isMinigameEnabled;
        }
      }
    }
  }
}
