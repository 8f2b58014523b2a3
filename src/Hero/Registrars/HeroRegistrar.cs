using Code.Shared.Common.Extensions;
using Code.Shared.Infrastructure.View.Registrars;
using UnityEngine;

namespace Code.Gameplay.Hero.Registrars {
  /// <summary>
  /// Turns the scene hero into a directional entity at its position, facing down. The speed is
  /// also read by NavMeshAgentRegistrar in Start.
  /// </summary>
  public class HeroRegistrar : EntityComponentRegistrar {
    [SerializeField] private float _speed;

    public override void RegisterComponents() {
      GameEntity
        .AddWorldPosition(transform.position)
        .AddSpeed(_speed)
        .AddDirection(Vector2.down)
        .With(x => x.isDirectional = true)
        .With(x => x.isHero = true);
    }

    public override void UnregisterComponents() {
    }
  }
}
