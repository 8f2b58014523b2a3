using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Bots {
  /// <summary>
  /// Tag for a helper bot that the player sends to objects.
  /// </summary>
  [Game]
  public class Bot : IComponent { }
}
