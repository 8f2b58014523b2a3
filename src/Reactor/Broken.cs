/*
 * Data-free flag for a reactor that needs repair; it also drives the reactor's animator state.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Reactor
{
  [Game]
  public class Broken : IComponent
  {
    
  }
}
