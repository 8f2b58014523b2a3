using UnityEngine;

namespace Code.Gameplay.Input.Services {
  /// <summary>
  /// Keyboard input: movement axes, E to interact, F to send a bot, C to clear markers, R to
  /// restart and Escape to close the last window.
  /// </summary>
  public class StandaloneInputService : IInputService {
    private const string HorizontalAxis = "Horizontal";
    private const string VerticalAxis = "Vertical";
    private const KeyCode InteractKey = KeyCode.E;
    private const KeyCode BotCommandKey = KeyCode.F;
    private const KeyCode ClearMarkersKey = KeyCode.C;
    private const KeyCode RestartKey = KeyCode.R;
    private const KeyCode CloseKey = KeyCode.Escape;

    public bool HasAxisInput() =>
      Horizontal != 0 || Vertical != 0;

    public Vector2 GetAxisInput() =>
      new(Horizontal, Vertical);

    public bool IsInteractPressed() =>
      UnityEngine.Input.GetKey(InteractKey);

    public bool InteractionPressedThisFrame() =>
      UnityEngine.Input.GetKeyDown(InteractKey);

    public bool InteractionReleasedThisFrame() =>
      UnityEngine.Input.GetKeyUp(InteractKey);

    public bool HasBotCommandInput() =>
      UnityEngine.Input.GetKeyDown(BotCommandKey);

    public bool HasClearMarkersInput() =>
      UnityEngine.Input.GetKeyDown(ClearMarkersKey);

    public bool HasRestartInput() =>
      UnityEngine.Input.GetKeyDown(RestartKey);

    public bool HasCloseInput() =>
      UnityEngine.Input.GetKeyDown(CloseKey);

    // Qualified, because inside this namespace "Input" names the Input component.
    private static float Horizontal => UnityEngine.Input.GetAxisRaw(HorizontalAxis);
    private static float Vertical => UnityEngine.Input.GetAxisRaw(VerticalAxis);
  }
}
