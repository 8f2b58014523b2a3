/*
 * Flag on the input entity only in the frame interact goes down.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Input {
  [Game]
  public class InteractionPressedThisFrame : IComponent { }
}
