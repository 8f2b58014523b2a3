using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Bots {
  /// <summary>
  /// Movement delay of a bot, in seconds. No system reads it.
  /// </summary>
  [Game]
  public class MovementDelay : IComponent {
    public float Value;
  }
}
