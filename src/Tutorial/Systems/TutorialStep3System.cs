/*
 * Completes step three as soon as any CloseWindowRequest entity exists while the tutorial is on
 * Step3. CompleteStep runs once per request, which just sets the same flag.
 */
using Code.Gameplay.Tutorial.Services;
using Code.Shared.Common.Extensions;
using Entitas;

namespace Code.Gameplay.Tutorial.Systems
{
	public class TutorialStep3System : IExecuteSystem
	{
		private readonly ITutorialService _tutorialService;
		
		private readonly IGroup<GameEntity> _tutorials;
		private readonly IGroup<GameEntity> _closeRequests;
		
		public TutorialStep3System(GameContext context, ITutorialService tutorialService)
		{
			_tutorialService = tutorialService;
			
			// Unlike step one, requests are not marked processed here.
			_tutorials = context.GetGroup(GameMatcher.AllOf(GameMatcher.Tutorial, GameMatcher.Step3));
			_closeRequests = context.GetGroup(GameMatcher.AllOf(GameMatcher.CloseWindowRequest));
		}

		public void Execute()
		{
			foreach (var tutorial in _tutorials)
			{
				foreach (var entity in _closeRequests)
				{
					_tutorialService.CompleteStep(TutorialSteps.Step3);
				}
			}
		}
	}
}
