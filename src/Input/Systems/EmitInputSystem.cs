/*
 * Each frame copies the input service's state onto every input entity. The axis is replaced or
 * removed, and each button flag is overwritten, so a flag lasts only the frames the service
 * reports it. Restart input spawns a separate request entity, and close input shuts the last
 * window through the window service.
 */
using System.Collections.Generic;
using Code.Shared.Common.Entity;
using Code.Shared.Common.Extensions;
using Code.Gameplay.Input.Services;
using Code.Gameplay.Windows.Services;
using Entitas;

namespace Code.Gameplay.Input.Systems {
  public class EmitInputSystem : IExecuteSystem {
    private readonly List<GameEntity> _buffer = new(1);
    private readonly IInputService _inputService;
    private readonly IGroup<GameEntity> _inputs;
    private readonly IGroup<GameEntity> _minigameInputs;
    private IWindowService _windowService;

    public EmitInputSystem(GameContext context, IInputService inputService, IWindowService windowService) {
      _inputService = inputService;
      _windowService = windowService;
      _inputs = context.GetGroup(GameMatcher
        .AllOf(GameMatcher.Input));
    }

    public void Execute() {
      // Iterates a reused buffer copy of the group, so component changes made in the loop cannot
      // disturb the enumeration.
      foreach (GameEntity inputEntity in _inputs.GetEntities(_buffer)) {
        if (_inputService.HasAxisInput()) {
          inputEntity.ReplaceAxisInput(_inputService.GetAxisInput());
        }
        else if (inputEntity.hasAxisInput) {
          inputEntity.RemoveAxisInput();
        }

        inputEntity.isInteraction = _inputService.InteractionReleasedThisFrame();
        inputEntity.isInteractionPressed = _inputService.IsInteractPressed();
        inputEntity.isInteractionPressedThisFrame = _inputService.InteractionPressedThisFrame();
        inputEntity.isBotCommand = _inputService.HasBotCommandInput();
        inputEntity.isClearMarkers = _inputService.HasClearMarkersInput();
        // One restart request entity is created per input entity for each frame the restart input
        // is reported.
        if (_inputService.HasRestartInput()) {
          CreateEntity.GameEmpty()
            .With(x => x.isRestartRequest = true);
        }

        if (_inputService.HasCloseInput()) {
          _windowService.CloseLastWindow();
        }

      }
    }
  }
}
