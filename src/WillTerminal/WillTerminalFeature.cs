/*
 * Holds the single system that opens the will window on interaction.
 */
using Code.Gameplay.WillTerminal.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.WillTerminal
{
    public sealed class WillTerminalFeature : Feature
    {
        public WillTerminalFeature(ISystemFactory systems)
        {
            Add(systems.Create<WillTerminalInteractionSystem>());
        }
    }
}
