/*
 * Holds the tutorial's current step and a completed flag for each step, shared by all tutorial
 * systems. Step systems mark progress with CompleteStep. SwitchTutorialStepSystem polls
 * IsCurrentStepCompleted and moves on with StartStep, which raises both events.
 */
using System;
using System.Collections.Generic;

namespace Code.Gameplay.Tutorial.Services
{
	public class TutorialService : ITutorialService
	{
		private TutorialSteps _currentStep;

		private Dictionary<TutorialSteps, bool> _tutorialSteps = new Dictionary<TutorialSteps, bool>
		{
			{ TutorialSteps.Step1, false },
			{ TutorialSteps.Step2, false },
			{ TutorialSteps.Step3, false },
			{ TutorialSteps.Step4, false },
			{ TutorialSteps.Step5, false },
			{ TutorialSteps.Step6, false },
		};
		
		public event Action<TutorialSteps> StepStarted;
		public event Action<TutorialSteps> StepCompleted;

		public void Initialize()
		{
			_currentStep = TutorialSteps.None;

			_tutorialSteps = new Dictionary<TutorialSteps, bool>
			{
				{ TutorialSteps.Step1, false },
				{ TutorialSteps.Step2, false },
				{ TutorialSteps.Step3, false },
				{ TutorialSteps.Step4, false },
				{ TutorialSteps.Step5, false },
				{ TutorialSteps.Step6, false },
			};
		}

		public bool IsCurrentStepCompleted()
		{
			// None counts as completed, so a fresh tutorial advances at once; the short-circuit
			// also keeps None from being looked up in the dictionary.
			return _currentStep == TutorialSteps.None || _tutorialSteps[_currentStep];
		}

		/// <summary>
		/// StepCompleted fires here for the outgoing step, not in CompleteStep, and neither event
		/// fires for None.
		/// </summary>
		public void StartStep(TutorialSteps nextStep)
		{
			if (_currentStep != TutorialSteps.None)
			{
				StepCompleted?.Invoke(_currentStep);
			}

			_currentStep = nextStep;
			
			if (nextStep != TutorialSteps.None)
			{
				StepStarted?.Invoke(nextStep);
			}
		}

		public TutorialSteps GetCurrentStep()
		{
			return _currentStep;
		}

		public void CompleteStep(TutorialSteps step)
		{
			_tutorialSteps[step] = true;
		}
	}
}
