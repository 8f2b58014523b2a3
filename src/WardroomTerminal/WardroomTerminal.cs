/*
 * Entitas components for wardroom terminals: two flag components with no fields, and a float
 * progress value for message transfer. Code generation turns them into entity members such as
 * isWardroomTerminal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.WardroomTerminal
{
    [Game]
    public class WardroomTerminal : IComponent
    {
    }
    
    [Game]
    public class Online : IComponent
    {
    }
    
    [Game]
    public class MessageTransferProgress : IComponent
    {
        public float Value;
    }
}
