/*
 * Flag on the input entity while the interact control is held.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Input {
  [Game]
  public class InteractionPressed : IComponent { }
}
