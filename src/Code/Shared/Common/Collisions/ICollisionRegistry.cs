/*
 * Looks up the game entity of a view by its collider's instance id.
 */
namespace Code.Shared.Common.Collisions
{
    public interface ICollisionRegistry
    {
        void Register(int instanceId, GameEntity entity);
        void Unregister(int instanceId);
        GameEntity Get(int instanceId);
    }
}
