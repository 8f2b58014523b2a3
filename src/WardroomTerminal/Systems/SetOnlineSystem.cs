/*
 * Mirrors wardroom terminals' Online flag onto the minigame view's status texts, matched by
 * terminal id.
 */
using System.Collections.Generic;
using Code.Gameplay.WardroomTerminal.Services;
using Entitas;

namespace Code.Gameplay.WardroomTerminal.Systems
{
	public class SetOnlineSystem : ReactiveSystem<GameEntity>
	{
		private readonly IWardroomMinigameService _wardroomMinigameService;

		public SetOnlineSystem(GameContext context, IWardroomMinigameService wardroomMinigameService) : base(context)
		{
			_wardroomMinigameService = wardroomMinigameService;
		}

		/// <summary>
		/// Fires when Online is added and when it is removed; an entity toggled several times
		/// before execution is collected only once.
		/// </summary>
		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) =>
			context.CreateCollector(GameMatcher.Online.AddedOrRemoved());

		protected override bool Filter(GameEntity terminal) =>
			terminal.isWardroomTerminal;

		protected override void Execute(List<GameEntity> terminals)
		{
			foreach (var terminal in terminals)
			{
				// Reads the current flag, so the view gets the final state.
				if (terminal.isOnline)
				{
					_wardroomMinigameService.SetOnline(terminal.Id);
				}
				else
				{
					_wardroomMinigameService.SetOffline(terminal.Id);
				}
			}
		}
	}
}
