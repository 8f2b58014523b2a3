/*
 * Creates an entity's view from its ViewPath asset or its ViewPrefab, and binds it.
 */
namespace Code.Shared.Infrastructure.View.Factory
{
    public interface IEntityViewFactory
    {
        EntityView CreateViewForEntity(GameEntity entity);
        EntityView CreateViewForEntityFromPrefab(GameEntity entity);
    }
}
