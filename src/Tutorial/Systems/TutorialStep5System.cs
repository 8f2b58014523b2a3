/*
 * Completes step five while the tutorial is on Step5 and two or more wardroom terminals are online
 * at the same time.
 */
using Code.Gameplay.Tutorial.Services;
using Code.Shared.Common.Extensions;
using Entitas;

namespace Code.Gameplay.Tutorial.Systems
{
	public class TutorialStep5System : IExecuteSystem
	{
		private readonly ITutorialService _tutorialService;
		
		private readonly IGroup<GameEntity> _tutorials;
		private readonly IGroup<GameEntity> _terminals;

		public TutorialStep5System(GameContext context, ITutorialService tutorialService)
		{
			_tutorialService = tutorialService;
			
			_tutorials = context.GetGroup(GameMatcher.AllOf(GameMatcher.Tutorial, GameMatcher.Step5));
			_terminals = context.GetGroup(GameMatcher.AllOf(GameMatcher.WardroomTerminal, GameMatcher.Online));
		}

		public void Execute()
		{
			foreach (var tutorial in _tutorials)
			{
				// Counts the group's current members: one online terminal (1 < 2) keeps the step
				// open, and a second makes the check pass.
				if (_terminals.count >= 2)
				{
					_tutorialService.CompleteStep(TutorialSteps.Step5);
				}
			}
		}
	}
}
