/*
 * A Game component that holds the prefab EntityView to instantiate when the entity has no
 * ViewPath.
 */
using Code.Shared.Infrastructure.View;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Shared.Common
{
    [Game]
    public class ViewPrefab : IComponent
    {
        public EntityView Value;
    }
}
