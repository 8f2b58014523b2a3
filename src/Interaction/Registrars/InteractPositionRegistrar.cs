/*
 * Stores the interact point's world position on the entity when registered and removes it on
 * unregister. The value is a copied Vector2, so it ignores later moves of the point.
 */
using Code.Shared.Infrastructure.View.Registrars;
using UnityEngine;

namespace Code.Gameplay.Interaction.Registrars {
  public class InteractPositionRegistrar : EntityComponentRegistrar {
    [SerializeField] private Transform _interactPoint;

    public override void RegisterComponents() {
      GameEntity.AddInteractPosition(_interactPoint.position);
    }

    public override void UnregisterComponents() {
      GameEntity.RemoveInteractPosition();
    }
  }
}
