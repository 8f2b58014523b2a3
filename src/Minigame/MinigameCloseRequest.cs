/*
 * Flag on a one-off entity asking to close the running minigame.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Minigame {
  [Game]
  public class MinigameCloseRequest : IComponent { }
}
