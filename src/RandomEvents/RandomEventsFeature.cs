/*
 * Runs the timer system before the delay system, so an event started in a frame begins counting
 * down in the next frame.
 */
using Code.Gameplay.RandomEvents.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.RandomEvents
{
  public sealed class RandomEventsFeature : Feature
  {
    public RandomEventsFeature(ISystemFactory systems)
    {
      Add(systems.Create<ProcessRandomEventTimerSystem>());
      Add(systems.Create<DelayedRandomEventSystem>());
    }
  }
}
