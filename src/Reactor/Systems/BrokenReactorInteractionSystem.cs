/*
 * Repairs broken reactors that were interacted with while a broken-reactor event exists: the event
 * is deactivated in the service and marked destructed, and the reactor's Interacted and Broken
 * flags are cleared.
 */
using System.Collections.Generic;
using Code.Gameplay.RandomEvents.Services;
using Entitas;

namespace Code.Gameplay.Reactor.Systems
{
  public class BrokenReactorInteractionSystem : IExecuteSystem
  {
    private readonly IRandomEventService _randomEventService;
    private readonly List<GameEntity> _buffer = new(4);
    private readonly IGroup<GameEntity> _reactors;
    private readonly IGroup<GameEntity> _brokenReactorEvents;

    public BrokenReactorInteractionSystem(GameContext context, IRandomEventService randomEventService)
    {
      _randomEventService = randomEventService;
      _reactors = context.GetGroup(GameMatcher.AllOf(GameMatcher.Reactor, GameMatcher.Interacted, GameMatcher.Broken));
      _brokenReactorEvents = context.GetGroup(GameMatcher.BrokenReactorEvent);
    }

    public void Execute()
    {
      foreach (GameEntity brokenReactorEvent in _brokenReactorEvents)
      {
        // The reactors are buffered because clearing these flags removes them from the group
        // during the loop; with no event this loop never runs, and an interacted broken reactor
        // keeps its Interacted flag.
        foreach (GameEntity entity in _reactors.GetEntities(_buffer))
        {
          _randomEventService.SetActivated(false);
          brokenReactorEvent.isDestructed = true;
          entity.isInteracted = false;
          entity.isBroken = false;
        }
      }
    }
  }
}
