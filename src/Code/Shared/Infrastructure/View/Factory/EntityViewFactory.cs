using Code.Shared.Infrastructure.AssetManagement;
using UnityEngine;
using Zenject;

namespace Code.Shared.Infrastructure.View.Factory
{
    /// <summary>
    /// Instantiates an entity's view through the container, so the view gets its injections, and
    /// binds it to the entity.
    /// </summary>
    public class EntityViewFactory : IEntityViewFactory
    {
        private readonly IAssetProvider _assetProvider;
        private readonly IInstantiator _instantiator;

        public EntityViewFactory(IAssetProvider assetProvider, IInstantiator instantiator)
        {
            _assetProvider = assetProvider;
            _instantiator = instantiator;
        }

        /// <summary>
        /// The prefab is loaded from the entity's ViewPath.
        /// </summary>
        public EntityView CreateViewForEntity(GameEntity entity) =>
            Create(entity, _assetProvider.LoadAsset(entity.ViewPath));

        public EntityView CreateViewForEntityFromPrefab(GameEntity entity) =>
            Create(entity, entity.ViewPrefab.gameObject);

        private EntityView Create(GameEntity entity, GameObject prefab)
        {
            var view = _instantiator.InstantiatePrefabForComponent<EntityView>(prefab, null);
            view.SetEntity(entity);
            return view;
        }
    }
}
