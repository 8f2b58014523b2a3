/*
 * Holds the hero's animator so systems can drive its movement and facing.
 */
using Code.Gameplay.Hero.Behaviours;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Hero {
  [Game]
  public class HeroAnimatorComponent : IComponent {
    public HeroAnimator Value;
  }
}
