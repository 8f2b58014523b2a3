/*
 * Creates windows from their ids. It asks the static data service for the prefab of a WindowId and
 * instantiates it through Zenject under the UI root, then returns its BaseWindow component.
 * SetUIRoot, called by LevelInitializer, supplies that root.
 */
using Code.Gameplay.StaticData;
using UnityEngine;
using Zenject;

namespace Code.Gameplay.Windows.Factories
{
    public class WindowFactory : IWindowFactory
    {
        private readonly IStaticDataService _staticData;
        private readonly IInstantiator _instantiator;
        
        private Transform _uiRoot;

        public WindowFactory(IStaticDataService staticData, IInstantiator instantiator)
        {
            _staticData = staticData;
            _instantiator = instantiator;
        }

        public void SetUIRoot(Transform uiRoot) => 
            _uiRoot = uiRoot;

        public BaseWindow CreateWindow(WindowId windowId)
        {
            GameObject window = _staticData.GetWindowPrefab(windowId);
            // Instantiating through IInstantiator injects the new object, which is how a window's
            // [Inject] Construct method, such as WillWindow's, gets its services.
            return _instantiator.InstantiatePrefabForComponent<BaseWindow>(window, _uiRoot); 
        }
    }
}
