/*
 * Data-free flag that both directional move systems require, so removing it halts movement.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Movement
{
  [Game] // Component marker
  public class Moving : IComponent
  {
    
  }
}
