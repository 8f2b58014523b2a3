/*
 * Data-free Game-context flag that the directional move systems require, together with Direction.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Movement
{
  [Game]
  public class Directional : IComponent
  {
    
  }
}
