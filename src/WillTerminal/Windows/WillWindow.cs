/*
 * UI Toolkit window showing which quests are complete. On Start, BaseWindow calls
 * SubscribeUpdates. That looks up the close button and the two check images by name, listens for
 * quest completion, and refreshes the checks at once. The close button asks the window service to
 * close this window's id. On destroy, the click callback and the quest event are unsubscribed.
 */
using Code.Gameplay.Input.Services;
using Code.Gameplay.Quests.Services;
using Code.Gameplay.Windows;
using Code.Gameplay.Windows.Services;
using UnityEngine;
using UnityEngine.UIElements;
using Zenject;

namespace Code.Gameplay.WillTerminal.Windows
{
    public class WillWindow : BaseWindow
    {
        [SerializeField] private UIDocument _document;
        
        private Button _closeButton;
        private Image _wardroomCheck;
        private Image _navigationCheck;
        
        private IWindowService _windowService;
        private IQuestService _questService;

        [Inject]
        private void Construct(IWindowService windowService, IQuestService questService)
        {
            // WindowService.Close finds open windows by this id, so it must equal the id
            // WillTerminalInteractionSystem opens.
            WindowId = WindowId.WillWindow;
            _windowService = windowService;
            _questService = questService;
        }
        protected override void SubscribeUpdates()
        {
            _closeButton = _document.rootVisualElement.Q<Button>("CloseButton");
            _closeButton.RegisterCallback<ClickEvent>(CloseWindow, TrickleDown.NoTrickleDown);
            
            _wardroomCheck = _document.rootVisualElement.Q<Image>("WardroomCheck");
            _navigationCheck = _document.rootVisualElement.Q<Image>("NavigationCheck");

            _questService.OnQuestCompleted += QuestCompleted;
            
            // Called once right away, so quests completed before the window opened already show
            // their checks.
            QuestCompleted();
        }

        /// <summary>
        /// Depends on SubscribeUpdates having run, since _closeButton is assigned there.
        /// </summary>
        protected override void UnsubscribeUpdates()
        {
            _closeButton.UnregisterCallback<ClickEvent>(CloseWindow);
            _questService.OnQuestCompleted -= QuestCompleted;
        }

        /// <summary>
        /// Only ever turns checks on, so a shown check stays visible for the rest of the window's
        /// life.
        /// </summary>
        private void QuestCompleted()
        {
            if (_questService.IsCompleted(Quest.Wardroom))
                _wardroomCheck.visible = true;

            if (_questService.IsCompleted(Quest.Navigation))
                _navigationCheck.visible = true;
        }

        /// <summary>
        /// Close removes and destroys the most recently opened window with this id.
        /// </summary>
        private void CloseWindow(ClickEvent evt) =>
            _windowService.Close(WindowId);
    }
}
