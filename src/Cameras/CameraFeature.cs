/*
 * Groups the camera systems; its one system switches back to the main camera when a minigame
 * closes.
 */
using Code.Gameplay.Cameras.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.Cameras
{
  public sealed class CameraFeature : Feature
  {
    public CameraFeature(ISystemFactory systems)
    {
      Add(systems.Create<EnableMainCameraOnMinigameCloseSystem>());
    }
  }
}
