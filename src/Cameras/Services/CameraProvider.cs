using Code.Gameplay.Quests.Services;
using UnityEngine;

namespace Code.Gameplay.Cameras.Services
{
  /// <summary>
  /// Shows one camera at a time: the main one, or the minigame camera of a quest. The scene's
  /// cameras must be set before either call.
  /// </summary>
  public class CameraProvider : ICameraProvider
  {
    private Camera _mainCamera;
    private Camera _wardroomCamera;
    private Camera _navigationCamera;

    public void SetMainCamera(Camera camera) =>
      _mainCamera = camera;

    public void SetWardroomCamera(Camera camera) =>
      _wardroomCamera = camera;

    public void SetNavigationCamera(Camera camera) =>
      _navigationCamera = camera;

    /// <summary>
    /// A quest without a minigame camera (None/Unknown) leaves the main camera on.
    /// </summary>
    public void EnableMinigameCamera(Quest quest) =>
      Show(quest);

    public void EnableMainCamera() =>
      Show(Quest.None);

    private void Show(Quest quest)
    {
      _mainCamera.enabled = quest == Quest.None;
      _wardroomCamera.enabled = quest == Quest.Wardroom;
      _navigationCamera.enabled = quest == Quest.Navigation;
    }
  }
}
