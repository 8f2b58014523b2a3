/*
 * A Game component that carries a single float timer Value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Shared.Common
{
    [Game]
    public class SelfDestructTimer : IComponent
    {
        public float Value;
    }
}
