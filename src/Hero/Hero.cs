/*
 * Flag component tagging the player hero entity in the Game context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Hero {
  [Game]
  public class Hero : IComponent { }
}
