/*
 * Marks the entity that carries the per-frame input flags and axis.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Input {
  [Game]
  public class Input : IComponent { }
}
