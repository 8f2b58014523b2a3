/*
 * Builds the whole game world in code for the console host. Load resets the engine, registers the
 * windows config as a resource, registers the two scene builders, and then creates the project
 * context with its BootstrapInstaller. When the "Main" scene loads, BuildMain creates the hero,
 * two bots, five interactable terminals, the HUD, three cameras, the wardroom display and two
 * curtains. It also creates a SceneContext whose installer is handed the LevelInitializer. Small
 * helpers assemble each object, and Set fills every serialized private field by writing it by name
 * through Engine.SetField.
 */
using System.Collections.Generic;
using Code.Gameplay.Bots.Behaviours;
using Code.Gameplay.Bots.Registrars;
using Code.Gameplay.Hero.Behaviours;
using Code.Gameplay.Hero.Registrars;
using Code.Gameplay.Interaction.Registrars;
using Code.Gameplay.InteractionPointer.Behaviours;
using Code.Gameplay.InteractionPointer.Registrars;
using Code.Gameplay.Minigame.Windows;
using Code.Gameplay.Movement.Registrars;
using Code.Gameplay.Navigation.Registrars;
using Code.Gameplay.NavigationTerminal.Registrars;
using Code.Gameplay.Pause.Prototyping;
using Code.Gameplay.Reactor.Behaviours;
using Code.Gameplay.Reactor.Registrars;
using Code.Gameplay.WardroomTerminal.Behaviours;
using Code.Gameplay.WardroomTerminal.Registrars;
using Code.Gameplay.WillTerminal.Registrars;
using Code.Gameplay.WillTerminal.Windows;
using Code.Gameplay.Windows;
using Code.Gameplay.Windows.Configs;
using Code.Infrastructure.Installers;
using Code.Shared.Infrastructure.View;
using PrimeTween;
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UIElements;
using Zenject;

namespace Host
{
    /// <summary>
    /// What Unity would load from the project's assets: the window prefabs, the WindowsConfig asset, the "Boot" and
    /// "Main" scenes and the project context with BootstrapInstaller.
    /// </summary>
    public static class Level
    {
        public static void Load()
        {
            Engine.Reset();
            // A fresh Contexts replaces the shared one, so no entity from an earlier Load is
            // carried into this one.
            Contexts.sharedInstance = new Contexts();

            WindowsConfig config = ScriptableObject.CreateInstance<WindowsConfig>();
            // Each entry pairs a WindowId with a prefab whose window behaviour is bound to a
            // UIDocument for the given uxml path; only these two ids get prefabs here.
            config.WindowConfigs = new List<WindowConfig>
            {
                new() { Id = WindowId.Minigame, Prefab = WindowPrefab<MinigameWindow>("MinigameWindow", "Minigame/Windows/MinigameWindow.uxml") },
                new() { Id = WindowId.WillWindow, Prefab = WindowPrefab<WillWindow>("WillWindow", "WillTerminal/Windows/WillWindow.uxml") },
            };
            // The key must match the resource path the game loads the config by.
            Engine.RegisterResource("StaticData/WindowsConfig", config);

            // Boot is an empty scene; Main is filled by BuildMain when it loads.
            Engine.RegisterScene("Boot", () => { });
            Engine.RegisterScene("Main", BuildMain);

            var projectContext = new GameObject("ProjectContext");
            // Components added while the object is inactive do not wake until it is activated, so
            // the installer's field is set before it runs.
            projectContext.SetActive(false);
            // The music source is an AudioSource on the same object; Screen.Look reports music as
            // playing when any AudioSource plays.
            Set(projectContext.AddComponent<BootstrapInstaller>(), "_musicSource", projectContext.AddComponent<AudioSource>());
            projectContext.AddComponent<ProjectContext>();
            projectContext.SetActive(true);
        }

        /// <summary>
        /// Builds an inactive window prefab: a UIDocument loading the view uxml, plus a TWindow
        /// whose _document field points at that document.
        /// </summary>
        private static GameObject WindowPrefab<TWindow>(string name, string view) where TWindow : BaseWindow
        {
            var prefab = new GameObject(name);
            prefab.SetActive(false);
            // Kept across scene loads, so the prefab still exists once Main replaces Boot.
            Object.DontDestroyOnLoad(prefab);
            UIDocument document = prefab.AddComponent<UIDocument>();
            document.visualTreeAsset = new VisualTreeAsset(view);
            Set(prefab.AddComponent<TWindow>(), "_document", document);
            return prefab;
        }

        private static void BuildMain()
        {
            // Layout in world units: hero at the origin, bots at (-3,-5) and (3,-5), Will terminal
            // to the right, wardroom terminals at (10,5) and (10,-5), navigation terminal to the
            // left and the reactor above at (0,6).
            Hero(new Vector3(0f, 0f));
            Bot("Bot 1", new Vector3(-3f, -5f));
            Bot("Bot 2", new Vector3(3f, -5f));
            Terminal<WillTerminalRegistrar>("WillTerminal", new Vector3(5f, 0f));
            Terminal<WardroomTerminalRegistrar>("WardroomTerminal 1", new Vector3(10f, 5f));
            Terminal<WardroomTerminalRegistrar>("WardroomTerminal 2", new Vector3(10f, -5f));
            Terminal<NavigationTerminalRegistrar>("NavigationTerminal", new Vector3(-6f, 0f));
            GameObject reactor = Terminal<ReactorRegistrar>("Reactor", new Vector3(0f, 6f));
            // The reactor is a terminal that also gets a ReactorAnimator, handed to its own
            // registrar.
            Set(reactor.AddComponent<ReactorAnimatorRegistrar>(), "_animator", WithAnimator<ReactorAnimator>(reactor));

            var hud = new GameObject("HUD");
            UIDocument document = hud.AddComponent<UIDocument>();
            // The HUD has no BaseWindow, so Screen.Look lists it by its object name, HUD, not as a
            // window.
            document.visualTreeAsset = new VisualTreeAsset("Pause/Prototyping/Hud.uxml");
            Set(hud.AddComponent<HudHandler>(), "_document", document);

            var level = new GameObject("LevelInitializer");
            LevelInitializer initializer = level.AddComponent<LevelInitializer>();
            // Only the main camera starts enabled, the same state CameraProvider sets for
            // Quest.None; both minigame cameras start off.
            Set(initializer, "_mainCamera", NewCamera("MainCamera", true));
            Set(initializer, "_wardroomMinigameCamera", NewCamera("WardroomCamera", false));
            Set(initializer, "_navigationMinigameCamera", NewCamera("NavigationCamera", false));
            // An empty UI object serves as the root transform handed to the initializer.
            Set(initializer, "_uiRoot", new GameObject("UI").transform);
            Set(initializer, "_wardroomMinigame", WardroomDisplay());
            Set(initializer, "_winGameCurtain", Curtain("WinCurtain"));
            Set(initializer, "_loseGameCurtain", Curtain("LoseCurtain"));

            var context = new GameObject("SceneContext");
            SceneInitializationInstaller installer = context.AddComponent<SceneInitializationInstaller>();
            // The LevelInitializer is the installer's only initializer, and that installer is the
            // SceneContext's only installer.
            installer.Initializers = new List<MonoBehaviour> { initializer };
            context.AddComponent<SceneContext>().Installers = new List<MonoInstaller> { installer };
        }

        /// <summary>
        /// Every level object is an entity view (EntityView plus SelfInitializedEntityView), placed
        /// at its world position before any registrar is added.
        /// </summary>
        private static GameObject View(string name, Vector3 position)
        {
            var view = new GameObject(name);
            view.transform.position = position;
            view.AddComponent<EntityView>();
            view.AddComponent<SelfInitializedEntityView>();
            return view;
        }

        private static void Hero(Vector3 position)
        {
            GameObject hero = View("Hero", position);
            // The hero walks at 3 units per second of speed; bots get 4.
            Set(hero.AddComponent<HeroRegistrar>(), "_speed", 3f);
            Set(hero.AddComponent<HeroAnimatorRegistrar>(), "_animator", WithAnimator<HeroAnimator>(hero));
            Walker(hero);
        }

        private static void Bot(string name, Vector3 position)
        {
            GameObject bot = View(name, position);
            Set(bot.AddComponent<BotRegistrar>(), "_speed", 4f);
            Set(bot.AddComponent<BotAnimatorRegistrar>(), "_animator", WithAnimator<BotAnimator>(bot));
            Walker(bot);
        }

        /// <summary>
        /// Shared by hero and bots: a transform registrar plus a NavMeshAgent wired into
        /// NavMeshAgentRegistrar.
        /// </summary>
        private static void Walker(GameObject view)
        {
            view.AddComponent<TransformRegistrar>();
            Set(view.AddComponent<NavMeshAgentRegistrar>(), "_navMeshAgent", view.AddComponent<NavMeshAgent>());
        }

        /// <summary>
        /// Adds the animator behaviour T and a Unity Animator on the same object, links them
        /// through T's _animator field and returns T for the caller's registrar.
        /// </summary>
        private static T WithAnimator<T>(GameObject view) where T : MonoBehaviour
        {
            T animator = view.AddComponent<T>();
            Set(animator, "_animator", view.AddComponent<Animator>());
            return animator;
        }

        /// <summary>
        /// An interactable: its registrar, an interact point below it, a bouncing pointer arrow above it and a collider.
        /// </summary>
        private static GameObject Terminal<TRegistrar>(string name, Vector3 position) where TRegistrar : Component
        {
            GameObject terminal = View(name, position);
            terminal.AddComponent<TRegistrar>();
            // A default CircleCollider2D, with no radius set.
            terminal.AddComponent<CircleCollider2D>();

            // The interact point sits one unit below the terminal and the arrow one unit above,
            // both as children so they move with it.
            var point = new GameObject("InteractPoint");
            point.transform.SetParent(terminal.transform);
            point.transform.localPosition = new Vector3(0f, -1f);
            Set(terminal.AddComponent<InteractPositionRegistrar>(), "_interactPoint", point.transform);

            var arrow = new GameObject("Arrow");
            arrow.transform.SetParent(terminal.transform);
            arrow.transform.localPosition = new Vector3(0f, 1f);
            InteractionPointerAnimator pointer = terminal.AddComponent<InteractionPointerAnimator>();
            Set(pointer, "_arrow", arrow);
            // cycles = -1 repeats the tween without end, and Yoyo runs every other cycle
            // backwards, so at 0.5 s per cycle one swing out and back takes 1 s; the end value is
            // 1.5.
            Set(pointer, "_tweenSettings", new TweenSettings<float>
            {
                endValue = 1.5f,
                settings = new TweenSettings { duration = 0.5f, ease = Ease.InOutSine, cycles = -1, cycleMode = CycleMode.Yoyo },
            });
            // The registrar gets the same InteractionPointerAnimator that the arrow and tween were
            // set on.
            Set(terminal.AddComponent<InteractionPointerAnimatorRegistrar>(), "_animator", pointer);
            return terminal;
        }

        private static Camera NewCamera(string name, bool enabled)
        {
            Camera camera = new GameObject(name).AddComponent<Camera>();
            camera.enabled = enabled;
            return camera;
        }

        private static GameObject Curtain(string name)
        {
            var curtain = new GameObject(name);
            // Curtains start hidden; Screen.Look lists a curtain only while it is active.
            curtain.SetActive(false);
            return curtain;
        }

        private static WardroomMinigame WardroomDisplay()
        {
            var display = new GameObject("WardroomMinigame");
            WardroomMinigame minigame = display.AddComponent<WardroomMinigame>();
            // Both terminal labels start with the same text and the progress label at 0%; all
            // three labels sit at the origin.
            Set(minigame, "_terminalStartText", Text(display, "TerminalStartText", "ОТКЛЮЧЕН"));
            Set(minigame, "_terminalEndText", Text(display, "TerminalEndText", "ОТКЛЮЧЕН"));
            Set(minigame, "_progressText", Text(display, "ProgressText", "ПЕРЕДАЧА ДАННЫХ... 0%"));
            // Start and end points are 10 units apart on the x axis, and the message itself starts
            // on the start point at (20, 0).
            Set(minigame, "_messageStartPoint", Child(display, "MessageStart", new Vector3(20f, 0f)));
            Set(minigame, "_messageEndPoint", Child(display, "MessageEnd", new Vector3(30f, 0f)));
            Set(minigame, "_message", Child(display, "Message", new Vector3(20f, 0f)));
            return minigame;
        }

        private static TextMeshPro Text(GameObject parent, string name, string text)
        {
            TextMeshPro label = Child(parent, name, Vector3.zero).AddComponent<TextMeshPro>();
            label.text = text;
            return label;
        }

        private static GameObject Child(GameObject parent, string name, Vector3 position)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            // This sets the world position, not the local one; the display sits at the origin, so
            // for its children the two agree.
            child.transform.position = position;
            return child;
        }

        /// <summary>
        /// Fields are written by name, so each string must match the target's field name exactly.
        /// </summary>
        private static void Set(object target, string field, object value) => Engine.SetField(target, field, value);
    }
}
