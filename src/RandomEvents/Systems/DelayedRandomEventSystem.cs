/*
 * Counts down each pending random event's delay; once it goes negative, marks the pending entity
 * destructed and starts a broken-reactor event with a 30-second timer, telling the event service
 * so the HUD shows it.
 */
using Code.Gameplay.RandomEvents.Services;
using Code.Shared.Common.Entity;
using Code.Shared.Common.Extensions;
using Code.Shared.Common.Time;
using Entitas;

namespace Code.Gameplay.RandomEvents.Systems
{
  public class DelayedRandomEventSystem : IExecuteSystem
  {
    private readonly ITimeService _timeService;
    private readonly IRandomEventService _randomEventService;
    private readonly IGroup<GameEntity> _randomEvents;

    public DelayedRandomEventSystem(GameContext context, ITimeService timeService, IRandomEventService randomEventService)
    {
      _timeService = timeService;
      _randomEventService = randomEventService;
      _randomEvents = context.GetGroup(GameMatcher.AllOf(GameMatcher.RandomEvent, GameMatcher.RandomEventDelay));
    }

    public void Execute()
    {
      foreach (GameEntity randomEvent in _randomEvents)
      {
        // With QuestService's 5-second delay and a steady 0.02 s frame, the value reaches about
        // zero after 250 frames, and the next frame drives it negative and starts the event.
        randomEvent.ReplaceRandomEventDelay(randomEvent.RandomEventDelay - _timeService.DeltaTime);
        if(randomEvent.RandomEventDelay >= 0)
          continue;
        
        randomEvent.isDestructed = true;
        
        // The new entity has no delay component, so it does not join the group being iterated.
        CreateEntity.GameEmpty()
          .AddRandomEventTimer(30)
          .With(x => x.isBrokenReactorEvent = true)
          .With(x => x.isRandomEvent = true);
        _randomEventService.SetActivated(true);
        _randomEventService.SetTimer(30);
      }
    }
  }
}
