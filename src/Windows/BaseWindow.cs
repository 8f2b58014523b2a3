/*
 * Base class for windows that turns Unity's lifecycle messages into virtual hooks. Awake calls
 * OnAwake, Start calls Initialize and then SubscribeUpdates, and OnDestroy calls
 * UnsubscribeUpdates. Subclasses override the hooks, not the private Unity messages.
 */
using UnityEngine;

namespace Code.Gameplay.Windows
{
    public abstract class BaseWindow : MonoBehaviour
    {
        /// <summary>
        /// Set by each subclass; WindowService matches on it when closing.
        /// </summary>
        public WindowId WindowId { get; protected set; }

        private void Awake() =>
            OnAwake();

        private void Start()
        {
            Initialize();
            SubscribeUpdates();
        }

        private void OnDestroy() =>
            Cleanup();

        protected virtual void OnAwake()
        {
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void SubscribeUpdates()
        {
        }

        protected virtual void UnsubscribeUpdates()
        {
        }

        private void Cleanup() =>
            UnsubscribeUpdates();
    }
}
