/*
 * Creates one input entity at startup for the input systems to write into.
 */
using Code.Shared.Common.Entity;
using Entitas;

namespace Code.Gameplay.Input.Systems {
  public class InitializeInputSystem : IInitializeSystem {
    public void Initialize() {
      CreateEntity.GameEmpty()
        .isInput = true;
    }
  }
}
