/*
 * Groups the end-game systems into one feature, which runs WinGameSystem created through the
 * system factory.
 */
using Code.Gameplay.EndGame.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.EndGame
{
  public sealed class EndGameFeature : Feature
  {
    public EndGameFeature(ISystemFactory systems)
    {
      Add(systems.Create<WinGameSystem>());
    }
  }
}
