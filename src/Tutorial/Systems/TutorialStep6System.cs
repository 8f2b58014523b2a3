/*
 * Completes step six, the last, while the tutorial is on Step6 and the quest service reports the
 * Wardroom quest completed; SwitchTutorialStepSystem then ends the tutorial on its next pass.
 */
using Code.Gameplay.Quests.Services;
using Code.Gameplay.Tutorial.Services;
using Code.Shared.Common.Entity;
using Code.Shared.Common.Extensions;
using Entitas;

namespace Code.Gameplay.Tutorial.Systems
{
	public class TutorialStep6System : IExecuteSystem
	{
		private readonly ITutorialService _tutorialService;
		private readonly IQuestService _questService;
		
		private readonly IGroup<GameEntity> _tutorials;

		public TutorialStep6System(GameContext context, ITutorialService tutorialService, IQuestService questService)
		{
			_tutorialService = tutorialService;
			_questService = questService;
			
			_tutorials = context.GetGroup(GameMatcher.AllOf(GameMatcher.Tutorial, GameMatcher.Step6));
		}

		public void Execute()
		{
			foreach (var tutorial in _tutorials)
			{
				// Checked on every pass; nothing is recorded on the tutorial entity.
				if (_questService.IsCompleted(Quest.Wardroom))
				{
					_tutorialService.CompleteStep(TutorialSteps.Step6);
				}
			}
		}
	}
}
