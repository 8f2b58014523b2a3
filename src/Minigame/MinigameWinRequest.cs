/*
 * Flag on a one-off entity asking to mark minigames as won.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Minigame {
  [Game]
  public class MinigameWinRequest : IComponent { }
}
