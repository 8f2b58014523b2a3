/*
 * Places the entity at this object's position and marks it both interactable and a navigation
 * terminal; unregistering removes nothing, so all three stay on the entity.
 */
using Code.Shared.Common.Extensions;
using Code.Shared.Infrastructure.View.Registrars;

namespace Code.Gameplay.NavigationTerminal.Registrars
{
  public class NavigationTerminalRegistrar : EntityComponentRegistrar
  {
    public override void RegisterComponents()
    {
      GameEntity.AddWorldPosition(transform.position)
        .With(x => x.isInteractable = true)
        .With(x => x.isNavigationTerminal = true);
    }

    public override void UnregisterComponents()
    {
    }
  }
}
