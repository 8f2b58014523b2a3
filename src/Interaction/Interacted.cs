/*
 * Flag set on a selected entity when the interaction input fires.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Interaction {
  [Game]
  public class Interacted : IComponent { }
}
