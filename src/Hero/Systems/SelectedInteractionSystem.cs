/*
 * Turns the frame's input flags into requests on every selected entity. An interaction marks it
 * interacted, and a bot command requests a bot. Input entities flagged as minigame input are
 * excluded.
 */
using Entitas;

namespace Code.Gameplay.Hero.Systems {
  public class SelectedInteractionSystem : IExecuteSystem {
    private readonly IGroup<GameEntity> _input;
    private readonly IGroup<GameEntity> _selectedEntities;

    public SelectedInteractionSystem(GameContext context) {
      _input = context.GetGroup(GameMatcher
        .AllOf(GameMatcher.Input)
        .NoneOf(GameMatcher.MinigameInput));
      _selectedEntities = context.GetGroup(GameMatcher.Selected);
    }

    public void Execute() {
      foreach (var inputEntity in _input) {
        foreach (var selectedEntity in _selectedEntities) {
          if (inputEntity.isInteraction) {
            selectedEntity.isInteracted = true;
          }
          // Entities that already have a bot assigned are skipped, so repeated commands do not
          // request another.
          if (inputEntity.isBotCommand && !selectedEntity.isBotAssigned) {
            selectedEntity.isBotRequested = true;
          }
        }
      }
    }
  }
}
