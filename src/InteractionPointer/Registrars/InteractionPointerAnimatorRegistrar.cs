/*
 * Links a serialized pointer animator to the entity. It is initialized first, which hides the
 * arrow and saves its rest position, then added as a component. Unregistering only removes the
 * component.
 */
using Code.Gameplay.InteractionPointer.Behaviours;
using Code.Shared.Infrastructure.View.Registrars;
using UnityEngine;

namespace Code.Gameplay.InteractionPointer.Registrars {
  public class InteractionPointerAnimatorRegistrar : EntityComponentRegistrar {
    [SerializeField] private InteractionPointerAnimator _animator;

    public override void RegisterComponents() {
      _animator.Initialize();
      GameEntity.AddInteractionPointerAnimator(_animator);
    }

    public override void UnregisterComponents() {
      GameEntity.RemoveInteractionPointerAnimator();
    }
  }
}
