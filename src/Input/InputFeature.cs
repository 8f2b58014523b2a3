/*
 * Creates the input entity at initialize, then refreshes its input state every frame.
 */
using Code.Gameplay.Input.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.Input {
  public sealed class InputFeature : Feature {
    public InputFeature(ISystemFactory systems) {
      Add(systems.Create<InitializeInputSystem>());
      Add(systems.Create<EmitInputSystem>());
    }
  }
}
