/*
 * Feature holding the system that marks processed request entities for destruction.
 */
using Code.Gameplay.Requests.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.Requests
{
  public sealed class RequestsFeature : Feature
  {
    public RequestsFeature(ISystemFactory systems)
    {
      Add(systems.Create<MarkRequestDestructedSystem>());
    }
  }
}
