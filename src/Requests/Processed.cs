/*
 * Data-free flag; together with Request, it marks an entity for destruction.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Requests
{
  [Game]
  public class Processed : IComponent
  {
    
  }
}
