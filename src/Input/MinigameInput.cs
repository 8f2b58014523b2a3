/*
 * Marks the input entity as routed to a minigame, hiding it from gameplay.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Input {
  [Game]
  public class MinigameInput : IComponent { }
}
