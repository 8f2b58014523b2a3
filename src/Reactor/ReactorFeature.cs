/*
 * Orders the reactor systems: an active event breaks reactors, interactions are then consumed or
 * repair a reactor, and the animators show the frame's final broken state.
 */
using Code.Gameplay.Reactor.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.Reactor
{
  public sealed class ReactorFeature : Feature
  {
    public ReactorFeature(ISystemFactory systems)
    {
      Add(systems.Create<ProcessBrokenReactorEventSystem>());
      Add(systems.Create<ReactorInteractionSystem>());
      Add(systems.Create<BrokenReactorInteractionSystem>()); 
      Add(systems.Create<ReactorAnimatorSystem>());        
    }
  }
}
