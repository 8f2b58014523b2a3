/*
 * Completes step two while the tutorial is on Step2 and any wardroom terminal carries
 * Step2Interaction, which WardroomTerminalInteractionSystem sets on interaction.
 */
using Code.Gameplay.Tutorial.Services;
using Code.Shared.Common.Extensions;
using Entitas;

namespace Code.Gameplay.Tutorial.Systems
{
	public class TutorialStep2System : IExecuteSystem
	{
		private readonly ITutorialService _tutorialService;
		
		private readonly IGroup<GameEntity> _tutorials;
		private readonly IGroup<GameEntity> _taskTerminals;
		
		public TutorialStep2System(GameContext context, ITutorialService tutorialService)
		{
			_tutorialService = tutorialService;
			
			_tutorials = context.GetGroup(GameMatcher.AllOf(GameMatcher.Tutorial, GameMatcher.Step2));
			_taskTerminals = context.GetGroup(GameMatcher.AllOf(GameMatcher.WardroomTerminal, GameMatcher.Step2Interaction));
		}

		public void Execute()
		{
			foreach (var tutorial in _tutorials)
			{
				foreach (var entity in _taskTerminals)
				{
					tutorial.isStep2Interaction = true;
				}

				// The flag stays on the tutorial entity, so CompleteStep repeats on each pass
				// until the switch system advances; each repeat only sets the same flag to true
				// again.
				if (tutorial.isStep2Interaction)
				{
					_tutorialService.CompleteStep(TutorialSteps.Step2);
				}
			}
		}
	}
}
