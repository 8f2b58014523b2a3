/*
 * Consumes interactions on working reactors by clearing Interacted, with no other effect; broken
 * reactors are left to BrokenReactorInteractionSystem.
 */
using System.Collections.Generic;
using Code.Gameplay.RandomEvents.Services;
using Entitas;

namespace Code.Gameplay.Reactor.Systems
{
  public class ReactorInteractionSystem : IExecuteSystem
  {
    private readonly List<GameEntity> _buffer = new(4);
    private readonly IGroup<GameEntity> _reactors;


    public ReactorInteractionSystem(GameContext context) =>
      _reactors = context.GetGroup(GameMatcher.AllOf(GameMatcher.Reactor, GameMatcher.Interacted).NoneOf(GameMatcher.Broken));

    public void Execute()
    {
      // Buffered because clearing Interacted removes the reactor from the group.
      foreach (GameEntity reactor in _reactors.GetEntities(_buffer))
      {
        reactor.isInteracted = false;
      }
    }
  }
}
