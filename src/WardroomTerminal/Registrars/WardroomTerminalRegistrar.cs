/*
 * Turns a scene object into an interactable wardroom terminal entity placed at the object's
 * position; unregistering leaves the entity's components untouched.
 */
using Code.Shared.Common.Extensions;
using Code.Shared.Infrastructure.View.Registrars;

namespace Code.Gameplay.WardroomTerminal.Registrars
{
	public class WardroomTerminalRegistrar : EntityComponentRegistrar
	{
		public override void RegisterComponents()
		{
			GameEntity
				.AddWorldPosition(transform.position)
				.With(x => x.isInteractable = true)
				.With(x => x.isWardroomTerminal = true);
		}

		public override void UnregisterComponents()
		{
		}
	}
}
