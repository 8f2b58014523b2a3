using System.Collections.Generic;
using System.Linq;
using Code.Gameplay.Windows.Factories;
using Code.Shared.Common.Entity;
using Code.Shared.Common.Extensions;
using UnityEngine;

namespace Code.Gameplay.Windows.Services
{
    /// <summary>
    /// Keeps the open windows in opening order, so CloseLastWindow closes the most recently opened
    /// one.
    /// </summary>
    public class WindowService : IWindowService
    {
        private readonly IWindowFactory _windowFactory;
        
        private readonly List<BaseWindow> _openedWindows = new();

        public WindowService(IWindowFactory windowFactory) => 
            _windowFactory = windowFactory;

        /// <summary>
        /// The same WindowId can be opened more than once. Close then removes the most recently opened match.
        /// </summary>
        public void Open(WindowId windowId) => 
            _openedWindows.Add(_windowFactory.CreateWindow(windowId));

        public void Close(WindowId windowId)
        {
            // Creates a request entity so systems can react to any window closing. It is created
            // even if no window with this id is open.
            CreateEntity
                .GameEmpty()
                .With(x => x.isRequest = true)
                .With(x => x.isCloseWindowRequest = true);
            
            // If no window has this id, FindLast returns null and window.gameObject throws.
            BaseWindow window = _openedWindows.FindLast(w => w.WindowId == windowId);
            _openedWindows.Remove(window);
            Object.Destroy(window.gameObject);
        }

        public void CloseLastWindow()
        {
            // Does nothing when no windows are open.
            if (_openedWindows.Count == 0)
                return;
            
            WindowId windowId = _openedWindows.Last().WindowId;
            Close(windowId);
        }
        
    }
}
