/*
 * Starts loading a named scene and can call back once loading is done.
 */
using System;

namespace Code.Shared.Infrastructure.Loading
{
    public interface ISceneLoader
    {
        void LoadScene(string name, Action onLoaded = null);
    }
}
