/*
 * Data-free Game-context flag component: an entity either carries it or does not.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Minigame
{
  [Game]
  public class Minigame : IComponent
  {
    
  }
}
