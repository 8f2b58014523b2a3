/*
 * Contract for loading static configs and looking up a window's prefab by its id.
 */
using Code.Gameplay.Windows;
using UnityEngine;

namespace Code.Gameplay.StaticData
{
  public interface IStaticDataService
  {
    void LoadAll();

    GameObject GetWindowPrefab(WindowId windowId);
  }
}
