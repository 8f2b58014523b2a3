using System.Collections;
using UnityEngine;

namespace Code.Shared.Infrastructure
{
    /// <summary>
    /// Lets plain services run coroutines on a MonoBehaviour that lives for the whole game.
    /// </summary>
    public interface ICoroutineRunner
    {
        Coroutine StartCoroutine(IEnumerator load);
    }
}
