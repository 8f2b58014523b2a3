using Code.Gameplay.Bots.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.Bots {
  /// <summary>
  /// Sends idle bots to requested objects, walks them there and animates them. Clearing markers is
  /// a cleanup, so it also sees a request set after this feature's execute systems ran.
  /// </summary>
  public sealed class BotsFeature : Feature {
    public BotsFeature(ISystemFactory systems) {
      Add(systems.Create<SendBotToRequestedObjectSystem>());
      Add(systems.Create<MoveBotToTargetSystem>());
      Add(systems.Create<BotAnimationSystem>());
      Add(systems.Create<ClearMarkersSystem>());
    }
  }
}
