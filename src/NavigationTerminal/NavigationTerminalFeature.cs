/*
 * Feature holding the single system that turns terminal interactions into completion of the
 * navigation quest.
 */
using Code.Gameplay.NavigationTerminal.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.NavigationTerminal
{
  public sealed class NavigationTerminalFeature : Feature
  {
    public NavigationTerminalFeature(ISystemFactory systems)
    {
      Add(systems.Create<NavigationTerminalInteractionSystem>());
    }
  }
}
