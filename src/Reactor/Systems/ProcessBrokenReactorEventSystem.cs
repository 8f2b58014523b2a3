/*
 * While any broken-reactor event entity exists, marks every working reactor as broken each frame.
 */
using System.Collections.Generic;
using Entitas;

namespace Code.Gameplay.Reactor.Systems
{
  public class ProcessBrokenReactorEventSystem : IExecuteSystem
  {
    private readonly IGroup<GameEntity> _brokenEvents;
    private readonly List<GameEntity> _buffer = new(4);
    private readonly IGroup<GameEntity> _reactors;

    public ProcessBrokenReactorEventSystem(GameContext context)
    {
      _brokenEvents = context.GetGroup(GameMatcher.AllOf(GameMatcher.BrokenReactorEvent));
      _reactors = context.GetGroup(GameMatcher.AllOf(GameMatcher.Reactor).NoneOf(GameMatcher.Broken));
    }

    public void Execute()
    {
      // The event entity itself is not used; with two events, the second pass finds no working
      // reactors left.
      foreach (GameEntity _ in _brokenEvents)
      {
        // Buffered because setting Broken removes the reactor from the group.
        foreach (GameEntity entity in _reactors.GetEntities(_buffer))
        {
          entity.isBroken = true;
        }
      }
    }
  }
}
