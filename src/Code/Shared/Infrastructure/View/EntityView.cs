using Code.Shared.Common.Collisions;
using Code.Shared.Infrastructure.View.Registrars;
using UnityEngine;
using Zenject;

namespace Code.Shared.Infrastructure.View
{
    /// <summary>
    /// The game object of an entity. Binding an entity adds this view to it, runs every registrar
    /// on the object and its children, and registers the colliders; releasing undoes all of it.
    /// </summary>
    public class EntityView : MonoBehaviour, IEntityView
    {
        private GameEntity _entity;
        private ICollisionRegistry _collisionRegistry;

        public GameEntity Entity => _entity;

        [Inject]
        private void Construct(ICollisionRegistry collisionRegistry)
        {
            _collisionRegistry = collisionRegistry;
        }

        public void SetEntity(GameEntity entity)
        {
            _entity = entity;
            _entity.AddView(this);

            foreach (var registrar in GetComponentsInChildren<EntityComponentRegistrar>())
                registrar.RegisterComponents();

            foreach (var collider in GetComponentsInChildren<Collider2D>())
                _collisionRegistry.Register(collider.GetInstanceID(), _entity);
        }

        public void ReleaseEntity()
        {
            foreach (var registrar in GetComponentsInChildren<EntityComponentRegistrar>())
                registrar.UnregisterComponents();

            foreach (var collider in GetComponentsInChildren<Collider2D>())
                _collisionRegistry.Unregister(collider.GetInstanceID());

            if (_entity.hasView)
                _entity.RemoveView();

            _entity = null;
        }
    }
}
