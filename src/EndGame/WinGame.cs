using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.EndGame
{
  /// <summary>
  /// Raised once every quest is completed; shows the win curtain.
  /// </summary>
  [Game]
  public class WinGame : IComponent
  {
  }
}
