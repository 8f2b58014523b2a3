/*
 * Flag marking a minigame as won, read to complete its quest.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Minigame {
  [Game]
  public class MinigameWin : IComponent { }
}
