/*
 * Runs the console host. Main loads the level built by Level and feeds standard input to Run,
 * which parses one command per line and advances the engine frame by frame. Screen turns the
 * active scene, entities, cameras, UI documents, wardroom display, curtains and music into text
 * for the look command. It clicks buttons by name through the same walk over displayed UI
 * elements. Both the read loop and the frame loop stop once the application has asked to quit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Code.Gameplay.Windows;
using Code.Shared.Infrastructure.View;
using TMPro;
using UnityEngine;
using UnityEngine.UIElements;

namespace Host
{
    /// <summary>
    /// Reads commands from standard input and runs frames of 0.02 s:
    ///   KEYS [N]   hold the keys (KeyCode names joined by '+') for N frames (default 1), then one frame released
    ///   wait N     N frames with no key
    ///   click NAME click the button NAME on screen
    ///   look       print the screen
    /// End of input, or Application.Quit, ends the program.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Invariant culture makes F2 and 0.## print with a dot whatever the machine's locale;
            // UTF-8 output lets the non-Latin labels and the check mark print.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            Level.Load();
            Run(Console.In, Console.Out);
        }

        public static void Run(TextReader input, TextWriter output)
        {
            string line;
            // Quit is checked before each read, so no line is read after a quit request.
            while (!Application.isQuitRequested && (line = input.ReadLine()) != null)
            {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                // The second word is the count if it parses as an int: "wait 5" gives 5, while
                // "wait" or "wait x" gives 1.
                int count = words.Length > 1 && int.TryParse(words[1], out int n) ? n : 1;
                switch (words[0])
                {
                    case "look":
                        output.Write(Screen.Look());
                        break;
                    case "wait":
                        Frames(count);
                        break;
                    case "click":
                        Screen.Click(words[1], output);
                        break;
                    default:
                        // Any other first word is a key chord. "W+LeftShift 3" holds W and
                        // LeftShift for 3 frames, then releases all keys for one frame, so the
                        // next command starts with no key held.
                        Engine.HoldKeys(words[0].Split('+').Select(Enum.Parse<KeyCode>));
                        Frames(count);
                        Engine.HoldKeys(Array.Empty<KeyCode>());
                        Frames(1);
                        break;
                }
            }
            // Reports a quit only when the loop ended because of it, not at end of input.
            if (Application.isQuitRequested)
                output.WriteLine("quit");
        }

        private static void Frames(int count)
        {
            // Stops early when a frame requests quit, so no further frames run.
            for (int i = 0; i < count && !Application.isQuitRequested; i++)
                Engine.Frame();
        }
    }

    /// <summary>
    /// What the game shows: the level's objects, the cameras, the HUD and windows, the wardroom display, the curtains
    /// and the music.
    /// </summary>
    public static class Screen
    {
        /// <summary>
        /// Names of the level objects as Level creates them; a name that is not found is skipped.
        /// </summary>
        private static readonly string[] Objects =
            { "Hero", "Bot 1", "Bot 2", "WillTerminal", "WardroomTerminal 1", "WardroomTerminal 2", "NavigationTerminal", "Reactor" };

        public static string Look()
        {
            var screen = new StringWriter();
            screen.WriteLine($"frame {Time.frameCount}, time {Time.time:F2} s, scene {UnityEngine.SceneManagement.SceneManager.GetActiveScene().name}");
            foreach (GameObject obj in Objects.Select(Find).Where(o => o != null))
            {
                // Animator parameters print as name=value with floats in 0.## form, for example
                // 0.5 as 0.5 and 1 as 1; an object without an Animator prints no parameters.
                string animator = string.Join(" ", obj.GetComponent<Animator>()?.values.Select(p => $"{p.Key}={Format(p.Value)}") ?? Enumerable.Empty<string>());
                Transform arrow = Array.Find(obj.GetComponentsInChildren<Transform>(), t => t.gameObject.name == "Arrow");
                // The arrow's height is shown only while the arrow object itself is active.
                string pointer = arrow != null && arrow.gameObject.activeSelf ? $" arrow y={arrow.localPosition.y:F2}" : "";
                screen.WriteLine($"  {obj.name} at {obj.transform.position}{(animator.Length > 0 ? " " + animator : "")}{pointer}");
                screen.WriteLine($"    entity: {obj.GetComponent<EntityView>()?.Entity}");
            }
            // Picks the first game entity with the Selected flag.
            GameEntity selected = Contexts.sharedInstance.game.GetEntities().FirstOrDefault(e => e.isSelected);
            screen.WriteLine($"selected: {(selected == null ? "nothing" : selected.ToString())}");
            screen.WriteLine($"camera: {string.Join(", ", All<Camera>().Where(c => c.enabled).Select(c => c.gameObject.name))}");
            foreach (UIDocument document in All<UIDocument>())
            {
                // A document with a BaseWindow is titled by its window id, and any other document
                // by its object name.
                string title = document.GetComponent<BaseWindow>() is { } window ? $"window {window.WindowId}" : document.gameObject.name;
                screen.WriteLine($"{title}: {string.Join(" | ", Shown(document.rootVisualElement))}");
            }
            GameObject display = Find("WardroomMinigame");
            if (display != null)
                screen.WriteLine($"wardroom display: {string.Join(" | ", display.GetComponentsInChildren<TextMeshPro>().Select(t => t.text))}, message at {Find("Message").transform.position}");
            string[] curtains = { "WinCurtain", "LoseCurtain" };
            // Only active curtains are listed; with none active, the line reads none.
            screen.WriteLine($"curtains: {string.Join(", ", curtains.Where(c => Find(c)?.activeSelf == true).DefaultIfEmpty("none"))}");
            screen.WriteLine($"music: {(All<AudioSource>().Any(a => a.isPlaying) ? "playing" : "stopped")}");
            return screen.ToString();
        }

        public static void Click(string name, TextWriter output)
        {
            // Only displayed buttons are searched, so a button inside a hidden subtree counts as
            // not on screen; the first match across all documents is clicked.
            Button button = All<UIDocument>()
                .SelectMany(d => Displayed(d.rootVisualElement))
                .OfType<Button>()
                .FirstOrDefault(b => b.name == name);
            if (button == null)
                output.WriteLine($"no button {name} on screen");
            else
                button.SendEvent(new ClickEvent());
        }

        /// <summary>
        /// Collects T from every root's hierarchy; unlike Find, it passes no include-inactive flag.
        /// </summary>
        private static IEnumerable<T> All<T>() => Engine.AllRoots().SelectMany(o => o.GetComponentsInChildren<T>());

        /// <summary>
        /// Searches inactive objects too, so the hidden curtains and their state can be found.
        /// </summary>
        private static GameObject Find(string name) =>
            Engine.AllRoots().SelectMany(o => o.GetComponentsInChildren<Transform>(true)).FirstOrDefault(t => t.gameObject.name == name)?.gameObject;

        /// <summary>
        /// Text elements show their text and images a check mark; every other element is left out.
        /// </summary>
        private static IEnumerable<string> Shown(VisualElement root) =>
            Displayed(root).Select(e => e is TextElement text ? Named(e, text.text) : e is Image ? Named(e, "✓") : null).Where(s => s != null);

        private static string Named(VisualElement element, string text) => string.IsNullOrEmpty(element.name) ? text : $"{element.name}: {text}";

        /// <summary>
        /// The elements on screen: a hidden or undisplayed element hides its subtree.
        /// </summary>
        private static IEnumerable<VisualElement> Displayed(VisualElement root) =>
            root.visible && root.style.display != DisplayStyle.None
                ? new[] { root }.Concat(root.Children().SelectMany(Displayed))
                : Enumerable.Empty<VisualElement>();

        /// <summary>
        /// Floats print with at most two decimals, for example 0.333 as 0.33.
        /// </summary>
        private static string Format(object value) => value is float f ? f.ToString("0.##") : value.ToString();
    }
}
