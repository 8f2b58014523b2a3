/*
 * Data-free flag identifying reactor entities for the reactor systems.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Reactor
{
  [Game]
  public class Reactor : IComponent
  {
    
  }
}
