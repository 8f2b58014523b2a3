/*
 * An empty Game flag component that marks an entity for destruction during cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Shared.Common
{
    [Game]
    public class Destructed : IComponent
    {
    }
}
