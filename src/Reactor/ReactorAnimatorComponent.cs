/*
 * Game-context component holding the ReactorAnimator behaviour that ReactorAnimatorSystem updates
 * each frame.
 */
using Code.Gameplay.Reactor.Behaviours;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Reactor
{
  [Game]
  public class ReactorAnimatorComponent : IComponent
  {
    public ReactorAnimator Value;
  }
}
