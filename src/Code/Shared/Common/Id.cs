/*
 * A Game component that holds an entity's integer id, such as one handed out by
 * IdentifierService.Next.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Shared.Common
{
    [Game]
    public class Id : IComponent
    {
        public int Value;
    }
}
