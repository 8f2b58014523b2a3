using UnityEngine;

namespace Code.Shared.Infrastructure.View.Registrars
{
    /// <summary>
    /// Adds this object's components to the entity of its view when the view is bound, and removes
    /// them when it is released.
    /// </summary>
    public abstract class EntityComponentRegistrar : MonoBehaviour
    {
        /// <summary>
        /// The entity of the EntityView on this object or the nearest parent holding one; null while
        /// no entity is bound.
        /// </summary>
        public GameEntity GameEntity
        {
            get
            {
                for (var current = transform; current != null; current = current.parent)
                {
                    var view = current.GetComponent<EntityView>();
                    if (view != null)
                        return view.Entity;
                }

                return null;
            }
        }

        public abstract void RegisterComponents();
        public abstract void UnregisterComponents();
    }
}
