/*
 * Quest a minigame entity belongs to, used for its camera and completion.
 */
using Code.Gameplay.Quests.Services;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Minigame {
  [Game]
  public class QuestId : IComponent {
    public Quest Value;
  }
}
