/*
 * Data-free flag; a Request entity is marked destructed once it is also Processed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Requests
{
  [Game]
  public class Request : IComponent
  {
    
  }
}
