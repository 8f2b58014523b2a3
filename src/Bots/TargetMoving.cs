using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Bots {
  /// <summary>
  /// Set while a bot walks to its TargetPosition.
  /// </summary>
  [Game]
  public class TargetMoving : IComponent { }
}
