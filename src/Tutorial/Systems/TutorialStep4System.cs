/*
 * Completes step four while the tutorial is on Step4 and at least one wardroom terminal has a bot
 * assigned. The inner loop calls CompleteStep once per such terminal, and an empty group leaves
 * the step open.
 */
using Code.Gameplay.Tutorial.Services;
using Code.Shared.Common.Extensions;
using Entitas;

namespace Code.Gameplay.Tutorial.Systems
{
	public class TutorialStep4System : IExecuteSystem
	{
		private readonly ITutorialService _tutorialService;
		
		private readonly IGroup<GameEntity> _tutorials;
		private readonly IGroup<GameEntity> _terminals;

		public TutorialStep4System(GameContext context, ITutorialService tutorialService)
		{
			_tutorialService = tutorialService;
			
			_tutorials = context.GetGroup(GameMatcher.AllOf(GameMatcher.Tutorial, GameMatcher.Step4));
			_terminals = context.GetGroup(GameMatcher.AllOf(GameMatcher.WardroomTerminal, GameMatcher.BotAssigned));
		}

		public void Execute()
		{
			foreach (var tutorial in _tutorials)
			{
				foreach (var terminal in _terminals)
				{
					_tutorialService.CompleteStep(TutorialSteps.Step4);
				}
			}
		}
	}
}
