/*
 * Completes step one while the tutorial is on Step1, once some WillTerminal entity carries
 * Step1Interaction and a window close request arrives after that. Both facts are kept as flags on
 * the tutorial entity, so they can happen in separate passes.
 */
using Code.Gameplay.Tutorial.Services;
using Code.Shared.Common.Extensions;
using Entitas;

namespace Code.Gameplay.Tutorial.Systems
{
	public class TutorialStep1System : IExecuteSystem
	{
		private readonly ITutorialService _tutorialService;
		
		private readonly IGroup<GameEntity> _tutorials;
		private readonly IGroup<GameEntity> _terminals;
		private readonly IGroup<GameEntity> _closeRequests;

		public TutorialStep1System(GameContext context, ITutorialService tutorialService)
		{
			_tutorialService = tutorialService;
			
			_tutorials = context.GetGroup(GameMatcher.AllOf(GameMatcher.Tutorial, GameMatcher.Step1));
			_terminals = context.GetGroup(GameMatcher.AllOf(GameMatcher.WillTerminal, GameMatcher.Step1Interaction));
			_closeRequests = context.GetGroup(GameMatcher.AllOf(GameMatcher.CloseWindowRequest));
		}

		public void Execute()
		{
			foreach (var tutorial in _tutorials)
			{
				foreach (var entity in _terminals)
				{
					tutorial.isStep1Interaction = true;
				}
				
				// Every close request is marked processed while step one runs, but a request seen
				// before the interaction does not count toward closing.
				foreach (var entity in _closeRequests)
				{
					entity.isProcessed = true;
					
					if (tutorial.isStep1Interaction)
					{
						tutorial.isStep1WindowClosed = true;
					}
				}

				if (tutorial.isStep1Interaction && tutorial.isStep1WindowClosed)
				{
					_tutorialService.CompleteStep(TutorialSteps.Step1);
				}
			}
		}
	}
}
