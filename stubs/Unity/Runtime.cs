// Stand-in for Unity's coroutine yields, Time, Debug, Application, Resources, ScriptableObject, attributes and scenes: not the engine.
using System;
using System.Linq;

namespace UnityEngine
{
    public sealed class Coroutine
    {
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class WaitForEndOfFrame
    {
    }

    public class AsyncOperation
    {
        public bool isDone { get; private set; }

        internal void Finish() => isDone = true;
    }

    /// <summary>
    /// A fixed step of 0.02 s a frame.
    /// </summary>
    public static class Time
    {
        public static float deltaTime = 0.02f;
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Debug
    {
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>
        /// Stand-in only: set by Quit, read by the host, which ends the program.
        /// </summary>
        public static bool isQuitRequested { get; internal set; }

        public static void Quit() => isQuitRequested = true;
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => Engine.LoadResource(path) as T;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T { name = typeof(T).Name };
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public readonly struct Scene
    {
        private readonly Engine.SceneData _data;
        internal Scene(Engine.SceneData data) => _data = data;

        public string name => _data?.name;
        public GameObject[] GetRootGameObjects() => _data?.roots.Where(o => !o.destroyed).ToArray() ?? Array.Empty<GameObject>();
    }

    public static class SceneManager
    {
        /// <summary>
        /// Loads in single mode at the start of the next frame.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.LoadScene(sceneName);

        public static Scene GetActiveScene() => Engine.ActiveScene;
    }
}
