/*
 * Data-free flag shared by pending delay entities and active event entities.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.RandomEvents
{
  [Game]
  public class RandomEvent : IComponent
  {
    
  }
}
