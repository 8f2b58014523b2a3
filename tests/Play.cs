using System;
using System.IO;
using System.Linq;
using Code.Gameplay.Windows;
using Code.Shared.Infrastructure.View;
using Host;
using UnityEngine;
using UnityEngine.UIElements;
using Xunit;
using Zenject;

// The engine stand-in and the shared Entitas contexts are static: one game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// Plays the host example's level through its own command loop, as a person at the keyboard would.
    /// </summary>
    public static class Play
    {
        private const float HeroStep = 3f * 0.02f;

        public static void Start()
        {
            Level.Load();
            Run("wait 5");
        }

        /// <summary>
        /// Host commands, separated by ';'.
        /// </summary>
        public static string Run(string commands)
        {
            var output = new StringWriter();
            Program.Run(new StringReader(commands.Replace(';', '\n')), output);
            return output.ToString();
        }

        /// <summary>
        /// Walks the hero (across, then up or down) to just below the object, within its selection radius.
        /// </summary>
        public static void WalkTo(string name)
        {
            Vector2 target = (Vector2)Find(name).transform.position + new Vector2(0f, -1.2f);
            Vector2 from = Find("Hero").transform.position;
            Walk(target.x - from.x, "D", "A");
            Walk(target.y - from.y, "W", "S");
        }

        private static void Walk(float distance, string positive, string negative)
        {
            int frames = (int)MathF.Round(MathF.Abs(distance) / HeroStep);
            if (frames > 0)
                Run($"{(distance > 0 ? positive : negative)} {frames}");
        }

        public static GameObject Find(string name) =>
            Engine.AllRoots().SelectMany(o => o.GetComponentsInChildren<Transform>(true)).FirstOrDefault(t => t.gameObject.name == name)?.gameObject;

        public static GameEntity Entity(string name) => Find(name).GetComponent<EntityView>().Entity;

        public static T Resolve<T>() => ProjectContext.Instance.Container.Resolve<T>();

        public static BaseWindow[] Windows() => Find("UI").GetComponentsInChildren<BaseWindow>();

        public static VisualElement Hud() => Find("HUD").GetComponent<UIDocument>().rootVisualElement;

        public static bool Shown(VisualElement element) => element.visible && element.style.display != DisplayStyle.None;

        public static string Display() => Find("ProgressText").GetComponent<TMPro.TextMeshPro>().text;

        public static object Animator(string name, string parameter) => Find(name).GetComponent<UnityEngine.Animator>().values[parameter];

        public static bool CameraOn(string name) => Find(name).GetComponent<Camera>().enabled;
    }
}
