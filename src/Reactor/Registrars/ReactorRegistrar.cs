/*
 * Places the entity at this object's position and marks it both reactor and interactable;
 * unregistering removes nothing, so these stay on the entity.
 */
using Code.Shared.Common.Extensions;
using Code.Shared.Infrastructure.View.Registrars;

namespace Code.Gameplay.Reactor.Registrars
{
  public class ReactorRegistrar : EntityComponentRegistrar
  {
    public override void RegisterComponents()
    {
      GameEntity.AddWorldPosition(transform.position)
        .With(x => x.isReactor = true)
        .With(x => x.isInteractable = true);
    }

    public override void UnregisterComponents()
    {
      
    }
  }
}
