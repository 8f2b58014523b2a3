/*
 * Per-frame input queries: the movement axes, interact held, pressed or released, and the bot,
 * marker, restart and close commands.
 */
using UnityEngine;

namespace Code.Gameplay.Input.Services {
  public interface IInputService {
    bool HasAxisInput();
    Vector2 GetAxisInput();
    bool IsInteractPressed();
    bool InteractionPressedThisFrame();
    bool InteractionReleasedThisFrame();
    bool HasBotCommandInput();
    bool HasClearMarkersInput();
    bool HasRestartInput();
    bool HasCloseInput();
  }
}
