/*
 * Data-free flag marking the entity whose countdown stands for the broken-reactor event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.RandomEvents
{
  [Game]
  public class BrokenReactorEvent : IComponent
  {
    
  }
}
