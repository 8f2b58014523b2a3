using Code.Gameplay.Bots.Behaviours;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Bots {
  /// <summary>
  /// Animator that is fed each frame with the bot's moving state and direction.
  /// </summary>
  [Game]
  public class BotAnimatorComponent : IComponent {
    public BotAnimator Value;
  }
}
