/*
 * Flag marking an entity that already has a bot assigned.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Interaction {
  [Game]
  public class BotAssigned : IComponent { }
}
