/*
 * Puts the bot's BotAnimator on its entity when the view registers and removes it on unregister,
 * so BotAnimationSystem can feed it.
 */
using Code.Gameplay.Bots.Behaviours;
using Code.Shared.Infrastructure.View.Registrars;
using UnityEngine;

namespace Code.Gameplay.Bots.Registrars {
  public class BotAnimatorRegistrar : EntityComponentRegistrar {
    [SerializeField] private BotAnimator _animator;

    public override void RegisterComponents() {
      GameEntity.AddBotAnimator(_animator);
    }

    public override void UnregisterComponents() {
      GameEntity.RemoveBotAnimator();
    }
  }
}
