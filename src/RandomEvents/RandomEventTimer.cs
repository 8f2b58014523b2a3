/*
 * Seconds left in an active event; the game is lost once this drops below zero.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.RandomEvents
{
  [Game]
  public class RandomEventTimer : IComponent
  {
    public float Value; 
  }
}
