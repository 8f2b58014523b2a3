/*
 * Shared tutorial state: the current step, whether it is done, and events raised as steps start
 * and end.
 */
using System;

namespace Code.Gameplay.Tutorial.Services
{
	public interface ITutorialService
	{
		event Action<TutorialSteps> StepStarted;
		event Action<TutorialSteps> StepCompleted;
		
		void Initialize();

		bool IsCurrentStepCompleted();
		
		void StartStep(TutorialSteps nextStep);

		TutorialSteps GetCurrentStep();

		void CompleteStep(TutorialSteps step);
	}
}
