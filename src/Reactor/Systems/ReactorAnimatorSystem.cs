/*
 * Pushes each reactor's Broken flag into its animator every frame, whether or not it changed, so
 * the animator keeps matching the flag.
 */
using Entitas;

namespace Code.Gameplay.Reactor.Systems
{
  public class ReactorAnimatorSystem : IExecuteSystem
  {
    private readonly IGroup<GameEntity> _reactors;

    public ReactorAnimatorSystem(GameContext context) => 
      _reactors = context.GetGroup(GameMatcher.AllOf(GameMatcher.Reactor, GameMatcher.ReactorAnimator));

    public void Execute()
    {
      foreach (GameEntity reactor in _reactors) 
        reactor.ReactorAnimator.SetBroken(reactor.isBroken);
    }
  }
}
