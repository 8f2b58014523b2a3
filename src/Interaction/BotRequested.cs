/*
 * Flag set on a selected entity when a bot command asks for one.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Interaction {
  [Game]
  public class BotRequested : IComponent { }
}
