using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Bots {
  /// <summary>
  /// Set while a bot waits for a request.
  /// </summary>
  [Game]
  public class Idle : IComponent { }
}
