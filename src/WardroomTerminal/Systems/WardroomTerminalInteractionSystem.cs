/*
 * Handles a player interacting with a wardroom terminal. It consumes the Interacted flag and puts
 * the terminal online. It then spawns a minigame entity tagged with the Wardroom quest and marks
 * the terminal for tutorial step two.
 */
using System.Collections.Generic;
using Code.Gameplay.Quests.Services;
using Code.Shared.Common.Entity;
using Code.Shared.Common.Extensions;
using Entitas;

namespace Code.Gameplay.WardroomTerminal.Systems
{
	public class WardroomTerminalInteractionSystem : IExecuteSystem
	{
		private readonly IGroup<GameEntity> _taskTerminals;

		private readonly List<GameEntity> _buffer = new(4);

		public WardroomTerminalInteractionSystem(GameContext context)
		{
			_taskTerminals = context.GetGroup(GameMatcher
				.AllOf(GameMatcher.WardroomTerminal, GameMatcher.Id, GameMatcher.Interacted));
		}

		public void Execute()
		{
			// Iterates a buffer copy because clearing isInteracted drops the entity from the
			// group.
			foreach (var entity in _taskTerminals.GetEntities(_buffer))
			{
				entity.isInteracted = false;
				entity.isOnline = true;
				
				CreateEntity.GameEmpty()
					.AddQuestId(Quest.Wardroom)
					.With(x => x.isMinigame = true);

				if (!entity.isStep2Interaction)
				{
					entity.isStep2Interaction = true;
				}
			}
		}
	}
}
