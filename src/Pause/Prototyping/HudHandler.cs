/*
 * Drives the UI Toolkit HUD from game services: a quest-completed notice shown for a set time, a
 * reactor event panel with a countdown, and tutorial step labels shown or hidden on service
 * events. Construct must inject the services before Awake runs, because Awake looks up named
 * elements and subscribes to those services; OnDestroy removes the same handlers. Awake also
 * creates one Tutorial-flagged game entity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Code.Gameplay.Quests.Services;
using Code.Gameplay.RandomEvents.Services;
using Code.Gameplay.Tutorial;
using Code.Gameplay.Tutorial.Services;
using Code.Shared.Common.Entity;
using Code.Shared.Common.Extensions;
using UnityEngine;
using UnityEngine.UIElements;
using Zenject;

namespace Code.Gameplay.Pause.Prototyping
{
  public class HudHandler : MonoBehaviour
  {
    [SerializeField] private UIDocument _document;
    
    private readonly Dictionary<TutorialSteps, Label> _tutorialSteps = new(8); 
    private Button _exitButton;
    private Label _taskText;
    private Label _eventText;
    private Label _eventTimerText;
    private IQuestService _questService;
    private ITutorialService _tutorialService;
    private IRandomEventService _randomEventService;

    [Inject]
    public void Construct(IQuestService questService, ITutorialService tutorialService, IRandomEventService randomEventService)
    {
      _questService = questService;
      _tutorialService = tutorialService;
      _randomEventService = randomEventService;
    }

    private void Awake()
    {
      // Q returns null when no element has the given name, and the handlers that later use that
      // label would then throw.
      _taskText = _document.rootVisualElement.Q<Label>("TaskText");
      _questService.OnQuestCompleted += QuestCompleted;
      _eventText = _document.rootVisualElement.Q<Label>("EventLabel");
      _eventTimerText = _document.rootVisualElement.Q<Label>("EventTimerLabel");
      _randomEventService.ActivatedChanged += EventActiveChanged;
      _randomEventService.TimerChanged += TimerChanged;

      _exitButton = _document.rootVisualElement.Q<Button>("ExitButton");
      _exitButton.RegisterCallback<ClickEvent>(ExitButtonClick);
      
      int tutorialStepsCount = Enum.GetNames(typeof(TutorialSteps)).Length;

      // The keys are the integers 1 to N cast to TutorialSteps, where N is the enum's name count,
      // and each is paired with the label named StepN; a step value outside 1..N has no entry, so
      // ShowTutorialStep or HideTutorialStep throws KeyNotFoundException for it.
      for (int i = 1; i <= tutorialStepsCount; i++)
      {
        TutorialSteps step = (TutorialSteps)i;
        _tutorialSteps[step] = _document.rootVisualElement.Q<Label>($"Step{i}");
      }
        
      _tutorialService.StepStarted += ShowTutorialStep;
      _tutorialService.StepCompleted += HideTutorialStep;

      CreateEntity.GameEmpty()
        .With(x => x.isTutorial = true);
    }

    /// <summary>
    /// Called only when the whole-second value changes, because RandomEventService skips repeated
    /// values; the number is inserted into a fixed message.
    /// </summary>
    private void TimerChanged(int timer) =>
      _eventTimerText.text = $"До взрыва реактора осталось {timer} секунд";

    /// <summary>
    /// Shows or hides the event label and its countdown together.
    /// </summary>
    private void EventActiveChanged(bool isActive)
    {
      if (isActive == true)
      {
        _eventText.style.display = DisplayStyle.Flex;
        _eventTimerText.style.display = DisplayStyle.Flex;
      }
      else
      {
        _eventText.style.display = DisplayStyle.None;
        _eventTimerText.style.display = DisplayStyle.None;
      }
    }

    /// <summary>
    /// Removes every handler that Awake added.
    /// </summary>
    private void OnDestroy()
    {
       _exitButton.UnregisterCallback<ClickEvent>(ExitButtonClick);
      _questService.OnQuestCompleted -= QuestCompleted;
      _tutorialService.StepStarted -= ShowTutorialStep;
      _tutorialService.StepCompleted -= HideTutorialStep;
      _randomEventService.ActivatedChanged -= EventActiveChanged;
      _randomEventService.TimerChanged -= TimerChanged;
    }

    /// <summary>
    /// Shows the task text for 3 seconds; a second completion stops the running coroutine and
    /// starts the 3 seconds again.
    /// </summary>
    private void QuestCompleted()
    {
      _taskText.visible = true;
      StopAllCoroutines();
      StartCoroutine(HideQuestText());
    }

    /// <summary>
    /// Waits three seconds of scaled game time, then hides the notice.
    /// </summary>
    private IEnumerator HideQuestText()
    {
      yield return new WaitForSeconds(3f);
      _taskText.visible = false;
    }

    /// <summary>
    /// Display None takes the label out of the layout, not just out of view, unlike the visible
    /// flag used for the task text.
    /// </summary>
    private void ShowTutorialStep(TutorialSteps step) =>
      _tutorialSteps[step].style.display = DisplayStyle.Flex;
    
    private void HideTutorialStep(TutorialSteps step) =>
      _tutorialSteps[step].style.display = DisplayStyle.None;

    /// <summary>
    /// Application.Quit has no effect in the Unity Editor, only in a built player.
    /// </summary>
    private void ExitButtonClick(ClickEvent click)
    {
      Application.Quit();
    }
  }
}
