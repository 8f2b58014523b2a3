/*
 * Reacts when Selected is added to or removed from an entity that has a pointer animator, starting
 * the arrow animation on selection and stopping it on deselection.
 */
using System.Collections.Generic;
using Code.Gameplay.InteractionPointer.Behaviours;
using Entitas;

namespace Code.Gameplay.InteractionPointer.Systems {
  public class PlaySelectedAnimationSystem : ReactiveSystem<GameEntity> {
    public PlaySelectedAnimationSystem(GameContext context) : base(context) { }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) =>
      context.CreateCollector(GameMatcher.Selected.AddedOrRemoved());

    protected override bool Filter(GameEntity entity) =>
      entity.hasInteractionPointerAnimator;

    protected override void Execute(List<GameEntity> entities) {
      foreach (var entity in entities) {
        // The collector fires for both changes, so the current flag picks the call. An entity
        // selected and deselected in the same frame only gets Deselect.
        if (entity.isSelected) {
          entity.InteractionPointerAnimator.Select();
        }
        else {
          entity.InteractionPointerAnimator.Deselect();
        }
      }
    }
  }
}
