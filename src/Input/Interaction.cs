/*
 * Flag set on the input entity on frames when interact is released.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Input {
  [Game]
  public class Interaction : IComponent { }
}
