using Code.Gameplay.Hero.Behaviours;

namespace Code.Gameplay.Bots.Behaviours {
  /// <summary>
  /// A bot's Animator takes the same IsMoving bool and Horizontal/Vertical facing floats as the
  /// hero's, so it is fed the same way.
  /// </summary>
  public class BotAnimator : HeroAnimator { }
}
