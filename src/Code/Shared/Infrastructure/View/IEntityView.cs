/*
 * A game object bound to one entity; SetEntity binds it and ReleaseEntity undoes that.
 */
using UnityEngine;

namespace Code.Shared.Infrastructure.View
{
    public interface IEntityView
    {
        GameEntity Entity { get; }
        GameObject gameObject { get; }

        void SetEntity(GameEntity entity);
        void ReleaseEntity();
    }
}
