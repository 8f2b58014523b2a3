// Stand-in for Unity's Animator, AudioSource, Camera, 2D colliders, Physics2D and NavMeshAgent: not the engine.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class Animator : Behaviour
    {
        private static readonly Dictionary<int, string> Names = new();
        private Dictionary<string, object> _values;

        /// <summary>
        /// Stand-in only: the parameters set so far, by name, for the host's screen.
        /// </summary>
        public IReadOnlyDictionary<string, object> values => _values ??= new Dictionary<string, object>();

        public static int StringToHash(string name)
        {
            int id = name.Aggregate(17, (hash, c) => unchecked(hash * 31 + c));
            Names[id] = name;
            return id;
        }

        public void SetBool(int id, bool value) => Set(id, value);
        public void SetFloat(int id, float value) => Set(id, value);

        private void Set(int id, object value)
        {
            _values ??= new Dictionary<string, object>();
            _values[Names[id]] = value;
        }
    }

    public sealed class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public sealed class Camera : Behaviour
    {
    }

    public class Collider2D : Behaviour
    {
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Fills results with the enabled circle colliders, active in hierarchy, that overlap the circle.
        /// </summary>
        public static int OverlapCircleNonAlloc(Vector2 point, float radius, Collider2D[] results)
        {
            int count = 0;
            foreach (CircleCollider2D collider in Engine.AllRoots().SelectMany(o => o.GetComponentsInChildren<CircleCollider2D>()))
            {
                if (count == results.Length)
                    break;
                if (collider.enabled && Vector2.Distance(point, collider.transform.position) <= radius + collider.radius)
                    results[count++] = collider;
            }
            return count;
        }
    }
}

namespace UnityEngine.AI
{
    /// <summary>
    /// No navigation mesh: Move shifts the transform by the offset.
    /// </summary>
    public sealed class NavMeshAgent : Behaviour
    {
        public float speed { get; set; } = 3.5f;
        public bool updateRotation { get; set; } = true;
        public bool updateUpAxis { get; set; } = true;

        public void Move(Vector3 offset) => transform.position += offset;
    }
}
