/*
 * Contract for creating a window by id, with a settable UI root transform.
 */
using UnityEngine;

namespace Code.Gameplay.Windows.Factories
{
    public interface IWindowFactory
    {
        void SetUIRoot(Transform uiRoot);

        BaseWindow CreateWindow(WindowId windowId);
    }
}
