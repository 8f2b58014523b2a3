/*
 * Groups the wardroom terminal systems in run order. Registration with services comes first, at
 * initialization. After it come bot assignment, interaction, starting and then advancing message
 * transfer, close requests, and finally setting the online flag.
 */
using Code.Gameplay.WardroomTerminal.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.WardroomTerminal
{
    public sealed class WardroomTerminalFeature : Feature
    {
        public WardroomTerminalFeature(ISystemFactory systems)
        {
            Add(systems.Create<InitializeWardroomTerminalsSystem>());
            Add(systems.Create<WardroomTerminalBotAssignSystem>());
            Add(systems.Create<WardroomTerminalInteractionSystem>());
            Add(systems.Create<StartMessageTransferSystem>());
            Add(systems.Create<ProcessMessageTransferSystem>());
            Add(systems.Create<WardroomCloseRequestSystem>());
            Add(systems.Create<SetOnlineSystem>());
        }
    }
}
