/*
 * Adds the serialized ReactorAnimator to the game entity and removes it again; both calls need a
 * non-null GameEntity.
 */
using Code.Gameplay.Reactor.Behaviours;
using Code.Shared.Infrastructure.View.Registrars;
using UnityEngine;

namespace Code.Gameplay.Reactor.Registrars
{
  public class ReactorAnimatorRegistrar : EntityComponentRegistrar
  {
    [SerializeField] private ReactorAnimator _animator;
    public override void RegisterComponents()
    {
      GameEntity.AddReactorAnimator(_animator);
    }

    public override void UnregisterComponents()
    {
     GameEntity.RemoveReactorAnimator();
    }
  }
}
