/*
 * Flag set on the input entity for frames with bot-command input.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Input {
  [Game]
  public class BotCommand : IComponent { }
}
