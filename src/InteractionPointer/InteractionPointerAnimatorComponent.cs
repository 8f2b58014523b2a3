/*
 * Holds the pointer animator that selection changes drive for this entity.
 */
using Code.Gameplay.InteractionPointer.Behaviours;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.InteractionPointer {
  [Game]
  public class InteractionPointerAnimatorComponent : IComponent {
    public InteractionPointerAnimator Value;
  }
}
