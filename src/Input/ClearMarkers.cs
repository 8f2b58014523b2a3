/*
 * Flag on the input entity requesting that markers be cleared.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Input {
  [Game]
  public class ClearMarkers : IComponent { }
}
