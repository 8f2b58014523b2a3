using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Bots {
  /// <summary>
  /// Set once a bot has reached its target and works on the object.
  /// </summary>
  [Game]
  public class Interacting : IComponent { }
}
