/*
 * Feature whose only system is ProcessRestartRequestSystem, created through the injected system
 * factory.
 */
using Code.Gameplay.Restart.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.Restart
{
	public sealed class RestartFeature : Feature
	{
		public RestartFeature(ISystemFactory systems)
		{
			Add(systems.Create<ProcessRestartRequestSystem>());
		}
	}
}
