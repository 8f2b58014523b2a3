/*
 * Passes scene objects assigned in the inspector to project-wide services: the three cameras, the
 * UI root, the wardroom minigame and the win and lose curtains. Dependencies arrive through the
 * injected Construct method. Initialize then hands each reference to its service, but it is called
 * only if this component is bound as IInitializable in a scene context.
 */
using Code.Gameplay.Cameras.Services;
using Code.Gameplay.EndGame.Services;
using Code.Gameplay.WardroomTerminal.Behaviours;
using Code.Gameplay.WardroomTerminal.Services;
using Code.Gameplay.Windows.Factories;
using UnityEngine;
using Zenject;

namespace Code.Infrastructure.Installers
{
    public class LevelInitializer : MonoBehaviour, IInitializable
    {
        [SerializeField] private Camera _mainCamera;
        [SerializeField] private Camera _wardroomMinigameCamera;
        [SerializeField] private Camera _navigationMinigameCamera;
        [SerializeField] private Transform _uiRoot;
        [SerializeField] private WardroomMinigame _wardroomMinigame;
        [SerializeField] private GameObject _winGameCurtain;
        [SerializeField] private GameObject _loseGameCurtain;
        
        
        private ICameraProvider _cameraProvider;
        private IWindowFactory _windowFactory;
        private IWardroomMinigameService _wardroomMinigameService;
        private IEndGameService _endGameService;

        /// <summary>
        /// Method injection, because a MonoBehaviour is not created through a constructor Zenject
        /// can fill.
        /// </summary>
        [Inject]
        private void Construct(
            ICameraProvider cameraProvider,
            IWindowFactory windowFactory,
            IWardroomMinigameService wardroomMinigameService,
            IEndGameService endGameService)
        {
            _cameraProvider = cameraProvider;
            _windowFactory = windowFactory;
            _wardroomMinigameService = wardroomMinigameService;
            _endGameService = endGameService;
        }


        /// <summary>
        /// WindowFactory parents new windows under _uiRoot, so windows created before this call do
        /// not get this root.
        /// </summary>
        public void Initialize()
        {
            _windowFactory.SetUIRoot(_uiRoot);
            _cameraProvider.SetMainCamera(_mainCamera);
            _cameraProvider.SetWardroomCamera(_wardroomMinigameCamera);
            _cameraProvider.SetNavigationCamera(_navigationMinigameCamera);
            _wardroomMinigameService.Initialize(_wardroomMinigame);
            _endGameService.Initialize(_winGameCurtain, _loseGameCurtain);
        }
    }
}
