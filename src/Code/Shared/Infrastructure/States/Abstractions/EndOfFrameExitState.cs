using System.Collections;
using RSG;
using UnityEngine;
using Zenject;

namespace Code.Shared.Infrastructure.States.Abstractions
{
    /// <summary>
    /// A state that runs OnUpdate every tick until an exit is asked for, then finishes its exit at
    /// the end of that frame, so the frame's work is done before ExitOnEndOfFrame tears it down.
    /// </summary>
    public abstract class EndOfFrameExitState : IState, IUpdateable
    {
        private ICoroutineRunner _coroutineRunner;
        private Promise _exitPromise;

        /// <summary>
        /// Injected by method, so subclass constructors do not have to pass the runner on.
        /// </summary>
        [Inject]
        private void Construct(ICoroutineRunner coroutineRunner)
        {
            _coroutineRunner = coroutineRunner;
        }

        public abstract void Enter();

        public void Update()
        {
            if (_exitPromise == null)
                OnUpdate();
        }

        /// <summary>
        /// Asking again before the exit has finished returns the same pending exit.
        /// </summary>
        public IPromise BeginExit()
        {
            if (_exitPromise != null)
                return _exitPromise;

            _exitPromise = new Promise();
            _coroutineRunner.StartCoroutine(ExitAtEndOfFrame());
            return _exitPromise;
        }

        protected virtual void OnUpdate()
        {
        }

        protected abstract void ExitOnEndOfFrame();

        private IEnumerator ExitAtEndOfFrame()
        {
            yield return new WaitForEndOfFrame();

            ExitOnEndOfFrame();

            // Cleared before resolving: resolving enters the next state, which may be this one.
            var exitPromise = _exitPromise;
            _exitPromise = null;
            exitPromise.Resolve();
        }
    }
}
