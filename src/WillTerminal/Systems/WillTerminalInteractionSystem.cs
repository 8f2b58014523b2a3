/*
 * Each frame, opens the will window for every will terminal flagged Interacted, then clears the
 * flag. Clearing it means one interaction opens one window instead of one per frame. The first
 * interaction also sets Step1Interaction, which stays true afterwards.
 */
using System.Collections.Generic;
using Code.Gameplay.Windows;
using Code.Gameplay.Windows.Services;
using Entitas;

namespace Code.Gameplay.WillTerminal.Systems
{
    public class WillTerminalInteractionSystem : IExecuteSystem
    {
        private readonly IWindowService _windowService;

        private readonly IGroup<GameEntity> _terminals;
        /// <summary>
        /// GetEntities copies the group into this list. That matters because clearing isInteracted
        /// removes the entity from the group inside the loop. Reusing the list avoids a new array
        /// each frame.
        /// </summary>
        private readonly List<GameEntity> _buffer = new(4);

        public WillTerminalInteractionSystem(GameContext context, IWindowService windowService)
        {
            _windowService = windowService;
            _terminals = context.GetGroup(GameMatcher
                .AllOf(GameMatcher.WillTerminal, GameMatcher.Interacted));
        }

        public void Execute()
        {
            foreach (GameEntity terminal in _terminals.GetEntities(_buffer))
            {
                _windowService.Open(WindowId.WillWindow);
                terminal.isInteracted = false;

                if (terminal.isStep1Interaction == false)
                    terminal.isStep1Interaction = true;
            }
        }
    }
}
