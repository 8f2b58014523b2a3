/*
 * Registers the single system that starts or stops the pointer animation when selection changes.
 */
using Code.Gameplay.InteractionPointer.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.InteractionPointer {
  public sealed class InteractionPointerFeature : Feature {
    public InteractionPointerFeature(ISystemFactory systems) {
      Add(systems.Create<PlaySelectedAnimationSystem>());
    }
  }
}
