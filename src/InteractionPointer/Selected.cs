/*
 * Flag marking an entity as selected for interaction.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.InteractionPointer {
  [Game] public class Selected : IComponent { }
}
