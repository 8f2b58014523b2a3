/*
 * On registration, gives the entity a world position taken from this transform and flags it as a
 * will terminal and as interactable. Once it is also Interacted, WillTerminalInteractionSystem
 * picks it up. Unregistering removes nothing.
 */
using Code.Shared.Common.Extensions;
using Code.Shared.Infrastructure.View.Registrars;
using UnityEngine;

namespace Code.Gameplay.WillTerminal.Registrars
{
    public class WillTerminalRegistrar : EntityComponentRegistrar
    {
        public override void RegisterComponents() =>
            GameEntity
                .AddWorldPosition(transform.position)
                .With(x => x.isWillTerminal = true)
                .With(x => x.isInteractable = true);

        public override void UnregisterComponents()
        {
        }
    }
}
