/*
 * Seconds left before DelayedRandomEventSystem starts the event; the event starts once this goes
 * negative.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.RandomEvents
{
  [Game]
  public class RandomEventDelay : IComponent
  {
    public float Value; 
  }
}
