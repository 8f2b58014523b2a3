/*
 * Flag marking an entity as available for interaction.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Interaction {
  [Game]
  public class Interactable : IComponent { }
}
