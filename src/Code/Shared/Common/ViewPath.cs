/*
 * A Game component that names an asset path; BindEntityViewSystem loads and binds the entity's
 * view from it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Shared.Common
{
    [Game]
    public class ViewPath : IComponent
    {
        public string Value;
    }
}
