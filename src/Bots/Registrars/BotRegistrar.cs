using Code.Shared.Common.Extensions;
using Code.Shared.Infrastructure.View.Registrars;
using UnityEngine;

namespace Code.Gameplay.Bots.Registrars {
  /// <summary>
  /// Turns a scene bot into an idle, directional entity at its position, facing down. The speed is
  /// also read by NavMeshAgentRegistrar in Start.
  /// </summary>
  public class BotRegistrar : EntityComponentRegistrar {
    [SerializeField] private float _speed;

    public override void RegisterComponents() {
      GameEntity
        .AddWorldPosition(transform.position)
        .AddSpeed(_speed)
        .AddDirection(Vector2.down)
        .With(x => x.isDirectional = true)
        .With(x => x.isBot = true)
        .With(x => x.isIdle = true);
    }

    public override void UnregisterComponents() {
    }
  }
}
