/*
 * Reacts to a wardroom terminal gaining or losing BotAssigned by updating the quest service's
 * record and setting the terminal's Online flag to match.
 */
using System.Collections.Generic;
using Code.Gameplay.WardroomTerminal.Services;
using Entitas;

namespace Code.Gameplay.WardroomTerminal.Systems
{
	public class WardroomTerminalBotAssignSystem : ReactiveSystem<GameEntity>
	{
		private readonly IWardroomQuestService _wardroomQuestService;

		public WardroomTerminalBotAssignSystem(
			GameContext context,
			IWardroomQuestService wardroomQuestService) : base(context)
		{
			_wardroomQuestService = wardroomQuestService;
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) =>
			context.CreateCollector(GameMatcher.BotAssigned.AddedOrRemoved());

		protected override bool Filter(GameEntity terminal) =>
			terminal.isWardroomTerminal;

		protected override void Execute(List<GameEntity> terminals)
		{
			foreach (var terminal in terminals)
			{
				if (terminal.isBotAssigned)
				{
					_wardroomQuestService.AssignBot(terminal.Id);
					// Changing Online feeds SetOnlineSystem's collector, which updates the view's
					// status text; releasing a bot likewise takes the terminal offline.
					terminal.isOnline = true;
				}
				else
				{
					_wardroomQuestService.ReleaseBot(terminal.Id);
					terminal.isOnline = false;
				}
			}
		}
	}
}
