/*
 * Advances the message transfer while the Wardroom quest is still open. An online wardroom
 * terminal without a bot drives every transfer entity, provided all other registered terminals
 * have bots. Progress grows by Speed per unit of DeltaTime and is mirrored to the minigame view.
 * Each pass that ends at or above 100 creates a minigame win request entity.
 */
using Code.Gameplay.Quests.Services;
using Code.Gameplay.WardroomTerminal.Services;
using Code.Shared.Common.Entity;
using Code.Shared.Common.Extensions;
using Code.Shared.Common.Time;
using Entitas;

namespace Code.Gameplay.WardroomTerminal.Systems
{
	public class ProcessMessageTransferSystem : IExecuteSystem
	{
		private readonly ITimeService _timeService;
		private readonly IWardroomQuestService _wardroomQuestService;
		private readonly IWardroomMinigameService _wardroomMinigameService;
		private readonly IQuestService _questService;

		private readonly IGroup<GameEntity> _transfers;
		private readonly IGroup<GameEntity> _terminals;

		/// <summary>
		/// Progress units per unit of DeltaTime; with a DeltaTime of 0.02 one pass adds 0.6, so 0
		/// to 100 takes about 167 passes.
		/// </summary>
		private const float Speed = 30f;

		public ProcessMessageTransferSystem(
			GameContext context,
			ITimeService timeService,
			IWardroomQuestService wardroomQuestService,
			IWardroomMinigameService wardroomMinigameService,
			IQuestService questService)
		{
			_timeService = timeService;
			_wardroomQuestService = wardroomQuestService;
			_wardroomMinigameService = wardroomMinigameService;
			_questService = questService;

			_transfers = context.GetGroup(GameMatcher
				.AllOf(GameMatcher.MessageTransferProgress));

			_terminals = context.GetGroup(GameMatcher
				.AllOf(GameMatcher.WardroomTerminal, GameMatcher.Id, GameMatcher.Online));
		}

		public void Execute()
		{
			foreach (var terminal in _terminals)
			{
				if (!terminal.isBotAssigned)
				{
					foreach (var transfer in _transfers)
					{
						// If two registered terminals both lack a bot, each one fails CheckReady,
						// so neither advances the transfer.
						if (!_questService.IsCompleted(Quest.Wardroom) && _wardroomQuestService.CheckReady(terminal.Id))
						{
							transfer.ReplaceMessageTransferProgress(transfer.MessageTransferProgress + Speed * _timeService.DeltaTime);
							_wardroomMinigameService.SetTransferProgress(transfer.MessageTransferProgress);

							if (transfer.MessageTransferProgress >= 100f)
							{
								CreateEntity.GameEmpty().With(x => x.isMinigameWinRequest = true);
							}
						}
					}
				}
			}
		}
	}
}
