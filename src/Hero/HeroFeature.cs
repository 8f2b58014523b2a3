/*
 * Registers the hero systems through the factory in a fixed order, so within this feature hero
 * animation runs last each frame.
 */
using Code.Gameplay.Hero.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.Hero {
  public sealed class HeroFeature : Feature {
    public HeroFeature(ISystemFactory systems) {
      Add(systems.Create<SetHeroDirectionByInput>());
      Add(systems.Create<SelectInteractableByCastSystem>());
      Add(systems.Create<SelectedInteractionSystem>());
      Add(systems.Create<HeroAnimationSystem>());
    }
  }
}
