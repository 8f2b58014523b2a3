/*
 * Advances the tutorial once its current step is done. On each pass it asks the shared service,
 * swaps the tutorial entity's step flag for the next one and calls StartStep. After Step6 the
 * entity is marked destructed and the service goes back to None. The step value lives in the
 * service, not on the entity, so with several tutorial entities the first one to advance changes
 * the step that the rest see.
 */
using System.Collections.Generic;
using Code.Gameplay.Tutorial.Services;
using Code.Shared.Common.Extensions;
using Entitas;

namespace Code.Gameplay.Tutorial.Systems
{
	public class SwitchTutorialStepSystem : IExecuteSystem
	{
		private readonly ITutorialService _tutorialService;
		
		private readonly IGroup<GameEntity> _tutorials;
		
		private readonly List<GameEntity> _buffer = new(1);

		public SwitchTutorialStepSystem(GameContext context, ITutorialService tutorialService)
		{
			_tutorialService = tutorialService;
			
			_tutorials = context.GetGroup(GameMatcher.AllOf(GameMatcher.Tutorial));
		}

		public void Execute()
		{
			// Iterates a copy held in the reused one-slot buffer.
			foreach (var tutorial in _tutorials.GetEntities(_buffer))
			{
				if (_tutorialService.IsCurrentStepCompleted())
				{
					switch (_tutorialService.GetCurrentStep())
					{
						case TutorialSteps.None:
							tutorial.isStep1 = true;
							_tutorialService.StartStep(TutorialSteps.Step1);
							break;
						case TutorialSteps.Step1:
							tutorial.isStep1 = false;
							tutorial.isStep2 = true;
							_tutorialService.StartStep(TutorialSteps.Step2);
							break;
						case TutorialSteps.Step2:
							tutorial.isStep2 = false;
							tutorial.isStep3 = true;
							_tutorialService.StartStep(TutorialSteps.Step3);
							break;
						case TutorialSteps.Step3:
							tutorial.isStep3 = false;
							tutorial.isStep4 = true;
							_tutorialService.StartStep(TutorialSteps.Step4);
							break;
						case TutorialSteps.Step4:
							tutorial.isStep4 = false;
							tutorial.isStep5 = true;
							_tutorialService.StartStep(TutorialSteps.Step5);
							break;
						case TutorialSteps.Step5:
							tutorial.isStep5 = false;
							tutorial.isStep6 = true;
							_tutorialService.StartStep(TutorialSteps.Step6);
							break;
						case TutorialSteps.Step6:
						// Step6, and any step not listed, ends the tutorial.
						default:
							tutorial.isDestructed = true;
							_tutorialService.StartStep(TutorialSteps.None);
							break;
					}
				}
			}
		}
	}
}
