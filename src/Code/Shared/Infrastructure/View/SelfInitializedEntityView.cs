using Code.Shared.Common.Entity;
using Code.Shared.Infrastructure.Identifiers;
using UnityEngine;
using Zenject;

namespace Code.Shared.Infrastructure.View
{
    /// <summary>
    /// Turns a view placed in the scene (the EntityView on the same object) into an entity with the
    /// next Id when the scene wakes. The scene context injects before Awake.
    /// </summary>
    public class SelfInitializedEntityView : MonoBehaviour
    {
        private IIdentifierService _identifiers;

        [Inject]
        private void Construct(IIdentifierService identifiers)
        {
            _identifiers = identifiers;
        }

        private void Awake()
        {
            var entity = CreateEntity.GameEmpty().AddId(_identifiers.Next());
            GetComponent<EntityView>().SetEntity(entity);
        }
    }
}
