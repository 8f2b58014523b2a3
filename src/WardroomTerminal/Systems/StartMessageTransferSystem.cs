/*
 * Starts and cancels the message transfer from minigame input. Pressing interaction creates a
 * fresh transfer entity at 0. Releasing it resets every transfer to 0 and marks each one
 * destructed.
 */
using System.Collections.Generic;
using Code.Shared.Common.Entity;
using Entitas;

namespace Code.Gameplay.WardroomTerminal.Systems
{
	public class StartMessageTransferSystem : ReactiveSystem<GameEntity>
	{
		private readonly IGroup<GameEntity> _transfers;

		public StartMessageTransferSystem(GameContext context) : base(context)
		{
			_transfers = context.GetGroup(GameMatcher.MessageTransferProgress);
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) =>
			context.CreateCollector(GameMatcher.InteractionPressed.AddedOrRemoved());

		protected override bool Filter(GameEntity input) =>
			input.isMinigameInput;

		protected override void Execute(List<GameEntity> inputs)
		{
			foreach (var input in inputs)
			{
				if (input.isInteractionPressed)
				{
					// Each press adds another transfer, and a release clears all of them, not just
					// the newest.
					CreateEntity.GameEmpty().AddMessageTransferProgress(0f);
				}
				else
				{
					foreach (var transfer in _transfers)
					{
						transfer.ReplaceMessageTransferProgress(0f);
						transfer.isDestructed = true;
					}
				}
			}
		}
	}
}
