/*
 * Flag components. WillTerminal marks will terminal entities, and CloseWindowRequest is set by
 * WindowService.Close on a new request entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.WillTerminal
{
    [Game]
    public class WillTerminal : IComponent
    {
    }
    
    [Game]
    public class CloseWindowRequest : IComponent
    {
    }
}
