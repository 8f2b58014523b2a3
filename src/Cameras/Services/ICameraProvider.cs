/*
 * Switches between the scene cameras; the three setters hand over the cameras and must be called
 * before either Enable call.
 */
using Code.Gameplay.Quests.Services;
using UnityEngine;

namespace Code.Gameplay.Cameras.Services
{
  public interface ICameraProvider
  {
    void SetMainCamera(Camera camera);

    void SetWardroomCamera(Camera camera);

    void SetNavigationCamera(Camera camera);

    void EnableMinigameCamera(Quest quest);

    void EnableMainCamera();
  }
}
