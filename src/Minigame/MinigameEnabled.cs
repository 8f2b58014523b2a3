/*
 * Flag marking a minigame as started with its window opened.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Minigame {
  [Game]
  public class MinigameEnabled : IComponent { }
}
