/*
 * Adds the serialized HeroAnimator to the view's entity when the view is bound and removes it on
 * release, so the animator can be reached from the entity.
 */
using Code.Gameplay.Hero.Behaviours;
using Code.Shared.Infrastructure.View.Registrars;
using UnityEngine;

namespace Code.Gameplay.Hero.Registrars {
  public class HeroAnimatorRegistrar : EntityComponentRegistrar {
    [SerializeField] private HeroAnimator _animator;

    public override void RegisterComponents() {
      GameEntity.AddHeroAnimator(_animator);
    }

    public override void UnregisterComponents() {
      GameEntity.RemoveHeroAnimator();
    }
  }
}
