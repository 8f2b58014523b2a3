/*
 * Game-context float that the non-agent delta move system applies to Direction each frame.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Movement
{
  [Game]
  public class Speed : IComponent
  {
    public float Value;
  }
}
