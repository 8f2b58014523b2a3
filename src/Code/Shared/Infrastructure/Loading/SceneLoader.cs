/*
 * LoadScene returns at once, because it only hands Load to the injected coroutine runner. Load
 * then polls the async operation frame by frame and invokes the optional callback after the scene
 * is in.
 */
using System;
using System.Collections;
using UnityEngine.SceneManagement;

namespace Code.Shared.Infrastructure.Loading
{
    /// <summary>
    /// Loads a scene asynchronously and calls back once it has finished loading.
    /// </summary>
    public class SceneLoader : ISceneLoader
    {
        private readonly ICoroutineRunner _coroutineRunner;

        public SceneLoader(ICoroutineRunner coroutineRunner)
        {
            _coroutineRunner = coroutineRunner;
        }

        public void LoadScene(string name, Action onLoaded = null) =>
            _coroutineRunner.StartCoroutine(Load(name, onLoaded));

        private IEnumerator Load(string name, Action onLoaded)
        {
            var operation = SceneManager.LoadSceneAsync(name);

            // Yielding null resumes the coroutine on the next frame, so the wait costs one check
            // per frame.
            while (!operation.isDone)
                yield return null;

            onLoaded?.Invoke();
        }
    }
}
