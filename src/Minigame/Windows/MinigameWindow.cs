/*
 * UI Toolkit window for the running minigame. On subscribe it hooks the close button and sets the
 * header to the current quest's room title. A click asks the window service to close this window.
 * On unsubscribe it unhooks the button and spawns a close-request entity, so whatever route runs
 * unsubscribe ends the minigame through the close-request system.
 */
using Code.Shared.Common.Entity;
using Code.Shared.Common.Extensions;
using Code.Gameplay.Minigame.Services;
using Code.Gameplay.Windows;
using Code.Gameplay.Windows.Services;
using UnityEngine;
using UnityEngine.UIElements;
using Zenject;

namespace Code.Gameplay.Minigame.Windows {
  public class MinigameWindow : BaseWindow {
    [SerializeField] private UIDocument _document;
    private Button _closeButton;
    Label _title;
    private IWindowService _windowService;
    private IMinigameProvider _minigameProvider;

    [Inject]
    public void Construct(IWindowService windowService, IMinigameProvider minigameProvider) {
      // Sets this window's id, so the window service and CloseWindow address the minigame window.
      WindowId = WindowId.Minigame;
      _windowService = windowService;
      _minigameProvider = minigameProvider;
    }

    protected override void SubscribeUpdates() {
      _closeButton = _document.rootVisualElement.Q<Button>("CloseButton");
      _closeButton.RegisterCallback<ClickEvent>(CloseWindow);

      _title = _document.rootVisualElement.Q<Label>("HeaderText");
      _title.text = _minigameProvider.GetCurrentQuestRoomName();
    }

    protected override void UnsubscribeUpdates() {
      _closeButton.UnregisterCallback<ClickEvent>(CloseWindow);

      CreateEntity.GameEmpty()
       .With(x => x.isMinigameCloseRequest = true);
    }

    private void CloseWindow(ClickEvent evt) {
      _windowService.Close(WindowId);
    }
  }
}
