/*
 * While any minigame close request exists, takes every online wardroom terminal without a bot
 * offline; terminals with bots stay online.
 */
using System.Collections.Generic;
using Entitas;

namespace Code.Gameplay.WardroomTerminal.Systems
{
	public class WardroomCloseRequestSystem : IExecuteSystem
	{
		private readonly IGroup<GameEntity> _terminals;
		private readonly IGroup<GameEntity> _requests;

		private readonly List<GameEntity> _buffer = new(4);

		public WardroomCloseRequestSystem(GameContext context)
		{
			_terminals = context.GetGroup(GameMatcher.AllOf(GameMatcher.WardroomTerminal, GameMatcher.Online));
			_requests = context.GetGroup(GameMatcher.AllOf(GameMatcher.MinigameCloseRequest));
		}

		public void Execute()
		{
			foreach (var request in _requests)
			{
				// Copies the group into the buffer because clearing isOnline removes entities from
				// this group during the loop.
				foreach (var entity in _terminals.GetEntities(_buffer))
				{
					if (!entity.isBotAssigned)
					{
						entity.isOnline = false;
					}
				}
			}
		}
	}
}
