using System.Collections.Generic;
using System.Linq;
using Code.Gameplay.Windows;
using Code.Gameplay.Windows.Configs;
using UnityEngine;

namespace Code.Gameplay.StaticData
{
  /// <summary>
  /// Loads the configs from Resources once; LoadAll must run before any lookup.
  /// </summary>
  public class StaticDataService : IStaticDataService
  {
    private const string WindowsConfigPath = "StaticData/WindowsConfig";
    
    private Dictionary<WindowId, GameObject> _windowPrefabs;

    public void LoadAll() =>
      LoadWindows();

    /// <summary>
    /// Throws for an id the config does not list.
    /// </summary>
    public GameObject GetWindowPrefab(WindowId windowId) =>
      _windowPrefabs[windowId];

    private void LoadWindows() =>
      _windowPrefabs = Resources.Load<WindowsConfig>(WindowsConfigPath)
        .WindowConfigs
        .ToDictionary(x => x.Id, x => x.Prefab);
  }
}
