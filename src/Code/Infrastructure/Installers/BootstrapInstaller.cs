/*
 * Registers the game's services, factories, camera provider, state machine and game states in the
 * Zenject container as singletons, then starts the game when Zenject initializes it. The installer
 * binds its own interfaces to itself. That is how Zenject calls its Initialize, and how
 * ICoroutineRunner resolves to this MonoBehaviour. Initialize hooks promise error logging,
 * resolves the state machine and enters BootstrapState, then gives the music provider the
 * AudioSource assigned in the inspector.
 */
using System.Collections;
using Code.Gameplay.Cameras.Services;
using Code.Gameplay.Input.Services;
using Code.Gameplay.Music.Services;
using Code.Gameplay.StaticData;
using Code.Gameplay.Windows.Factories;
using Code.Gameplay.Windows.Services;
using Code.Gameplay.Quests.Services;
using Code.Gameplay.WardroomTerminal.Services;
using Code.Gameplay.Minigame.Services;
using Code.Gameplay.Tutorial.Services;
using Code.Gameplay.EndGame.Services;
using Code.Gameplay.RandomEvents.Services;
using Code.Shared.Common.Collisions;
using Code.Shared.Common.Physics;
using Code.Shared.Common.Time;
using Code.Shared.Infrastructure;
using Code.Shared.Infrastructure.AssetManagement;
using Code.Shared.Infrastructure.Identifiers;
using Code.Shared.Infrastructure.Loading;
using Code.Shared.Infrastructure.States.Factory;
using Code.Shared.Infrastructure.States.StateMachine;
using Code.Shared.Infrastructure.Systems;
using Code.Shared.Infrastructure.View.Factory;
using UnityEngine;
using Zenject;

namespace Code.Infrastructure.Installers
{
    /// <summary>
    /// Besides installing bindings, this MonoBehaviour serves at runtime as the coroutine runner
    /// and as an IInitializable entry point.
    /// </summary>
    public class BootstrapInstaller : MonoInstaller, ICoroutineRunner, IInitializable
    {
        /// <summary>
        /// Assigned in the inspector; handed to IMusicProvider at the end of Initialize.
        /// </summary>
        [SerializeField] private AudioSource _musicSource;
        
        /// <summary>
        /// These calls only declare bindings, and AsSingle objects are built later on first
        /// resolve, so the order here does not decide which dependency is created first.
        /// </summary>
        public override void InstallBindings()
        {
            BindInfrastructureServices();
            BindContexts();
            BindSharedServices();
            BindGameplayServices();
            BindGameplayFactories();
            
            BindUIServices();
            BindUIFactories();
            
            BindCameraServices();
            
            BindStateMachine();
            BindStateFactory();
            BindGameStates();
        }

        /// <summary>
        /// Bound to its interfaces as well as itself, so Initialize can resolve it as
        /// IGameStateMachine.
        /// </summary>
        private void BindStateMachine() =>
            Container
                .BindInterfacesAndSelfTo<GameStateMachine>()
                .AsSingle();

        private void BindStateFactory() =>
            Container
                .BindInterfacesAndSelfTo<StateFactory>()
                .AsSingle();

        /// <summary>
        /// Each state is one shared instance, so re-entering a state reuses the same object and any
        /// fields it keeps, such as GameplayState's feature.
        /// </summary>
        private void BindGameStates()
        {
            Container.BindInterfacesAndSelfTo<Infrastructure.States.BootstrapState>().AsSingle();
            Container.BindInterfacesAndSelfTo<Infrastructure.States.LoadGameplayState>().AsSingle();
            Container.BindInterfacesAndSelfTo<Infrastructure.States.GameplayState>().AsSingle();
        }

        private void BindUIServices()
        {
            Container
                .Bind<IWindowService>()
                .To<WindowService>()
                .AsSingle();
        }
        
        private void BindUIFactories()
        {
            Container
                .Bind<IWindowFactory>()
                .To<WindowFactory>()
                .AsSingle();
        }
        
        private void BindGameplayFactories()
        {
        }

        private void BindCameraServices() =>
            Container
                .Bind<ICameraProvider>()
                .To<CameraProvider>()
                .AsSingle();

        /// <summary>
        /// Binds every interface of the installer type to this existing instance. Zenject can then
        /// call IInitializable.Initialize on it, and services asking for ICoroutineRunner get this
        /// component.
        /// </summary>
        private void BindInfrastructureServices() =>
            Container
                .BindInterfacesTo<BootstrapInstaller>()
                .FromInstance(this)
                .AsSingle();

        /// <summary>
        /// Wraps the Entitas static shared contexts, so injected code and code that reads
        /// Contexts.sharedInstance work on the same entities.
        /// </summary>
        private void BindContexts()
        {
            Container
                .Bind<Contexts>()
                .FromInstance(Contexts.sharedInstance)
                .AsSingle();
            
            Container
                .Bind<GameContext>()
                .FromInstance(Contexts.sharedInstance.game)
                .AsSingle();
        }

        private void BindSharedServices()
        {
            Container
                .Bind<IAssetProvider>()
                .To<ResourcesAssetProvider>()
                .AsSingle();
            
            Container
                .Bind<ICollisionRegistry>()
                .To<CollisionRegistry>()
                .AsSingle();

            Container
                .Bind<IPhysicsService>()
                .To<PhysicsService>()
                .AsSingle();

            Container
                .Bind<ITimeService>()
                .To<UnityTimeService>()
                .AsSingle();
                
            Container
                .Bind<ISceneLoader>()
                .To<SceneLoader>()
                .AsSingle();
                
            Container
                .Bind<IIdentifierService>()
                .To<IdentifierService>()
                .AsSingle();
            
            Container
                .Bind<ISystemFactory>()
                .To<SystemFactory>()
                .AsSingle();
                
            Container
                .Bind<IEntityViewFactory>()
                .To<EntityViewFactory>()
                .AsSingle();
        }

        private void BindGameplayServices()
        {
            Container
                .Bind<IMusicProvider>()
                .To<MusicProvider>()
                .AsSingle();
            
            Container
                .Bind<IStaticDataService>()
                .To<StaticDataService>()
                .AsSingle();
            
            // Input is read through the standalone implementation.
            Container
                .Bind<IInputService>()
                .To<StandaloneInputService>()
                .AsSingle();
            
            Container
                .Bind<IQuestService>()
                .To<QuestService>()
                .AsSingle();
            
            Container
                .Bind<IWardroomQuestService>()
                .To<WardroomQuestService>()
                .AsSingle();
            
            Container
                .Bind<IWardroomMinigameService>()
                .To<WardroomMinigameService>()
                .AsSingle();
            
            Container
                .Bind<IMinigameProvider>()
                .To<MinigameProvider>()
                .AsSingle();
            
            Container
                .Bind<ITutorialService>()
                .To<TutorialService>()
                .AsSingle();
            
            Container
                .Bind<IEndGameService>()
                .To<EndGameService>()
                .AsSingle();
            
            Container
                .Bind<IRandomEventService>()
                .To<RandomEventService>()
                .AsSingle();
        }

        /// <summary>
        /// Called by Zenject after the container is built, because the installer is bound as
        /// IInitializable.
        /// </summary>
        public void Initialize()
        {
            // Subscribed before the first state is entered, so promise failures during bootstrap
            // are already logged.
            RSG.Promise.UnhandledException += LogPromiseException;
            Container.Resolve<IGameStateMachine>().Enter<Infrastructure.States.BootstrapState>();
            
            // This runs only after BootstrapState has been entered, so code in that entry does not
            // yet have the audio source.
            Container.Resolve<IMusicProvider>().SetAudioSource(_musicSource);
        }
        
        /// <summary>
        /// Receives exceptions from RSG promises that no rejection handler caught, and writes them
        /// to the Unity console.
        /// </summary>
        private void LogPromiseException(object sender, RSG.ExceptionEventArgs e) =>
            Debug.LogError(e.Exception);

        /// <summary>
        /// Explicit interface implementation that forwards to MonoBehaviour.StartCoroutine, letting
        /// plain C# services run coroutines on this object.
        /// </summary>
        Coroutine ICoroutineRunner.StartCoroutine(IEnumerator load) =>
            StartCoroutine(load);
    }
}
