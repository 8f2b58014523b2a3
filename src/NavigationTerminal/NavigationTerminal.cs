/*
 * Data-free flag marking the entities that the navigation terminal interaction system handles.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.NavigationTerminal
{
  [Game]
  public class NavigationTerminal : IComponent
  {
    
  }
}
